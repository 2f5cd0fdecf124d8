/*
 * Checks the built-in entitlement sets that DefaultRoleEntitlements gives each SystemRoleId, how
 * sets for several roles are combined, and the readable names in its metadata. It also checks how
 * EntitlementDeltaCalculator turns a default and a selected set into adds and removes and applies
 * them back, and which inputs it refuses.
 */
using System;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Core.Security;
using Xunit;

namespace VALNEVIK.Huxley.Tests {
    public class DefaultRoleEntitlementsTests {
        [Fact]
        public void EachRoleGetsItsSetAsWritten() {
            var field = DefaultRoleEntitlements.GetSystemEntitlement(SystemRoleId.Field).ToList();
            Assert.Equal(10, field.Count);
            // A new Entitlement instance is looked for, so the check relies on entitlements
            // comparing by value.
            Assert.Contains(new Entitlement { SystemEntitlement = SystemEntitlementId.AllowCreateInvoice }, field);
            Assert.DoesNotContain(field, e => e.SystemEntitlement == SystemEntitlementId.AllowApplicationLogon);

            Assert.True(DefaultRoleEntitlements.GetSystemEntitlement(SystemRoleId.Administrator).HasEntitlement(SystemEntitlementId.BypassLockPeriod));
            Assert.False(DefaultRoleEntitlements.GetSystemEntitlement(SystemRoleId.AccountantBookkeeper).HasEntitlement(SystemEntitlementId.BypassLockPeriod));
            // An undefined role value gives an empty set rather than an exception.
            Assert.Empty(DefaultRoleEntitlements.GetSystemEntitlement((SystemRoleId)99));
        }

        [Fact]
        public void AllEntitlementsKeepOneEntryPerRole() {
            var both = DefaultRoleEntitlements.GetAllEntitlements(new[] { SystemRoleId.Field, SystemRoleId.Cards, (SystemRoleId)99 });
            var expected = DefaultRoleEntitlements.GetSystemEntitlement(SystemRoleId.Field).Count() + DefaultRoleEntitlements.GetSystemEntitlement(SystemRoleId.Cards).Count();
            // The total equals the Field count plus the Cards count: the unknown role adds
            // nothing, and entries are not merged across roles.
            Assert.Equal(expected, both.Count());
        }

        [Fact]
        public void MetadataNamesSplitTheEnumWords() {
            var metadata = DefaultRoleEntitlements.EntitlementMetadata;
            // Slot 0 holds the None entry for NotSet; the null checks below allow for empty slots
            // in the metadata.
            Assert.Equal("None", metadata[0].Name);
            Assert.Equal(SystemEntitlementId.NotSet, metadata[0].SystemEntitlement);
            Assert.Equal("Allow Create Invoice", metadata.Single(m => m != null && m.SystemEntitlement == SystemEntitlementId.AllowCreateInvoice).Name);
            // Names are split at each capital that starts a word, but a run of capitals such as
            // "IC" stays together.
            Assert.Equal("Allow Access IC List", metadata.Single(m => m != null && m.SystemEntitlement == SystemEntitlementId.AllowAccessICList).Name);
        }
    }

    public class EntitlementDeltaCalculatorTests {
        /// <summary>
        /// Builds an entitlement; it is writable unless readOnly is set.
        /// </summary>
        static Entitlement E(SystemEntitlementId id, bool readOnly = false) {
            return new Entitlement { SystemEntitlement = id, IsReadOnly = readOnly };
        }

        readonly EntitlementDeltaCalculator _calculator = new EntitlementDeltaCalculator();

        [Fact]
        public void DeltaFromDefaultsReappliesToTheSelection() {
            var defaults = new IEntitlement[] { E(SystemEntitlementId.AllowCreateInvoice), E(SystemEntitlementId.AllowEditContact) };
            var selected = new IEntitlement[] { E(SystemEntitlementId.AllowEditContact, true), E(SystemEntitlementId.AllowRunReports) };

            var delta = _calculator.GetDeltaFromDefaults(defaults, selected);

            // Defaults {CreateInvoice, EditContact} against selected {EditContact read-only,
            // RunReports} remove only CreateInvoice. Both selected items count as adds, because
            // EditContact differs in its read-only flag.
            Assert.Equal(new[] { SystemEntitlementId.AllowCreateInvoice }, delta.Removes);
            Assert.Equal(2, delta.Adds.Length);
            // Applying the delta to the same defaults must rebuild exactly the selection, two
            // entries.
            var applied = _calculator.ApplyDeltaToDefaults(defaults, delta).ToList();
            Assert.Equal(2, applied.Count);
            Assert.All(selected, s => Assert.Contains(s, applied));
        }

        [Fact]
        public void DuplicateEntitlementsAreRefused() {
            var twice = new IEntitlement[] { E(SystemEntitlementId.AllowCreateInvoice), E(SystemEntitlementId.AllowCreateInvoice, true) };
            var none = new IEntitlement[0];

            // Two entries with the same id are refused even when their read-only flags differ, and
            // ParamName shows which argument held them.
            Assert.Equal("defaultEntitlements", Assert.Throws<ArgumentException>(() => _calculator.GetDeltaFromDefaults(twice, none)).ParamName);
            Assert.Equal("selectedEntitlements", Assert.Throws<ArgumentException>(() => _calculator.GetDeltaFromDefaults(none, twice)).ParamName);
        }

        [Fact]
        public void AddingAndRemovingTheSameEntitlementIsRefused() {
            var delta = new EntitlementDelta {
                Adds = new IEntitlement[] { E(SystemEntitlementId.AllowRunReports) },
                Removes = new[] { SystemEntitlementId.AllowRunReports }
            };

            // A delta that both adds and removes one id contradicts itself and is refused.
            Assert.Throws<ArgumentException>(() => _calculator.ApplyDeltaToDefaults(new IEntitlement[0], delta));
        }
    }
}
