/*
 * Holds an entitlement change set: entitlements to add and entitlement ids to remove, both
 * starting as empty arrays so an unset delta changes nothing.
 */
namespace VALNEVIK.Huxley.Core.Security
{
    using VALNEVIK.Huxley.API.Entities;
    using VALNEVIK.Huxley.API.Enums;

    public class EntitlementDelta
    {
        public EntitlementDelta()
        {
            this.Adds = new IEntitlement[] { };
            this.Removes = new SystemEntitlementId[] { };
        }

        public IEntitlement[] Adds { get; set; }

        public SystemEntitlementId[] Removes { get; set; }
    }
}
