/*
 * Pairs a user with that user's entitlements. The class is marked serializable, so its values can
 * travel through .NET serialization.
 */
namespace VALNEVIK.Huxley.Core.Security
{
    using System;
    using System.Collections.Generic;

    using VALNEVIK.Huxley.API.ApplicationServices.Container;
    using VALNEVIK.Huxley.API.Entities;

    [Serializable]
    public class UserEntitlementContainer : IUserEntitlementContainer
    {
        public IUser User { get; set; }

        public IEnumerable<IEntitlement> Entitlements { get; set; }
    }
}
