namespace VALNEVIK.Huxley.Core.Constants
{
    /// <summary>
    /// Numeric limits shared across modules.
    /// </summary>
    public static class NumberConstants
    {
        /// <summary>
        /// Minimum width of an employee id
        /// </summary>
        public const int MinEmployeeIdWidth = 4;

        /// <summary>
        /// Maximum number of characters allowed for a job number.
        /// </summary>
        public const int MaxJobNumberLength = 30;
    }
}
