/*
 * Describes application licence limits: trial days, concurrent users, transaction threshold and
 * product version.
 */
namespace VALNEVIK.Huxley.API.Security.Licensing
{
    using System;

    public interface IApplicationLicence
    {
        int TrialPeriodDays { get; }

        int MaxConcurrentUsers { get; }

        int TransactionCountThreshold { get; }

        Version ProductVersion { get; }
    }
}
