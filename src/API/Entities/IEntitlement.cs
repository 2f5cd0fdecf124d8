namespace VALNEVIK.Huxley.API.Entities
{
    using VALNEVIK.Huxley.API.Enums;

    /// <summary>
    /// A right granted to a user.
    /// </summary>
    public interface IEntitlement
    {
        SystemEntitlementId SystemEntitlement { get; }
    }
}
