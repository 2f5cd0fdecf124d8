namespace VALNEVIK.Huxley.API.ApplicationServices.Container
{
    /// <summary>
    /// A user together with the entitlements granted to that user.
    /// </summary>
    public interface IUserEntitlementContainer
    {
    }
}
