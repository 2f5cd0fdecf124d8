/*
 * Builds a BRVPolicy for a product profile from the resource set that PolicyFactory returns. A
 * null profile throws ArgumentNullException, and a ConfigurationMissing application exception is
 * raised when the factory finds no resource set.
 */
namespace VALNEVIK.Huxley.Core.Configuration
{
    using System;

    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.API.Configuration;
    using VALNEVIK.Huxley.Core.Policies;

    public class PolicyManager : IPolicyManager
    {
        #region Public Methods

        public IBRVPolicy GetBRVPolicy(IProductProfile productProfile)
        {
            if (productProfile == null)
            {
                throw new ArgumentNullException("productProfile");
            }

            var result = PolicyFactory.GetBRVPolicy(productProfile);

            if (result != null)
            {
                return new BRVPolicy(result);
            }

            throw new HuxleyApplicationException(ExceptionCodes.ConfigurationMissing);
        }

        #endregion Public Methods
    }
}
