/*
 * Converts between a full entitlement selection and a delta against default entitlements, and
 * reapplies such a delta. Set operations use the entitlements' own equality, which for Entitlement
 * compares both the id and the read-only flag. GetDeltaFromDefaults output can be passed back to
 * ApplyDeltaToDefaults to rebuild the selection.
 */
namespace VALNEVIK.Huxley.Core.Security
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using VALNEVIK.Huxley.API.Entities;

    public class EntitlementDeltaCalculator
    {
        public EntitlementDelta GetDeltaFromDefaults(
            IEnumerable<IEntitlement> defaultEntitlements,
            IEnumerable<IEntitlement> selectedEntitlements)
        {
            var defaults = defaultEntitlements.ToArray();
            var selections = selectedEntitlements.ToArray();

            // A duplicate here means two entries with the same id, even if their read-only flags
            // differ.
            if (HasDuplicateEntitlements(defaults))
            {
                throw new ArgumentException("Duplicate entitlements", "defaultEntitlements");
            }

            if (HasDuplicateEntitlements(selections))
            {
                throw new ArgumentException("Duplicate entitlements", "selectedEntitlements");
            }

            var selected = new HashSet<IEntitlement>(selections);
            var notSelected = new HashSet<IEntitlement>(defaults);

            // Example: with defaults {A rw, B rw} and selections {A ro, C rw}, Adds becomes {A ro,
            // C rw} and notSelected becomes {A rw, B rw}, which the next step trims to {B rw}.
            selected.ExceptWith(notSelected);
            notSelected.ExceptWith(selections);

            // Removes need to remove the readonly state as well as the entitlement, make sure we don't add anything in that is already 'selected'
            notSelected.RemoveWhere(p => selected.Any(sel => sel.SystemEntitlement == p.SystemEntitlement));

            var removes = notSelected.Select(p => p.SystemEntitlement);

            return new EntitlementDelta { Adds = selected.ToArray(), Removes = removes.ToArray() };
        }

        private static bool HasDuplicateEntitlements(ICollection<IEntitlement> entitlements)
        {
            return entitlements.Count != entitlements.Select(p => p.SystemEntitlement).Distinct().Count();
        }

        public IEnumerable<IEntitlement> ApplyDeltaToDefaults(IEnumerable<IEntitlement> defaultEntitlements, EntitlementDelta delta)
        {
            // An id in both lists is rejected, because the removals are applied before the adds.
            if (HasSameEntitlementInAddsAndRemoves(delta))
            {
                throw new ArgumentException("The same entitlement cannot be added and removed", "delta");
            }

            var applied = new HashSet<IEntitlement>(defaultEntitlements);
            applied.RemoveWhere(ent => delta.Removes.Any(rmv => ent.SystemEntitlement == rmv));
            // Dropping defaults that share an id with an add makes the added read-only state
            // replace the default one. Continuing the example, A rw is dropped, and the union then
            // gives {A ro, C rw}.
            applied.RemoveWhere(ent => delta.Adds.Any(add => ent.SystemEntitlement == add.SystemEntitlement));
            applied.UnionWith(delta.Adds);

            return applied;
        }

        private static bool HasSameEntitlementInAddsAndRemoves(EntitlementDelta delta)
        {
            return delta.Adds.Any(add => delta.Removes.Contains(add.SystemEntitlement));
        }
    }
}
