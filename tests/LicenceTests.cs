/*
 * Checks the two licence classes: ApplicationLicence must survive a ToXml/FromXml round trip and
 * read bad input leniently, and CompanyFileLicence must derive its serial and product features
 * from the server licence it wraps.
 */
using System;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using Xunit;

namespace VALNEVIK.Huxley.Tests {
    public class ApplicationLicenceTests {
        [Fact]
        public void XmlRoundTripKeepsEveryValue() {
            var licence = new ApplicationLicence { TrialPeriodDays = 14, MaxConcurrentUsers = 3, TransactionCountThreshold = 500, ProductVersion = new Version(2026, 4, 1, 7) };

            var read = ApplicationLicence.FromXml(licence.ToXml());

            Assert.Equal(14, read.TrialPeriodDays);
            Assert.Equal(3, read.MaxConcurrentUsers);
            Assert.Equal(500, read.TransactionCountThreshold);
            Assert.Equal(new Version(2026, 4, 1, 7), read.ProductVersion);
        }

        [Fact]
        public void MissingCountsReadAsZeroAndABadVersionKeepsTheAssemblys() {
            // A non-numeric count and a missing attribute both read as 0, and an unparsable
            // version falls back to the assembly's version.
            var read = ApplicationLicence.FromXml("<ApplicationLicence TrialPeriodDays=\"x\" ProductVersion=\"not a version\" />");

            Assert.Equal(0, read.TrialPeriodDays);
            Assert.Equal(0, read.MaxConcurrentUsers);
            Assert.Equal(typeof(ApplicationLicence).Assembly.GetName().Version, read.ProductVersion);
        }
    }

    public class CompanyFileLicenceTests {
        static CompanyFileLicence For(ComplianceRegion region, ProductCode code) {
            // The serial holds a space and a tab so the test can see whitespace removed;
            // IsEducation is set so IsTutorialFile can be checked.
            return new CompanyFileLicence(new Licence { SerialNumber = "1234 5678\t90", ProductProfile = new ProductProfile(region, code, false), IsEducation = true });
        }

        [Fact]
        public void LicenceIsTakenFromTheServersWithoutSpaces() {
            var licence = For(ComplianceRegion.AU, ProductCode.Suite);

            Assert.Equal("1234567890", licence.SerialNumber);
            Assert.True(licence.IsTutorialFile);
            Assert.True(licence.ProductHasPayrollAvailable);
            Assert.True(licence.ProductHasMultiCurrencyAvailable);
        }

        /// <summary>
        /// Among the cases here, payroll appears only for AU Suite: NZ Suite, AU Essentials and AU
        /// ProLite all lack it.
        /// </summary>
        [Theory]
        [InlineData(ComplianceRegion.NZ, ProductCode.Suite)]
        [InlineData(ComplianceRegion.AU, ProductCode.Essentials)]
        [InlineData(ComplianceRegion.AU, ProductCode.ProLite)]
        public void PayrollOnlyForAustraliaBeyondTheSmallProducts(ComplianceRegion region, ProductCode code) {
            Assert.False(For(region, code).ProductHasPayrollAvailable);
        }

        /// <summary>
        /// ProLite lacks multi-currency, while Suite has it in the test above.
        /// </summary>
        [Fact]
        public void MultiCurrencyOnlyForSuite() {
            Assert.False(For(ComplianceRegion.AU, ProductCode.ProLite).ProductHasMultiCurrencyAvailable);
        }
    }
}
