/*
 * Checks whether a sequence of entitlements has any entry with the given id, whatever its
 * read-only flag. An empty sequence returns false.
 */
namespace VALNEVIK.Huxley.Core.Security
{
    using System.Collections.Generic;
    using System.Linq;

    using VALNEVIK.Huxley.API.Entities;
    using VALNEVIK.Huxley.API.Enums;

    public static class EntitlementExtensions
    {
        public static bool HasEntitlement(this IEnumerable<IEntitlement> entitlements, SystemEntitlementId systemEntitlementId)
        {
            return entitlements.Any(p => p.SystemEntitlement == systemEntitlementId);
        }
    }
}
