/*
 * Describes one system entitlement for configuration and display: its name, its id, whether a
 * read-only form is allowed, and the product and compliance-region pairs and groups it belongs to.
 */
namespace VALNEVIK.Huxley.Core.Security
{
    using System;

    using VALNEVIK.Huxley.API.Configuration;
    using VALNEVIK.Huxley.API.Enums;

    public class EntitlementMetadata
    {
        public EntitlementMetadata(string name, SystemEntitlementId systemEntitlement)
        {
            Name = name;
            SystemEntitlement = systemEntitlement;
        }

        /// <summary>
        /// The display name, such as "Allow Create Invoice".
        /// </summary>
        public string Name { get; set; }

        public SystemEntitlementId SystemEntitlement { get; set; }

        /// <summary>
        /// Products and EntitlementGroups are not set by the constructor and stay null until
        /// assigned.
        /// </summary>
        public bool AllowReadonly { get; set; }

        public Tuple<ProductCode, ComplianceRegion>[] Products { get; set; }

        public EntitlementGroup[] EntitlementGroups { get; set; }
    }
}
