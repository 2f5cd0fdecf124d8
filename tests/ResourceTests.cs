/*
 * Checks that rule policies, country and Australian state lookups, localised strings and formats,
 * and product path segments all come back as the resources define them. The BRV policy tests
 * resolve rule parameters for a ProductProfile through PolicyManager or PolicyFactory, where
 * global, region and product entries override one another in turn. They also cover
 * case-insensitive prefix matching of rule names, cached misses and refused keys. The other
 * classes check that lookups trim and ignore case, and how blank or unknown input is handled. They
 * also check that a culture switch is undone after a throw, and how a version and region form a
 * path segment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Utilities;
using VALNEVIK.Huxley.Core.Configuration;
using VALNEVIK.Huxley.Core.Policies;
using VALNEVIK.Huxley.Core.Utilities;
using Xunit;

namespace VALNEVIK.Huxley.Tests {
    public class BRVPolicyTests {
        /// <summary>
        /// Object type the rules are filed under; it is passed as the second argument of
        /// GetRuleInfo and used as the key into ObjectTypeNameMap.
        /// </summary>
        const string Onboarding = "EmployeeSelfOnboarding";

        /// <summary>
        /// Builds a fresh PolicyManager on each call and requires the rule to carry exactly one
        /// parameter, because Single throws otherwise; for example AU, Suite, FirstName_MaxLength
        /// returns "30".
        /// </summary>
        static string Parameter(ComplianceRegion region, ProductCode code, string rule) {
            var info = new PolicyManager().GetBRVPolicy(new ProductProfile(region, code, false)).GetRuleInfo(rule, Onboarding);
            return info.Parameters.Single().Value;
        }

        [Fact]
        public void RulesComeFromThePolicyResources() {
            var info = new PolicyManager().GetBRVPolicy(new ProductProfile(ComplianceRegion.AU, ProductCode.Essentials, false)).GetRuleInfo("FirstName_MaxLength", Onboarding);

            // The parameter value comes back as a string, so the test compares it with "30" rather
            // than the number 30.
            Assert.True(info.IsDefined);
            var parameter = Assert.Single(info.Parameters);
            Assert.Equal("Length", parameter.Name);
            Assert.Equal("30", parameter.Value);
        }

        [Fact]
        public void GlobalThenRegionThenProductEntriesOverrideInTurn() {
            // Trace of the layers: with no region or product the global 50 applies, NZ Suite gets
            // 40, and AU Suite gets 30 for FirstName.
            Assert.Equal("50", Parameter(ComplianceRegion.None, ProductCode.None, "FirstName_MaxLength"));
            Assert.Equal("40", Parameter(ComplianceRegion.NZ, ProductCode.Suite, "FirstName_MaxLength"));
            Assert.Equal("30", Parameter(ComplianceRegion.AU, ProductCode.Suite, "FirstName_MaxLength"));
            // LastName gives 35 under AU Suite but 50 under AU ProLite, so the 35 belongs to a
            // product-level entry and ProLite falls back to the global value.
            Assert.Equal("35", Parameter(ComplianceRegion.AU, ProductCode.Suite, "LastName_MaxLength"));
            Assert.Equal("50", Parameter(ComplianceRegion.AU, ProductCode.ProLite, "LastName_MaxLength"));
            // This reads the per-property entries that PolicyFactory keeps for the object type;
            // the global profile has no MobilePhone entry, so FirstOrDefault yields null.
            Assert.Null(PolicyFactory.GetBRVPolicy(new ProductProfile(ComplianceRegion.None, ProductCode.None, false)).ObjectTypeNameMap[Onboarding].FirstOrDefault(l => l.PropertyName == "MobilePhone"));
        }

        [Fact]
        public void RuleNamesMatchByPrefixAndMissesAreCached() {
            // One policy instance is kept across the lookups below so that its cache can be
            // observed.
            var policy = new PolicyManager().GetBRVPolicy(new ProductProfile(ComplianceRegion.AU, ProductCode.Suite, false));

            // Lower-case "firstname" still finds FirstName_MaxLength, which shows that a rule name
            // is matched by prefix and without regard to case.
            var firstName = policy.GetRuleInfo("firstname", Onboarding);
            Assert.True(firstName.IsDefined);
            Assert.Equal("Length", Assert.Single(firstName.Parameters).Name);
            var miss = policy.GetRuleInfo("MiddleName", Onboarding);
            Assert.False(miss.IsDefined);
            // Assert.Same requires the very same instance on the second lookup, so a miss is
            // cached and not rebuilt.
            Assert.Same(miss, policy.GetRuleInfo("MiddleName", Onboarding));
            // The object type is part of the match: FirstName is defined under the onboarding type
            // but not under "Customer".
            Assert.False(policy.GetRuleInfo("FirstName", "Customer").IsDefined);
        }

        [Theory]
        [InlineData("EmployeeSelfOnboarding")]
        [InlineData("EmployeeSelfOnboarding_FirstName")]
        public void AMalformedKeyIsRefused(string key) {
            var entries = new Dictionary<string, string> { { key, "1" } };

            var error = Assert.Throws<HuxleyApplicationException>(() => PolicyFactory.BuildResourceSetFromResourceEntries(new ProductProfile(), entries));
            Assert.Equal(ExceptionCodes.ProductProfilePolicyStructureInvalid, error.Code);
        }

        [Fact]
        public void ANullProfileIsRefused() {
            // A null profile fails at once with ArgumentNullException rather than further into the
            // lookup.
            Assert.Throws<ArgumentNullException>(() => new PolicyManager().GetBRVPolicy(null));
        }
    }

    public class CountryAndStateTests {
        [Fact]
        public void CountriesAreLookedUpByCodeAndName() {
            // Input is trimmed and matched against country names without regard to case, so "
            // australia " gives "AU".
            Assert.Equal("AU", CountryResourceHelper.GetCountryCode(" australia "));
            Assert.Equal("New Zealand", CountryResourceHelper.GetCountryName("nz"));
            // Blank input falls back to "AU" rather than returning null.
            Assert.Equal("AU", CountryResourceHelper.GetCountryCodeOrDefault(" "));
            Assert.True(CountryResourceHelper.IsCountryValid("Germany"));
            // IsCountryValid accepts either a full name or a code in any case.
            Assert.True(CountryResourceHelper.IsCountryValid("de"));
            Assert.Contains("Japan", CountryResourceHelper.ValidCountryNames);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("Atlantis")]
        public void BlankOrUnknownCountriesHaveNoCode(string country) {
            Assert.Null(CountryResourceHelper.GetCountryCode(country));
            Assert.Null(CountryResourceHelper.GetCountryName(country));
            Assert.False(CountryResourceHelper.IsCountryValid(country));
        }

        [Fact]
        public void AustralianStatesAreLookedUpByCodeAndName() {
            Assert.Equal("VIC", StatesOfAustraliaResourceHelper.GetStatesOfAustraliaCode(" victoria "));
            Assert.Equal("Tasmania", StatesOfAustraliaResourceHelper.GetStatesOfAustraliaName("tas"));
            // The Try mapping turns a full state name into its code; in the test below, input it
            // cannot map comes back unchanged.
            Assert.Equal("ACT", StatesOfAustraliaResourceHelper.TryMapToAustralianStateCode("australian capital territory"));
            Assert.True(StatesOfAustraliaResourceHelper.IsStateValid("AAT"));
            // The list holds nine entries, including "AAT".
            Assert.Equal(9, StatesOfAustraliaResourceHelper.ValidStatesOfAustralia.Count);
        }

        [Theory]
        [InlineData("")]
        [InlineData("Auckland")]
        public void BlankOrUnknownStatesHaveNoCode(string state) {
            Assert.Null(StatesOfAustraliaResourceHelper.GetStatesOfAustraliaCode(state));
            Assert.Null(StatesOfAustraliaResourceHelper.GetStatesOfAustraliaName(state));
            Assert.False(StatesOfAustraliaResourceHelper.IsStateValid(state));
            // Unlike the Get methods, which return null, TryMapToAustralianStateCode hands back
            // the original string, here "" or "Auckland".
            Assert.Equal(state, StatesOfAustraliaResourceHelper.TryMapToAustralianStateCode(state));
        }
    }

    public class LocalisationTests {
        [Fact]
        public void StringsComeFromTheLanguagesResource() {
            Assert.Equal("Sample Company", LocalisationHelper.GetString("SampleCompanyName"));
            Assert.Equal("EFT", LocalisationHelper.GetString("ElectronicFundsTransferAbbreviation", CultureInfo.InvariantCulture));
            // An unknown key returns the key itself, so a missing string shows up as its name
            // instead of failing.
            Assert.Equal("NoSuchString", LocalisationHelper.GetString("NoSuchString"));
        }

        [Fact]
        public void DatesAndTimesFollowTheCulture() {
            // Thursday is not involved: 13 December 2026 falls on a Sunday, at 14:05:06, which the
            // long-date and long-time assertions spell out.
            var date = new DateTime(2026, 12, 13, 14, 5, 6);
            var culture = CultureInfo.InvariantCulture;

            // The invariant culture puts the month first in the short date, writes the weekday and
            // month name in full in the long date, and uses the 24-hour clock.
            Assert.Equal("12/13/2026", LocalisationHelper.GetFormattedDateShort(date, culture));
            Assert.Equal("Sunday, 13 December 2026", LocalisationHelper.GetFormattedDateLong(date, culture));
            Assert.Equal("14:05:06", LocalisationHelper.GetFormattedTimeLong(date, culture));
        }

        [Fact]
        public void ExecuteWithCultureInfoRestoresTheCultureAfterAFailure() {
            var before = CultureInfo.CurrentCulture;
            // A clone is a distinct instance, so Assert.Same below can prove that the exact object
            // passed in became current.
            var culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            CultureInfo seen = null;

            // The action records the culture it runs under and then throws; the exception must
            // come out of ExecuteWithCultureInfo unchanged.
            Assert.Throws<InvalidOperationException>(() => LocalisationHelper.ExecuteWithCultureInfo(culture, () => { seen = CultureInfo.CurrentCulture; throw new InvalidOperationException(); }));

            Assert.Same(culture, seen);
            // The culture that was current before must be back in place even though the action
            // failed.
            Assert.Same(before, CultureInfo.CurrentCulture);
        }

        [Fact]
        public void TheTaxTableCertificateLoads() {
            // The helper returns raw certificate bytes that X509CertificateLoader can parse.
            var certificate = X509CertificateLoader.LoadCertificate(LocalisationHelper.GetTaxTableDataVerificationCert());

            Assert.Contains("Tax Table Data Verification", certificate.Subject);
        }
    }

    public class PathFormatterTests {
        [Fact]
        public void SegmentJoinsProductVersionSuffixAndRegion() {
            var version = new Version(2026, 4, 1, 0);

            // Version 2026.4.1.0 is shortened to major and minor, "-beta" is appended, and the
            // region follows as a further backslash-separated part.
            Assert.Equal(@"Huxley\2026.4-beta\AU", PathFormatter.GetProductPathSegment(new ProductProfile(ComplianceRegion.AU, ProductCode.Suite, false), version));
            Assert.Equal(@"Huxley\2026.4-beta\NZ", PathFormatter.GetProductPathSegment(new ProductProfile(ComplianceRegion.NZ, ProductCode.Suite, false), version));
            // Without a profile the segment stops after the version part.
            Assert.Equal(@"Huxley\2026.4-beta", PathFormatter.GetProductPathSegment(version));
        }

        [Fact]
        public void ARegionWithoutASegmentIsRefused() {
            // ComplianceRegion.None has no path part, so it is refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => PathFormatter.GetProductPathSegment(new ProductProfile(ComplianceRegion.None, ProductCode.Suite, false), new Version(2026, 4)));
        }
    }
}
