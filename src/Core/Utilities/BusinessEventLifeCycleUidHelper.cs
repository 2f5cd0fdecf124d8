namespace VALNEVIK.Huxley.Core.Utilities
{
    using System;

    /// <summary>
    /// Each call returns a fresh random Guid; callers share it to group related transactions.
    /// </summary>
    public static class BusinessEventLifeCycleUidHelper
    {
        /// <summary>
        /// Creates a Unique Identifier for a new Transaction
        /// </summary>
        public static Guid GetNewId()
        {
            return Guid.NewGuid();
        }
    }
}
