/*
 * Base policy that holds the resource set given at construction. The set cannot be replaced
 * afterwards, may be null, and is read by derived policies such as BRVPolicy.
 */
namespace VALNEVIK.Huxley.Core.Configuration
{
    using VALNEVIK.Huxley.API.Configuration;

    public class ResourcePolicy : IResourcePolicy
    {
        #region Public Constructors

        public ResourcePolicy(IPolicyResourceSet policyResourceSet)
        {
            PolicyResourceSet = policyResourceSet;
        }

        #endregion Public Constructors

        #region Public Properties

        public IPolicyResourceSet PolicyResourceSet
        {
            get; private set;
        }

        #endregion Public Properties
    }
}
