/*
 * Hands out the business-rule validation policy for a given product profile.
 */
namespace VALNEVIK.Huxley.API.Configuration
{
    public interface IPolicyManager
    {
        IBRVPolicy GetBRVPolicy(IProductProfile productProfile);
    }
}
