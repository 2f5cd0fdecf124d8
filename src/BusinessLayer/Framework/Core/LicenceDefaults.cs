namespace VALNEVIK.Huxley.BusinessLayer.Framework.Core
{
    /// <summary>
    /// Licensing defaults used when no licence overrides them.
    /// </summary>
    public static class LicenceDefaults
    {
        public const int TrialPeriodDays = 30;
        public const int MaxConcurrentUsers = 1;

        /// <summary>
        /// Applies to the US version of the product, when the number of transactions exceeds the limit the product subscription will kick in. 
        /// For example, the trial users will not be able to enter the 1001th transaction.
        /// </summary>
        public const int TransactionCountThreshold = 1000;        
    }
}
