/*
 * Supplies minimal settable implementations of the library's interfaces so that tests can hand
 * plain data objects to the code under test: a company file with its profile, an application, a
 * server licence, upload credentials and a connection. Each class stores only what its setters
 * receive.
 */
using System;
using System.Data;
using VALNEVIK.Huxley.API.ApplicationServices.Notification;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Services.API.Core;
using VALNEVIK.Huxley.Services.API.Entities;

namespace VALNEVIK.Huxley.Tests {
    // The small classes that a caller of the library hands in.
    class CompanyFile : ICompanyFile {
        /// <summary>
        /// Settable so a test can give the file any region and product.
        /// </summary>
        public IProductProfile ProductProfile { get; set; }
    }

    /// <summary>
    /// Declares no members, as IApplication asks for none.
    /// </summary>
    class Application : IApplication {
    }

    /// <summary>
    /// LicenceTests fills this with a serial number, profile and education flag to build a
    /// CompanyFileLicence.
    /// </summary>
    class Licence : ISAPILicence {
        public string SerialNumber { get; set; }
        public IProductProfile ProductProfile { get; set; }
        public Version ProductVersion { get; set; }
        public int MaxConcurrentUsers { get; set; }
        public int DataFileId { get; set; }
        public DateTime NextCheckDate { get; set; }
        public Guid? DataFileGuid { get; set; }
        public string LastResponseId { get; set; }
        public string ConfirmationCode { get; set; }
        public DateTime? LastCheckDate { get; set; }
        public bool IsEducation { get; set; }
    }

    class UploadCredentials : IFileUploadCredentialResult {
        public string AccessKeyId { get; set; }
        public string SecretAccessKey { get; set; }
        public string SessionToken { get; set; }
        public string Region { get; set; }
        public string Bucket { get; set; }
        public string Path { get; set; }
    }

    class Connection : ISAPIConnection {
        public IDbConnection DbConnection { get; set; }
    }
}
