/*
 * Combines the licence terms (serial number, product profile and version, user limit, data file id
 * and guid, education flag) with check bookkeeping: next and last check dates, last response id
 * and confirmation code.
 */
namespace VALNEVIK.Huxley.Services.API.Entities
{
    using System;

    using VALNEVIK.Huxley.API.Configuration;

    /// <summary>
    /// A licence as the licence server issues it.
    /// </summary>
    public interface ISAPILicence
    {
        string SerialNumber { get; }

        IProductProfile ProductProfile { get; }

        Version ProductVersion { get; }

        int MaxConcurrentUsers { get; }

        int DataFileId { get; }

        DateTime NextCheckDate { get; }

        Guid? DataFileGuid { get; }

        string LastResponseId { get; }

        string ConfirmationCode { get; }

        DateTime? LastCheckDate { get; }

        bool IsEducation { get; }
    }
}
