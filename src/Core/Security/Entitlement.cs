namespace VALNEVIK.Huxley.Core.Security
{
    using System.Diagnostics;

    using VALNEVIK.Huxley.API.Entities;
    using VALNEVIK.Huxley.API.Enums;

    /// <summary>
    ///     The Entitlement base class
    /// </summary>
    [DebuggerDisplay("SystemEntitlement = {SystemEntitlement}, IsReadOnly = {IsReadOnly}")]
    public class Entitlement : IEntitlement
    {
        #region Public Properties

        public SystemEntitlementId SystemEntitlement { get; set; }

        public bool IsReadOnly { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        ///     Determines whether the specified <see cref="T:System.Object" /> is equal to the current
        ///     <see cref="T:System.Object" />.
        /// </summary>
        /// <returns>
        ///     true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="obj">The object to compare with the current object. </param>
        public override bool Equals(object obj)
        {
            // Exact type match, so a subclass instance never equals a base Entitlement even with
            // the same values.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var other = (Entitlement)obj;
            // Both fields take part, so the same right with a different read-only flag counts as a
            // different entitlement in hash sets.
            return other.SystemEntitlement == this.SystemEntitlement && other.IsReadOnly == this.IsReadOnly;
        }

        /// <summary>
        ///     Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        ///     A hash code for the current <see cref="T:System.Object" />.
        /// </returns>
        public override int GetHashCode()
        {
            // Kept in step with Equals: both use SystemEntitlement and IsReadOnly only.
            return this.SystemEntitlement.GetHashCode() ^ this.IsReadOnly.GetHashCode();
        }

        #endregion
    }
}
