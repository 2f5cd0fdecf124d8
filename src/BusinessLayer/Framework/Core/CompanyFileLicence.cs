using System;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Security.Licensing;
using VALNEVIK.Huxley.Services.API.Entities;


namespace VALNEVIK.Huxley.BusinessLayer.Framework.Core {
    /// <summary>
    /// Represents the licence details of a company file
    /// </summary>
    [Serializable]
    public class CompanyFileLicence : ICompanyFileLicence {
        public CompanyFileLicence() {
        }

        /// <summary>
        /// Spaces are stripped from the serial number so serials match however they were grouped.
        /// ReadOnlyStatus and IsSampleFile are not set here and keep their defaults. licence must
        /// not be null.
        /// </summary>
        public CompanyFileLicence(ISAPILicence licence, bool isActivated = (false)) {
            SerialNumber = licence.SerialNumber.RemoveSpaces();
            ProductProfile = licence.ProductProfile;
            ProductVersion = licence.ProductVersion;
            MaxConcurrentUsers = licence.MaxConcurrentUsers;

            DataFileId = licence.DataFileId;
            NextCheckDate = licence.NextCheckDate;
            DataFileGuid = licence.DataFileGuid;
            IsActivated = isActivated;
            LastResponseId = licence.LastResponseId;
            ConfirmationCode = licence.ConfirmationCode;
            LastCheckDate = licence.LastCheckDate;
            // Taken from the licence's IsEducation flag.
            IsTutorialFile = licence.IsEducation;
        }

        #region Properties

        /// <summary>
        /// The actual serial number
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// The product profile
        /// </summary>
        public IProductProfile ProductProfile { get; set; }

        /// <summary>
        /// the next version expected
        /// </summary>
        public Version ProductVersion { get; set; }

        /// <summary>
        /// the ID of the data file expected if this is company-file restricted
        /// </summary>
        public int DataFileId { get; set; }

        /// <summary>
        /// the date of the next required server check (if any)
        /// </summary>
        public DateTime NextCheckDate { get; set; }

        public int MaxConcurrentUsers { get; set; }

        //<summary>
        // The read only status of the company file.
        // </summary>
        public ReadOnlyStatus ReadOnlyStatus { get; set; }

        /// <summary>
        /// Gets the flag that identifies whether the company file is for education.
        /// </summary>
        public bool IsTutorialFile { get; set; }

        /// <summary>
        /// Gets the flag that identifies whether company file is for sample.
        /// </summary>
        public bool IsSampleFile { get; set; }

        /// <summary>
        /// Indicates whether the licence has been activated.
        /// </summary>
        public bool IsActivated { get; private set; }

        /// <summary>
        /// The ID of the data file expected if this is company-file restricted
        /// </summary>
        public Guid? DataFileGuid { get; set; }

        /// <summary>
        /// The last server response ID that was seen by the client.
        /// </summary>
        public string LastResponseId { get; set; }

        /// <summary>
        /// Activation confirmation code for commercial products.
        /// </summary>
        public string ConfirmationCode { get; set; }

        public DateTime? LastCheckDate { get; set; }

        /// <summary>
        /// ProductProfile must be set; with a null profile this property and the next one throw.
        /// </summary>
        public bool ProductHasPayrollAvailable {
            get {
                // Pay is only available for Australia.
                if (ProductProfile.ComplianceRegion != ComplianceRegion.AU)
                    return false;

                // Pay is not available for Essentials or Pro Lite.
                return ProductProfile.ProductCode != ProductCode.Essentials && ProductProfile.ProductCode != ProductCode.ProLite;
            }
        }

        public bool ProductHasMultiCurrencyAvailable {
            get {
                // Multi-currency only available for Suite.
                return ProductProfile.ProductCode == ProductCode.Suite;
            }
        }

        #endregion
    }
}
