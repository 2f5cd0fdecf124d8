/*
 * Describes which product something applies to by compliance region, product code and level.
 * Equality is by value over those three properties, so two separately built profiles with the same
 * values compare and hash alike.
 */
using System;
using VALNEVIK.Huxley.API.Configuration;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Core {
    [Serializable]
    public class ProductProfile : IProductProfile, IEquatable<ProductProfile> {
        public ProductProfile() {
        }

        /// <summary>
        /// Copies the three values from any IProductProfile implementation into this concrete type.
        /// </summary>
        public ProductProfile(IProductProfile other) {
            ComplianceRegion = other.ComplianceRegion;
            ProductCode = other.ProductCode;
            Level = other.Level;
        }

        /// <summary>
        /// The flag chooses only between Education and Normal. Any other ProductLevel needs the
        /// copy constructor or the Level setter.
        /// </summary>
        public ProductProfile(ComplianceRegion complianceRegion, ProductCode productCode, bool isEducation) {
            ComplianceRegion = complianceRegion;
            ProductCode = productCode;
            Level = isEducation ? ProductLevel.Education : ProductLevel.Normal;
        }

        #region IProductProfile Implementation

        public ComplianceRegion ComplianceRegion { get; set; }
        public ProductCode ProductCode { get; set; }

        public ProductLevel Level { get; set; }

        #endregion

        #region IEquatable<ProductProfile> Members

        public bool Equals(ProductProfile other) {
            if (ReferenceEquals(null, other))
                return false;
            if (ReferenceEquals(this, other))
                return true;

            return Equals(other.ComplianceRegion, ComplianceRegion) && Equals(other.ProductCode, ProductCode) && Equals(other.Level, Level);
        }

        #endregion

        #region Equality methods and operators

        public override bool Equals(object obj) {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;

            // Because of the exact type check, an instance of a derived class never equals a
            // ProductProfile, even when the values match.
            if (obj.GetType() != typeof(ProductProfile))
                return false;

            return Equals((ProductProfile)obj);
        }

        /// <summary>
        /// The hash is built from settable properties. A profile stored as a dictionary key or set
        /// member must not be changed while it is stored.
        /// </summary>
        public override int GetHashCode() {
            // ReSharper disable NonReadonlyFieldInGetHashCode
            return ((ComplianceRegion.GetHashCode() * 397) ^ ProductCode.GetHashCode()) * 397 ^ Level.GetHashCode();
            // ReSharper restore NonReadonlyFieldInGetHashCode
        }

        /// <summary>
        /// The static object.Equals returns true for two nulls and false for one null, before it
        /// reaches the overridden Equals.
        /// </summary>
        public static bool operator ==(ProductProfile left, ProductProfile right) {
            return Equals(left, right);
        }

        public static bool operator !=(ProductProfile left, ProductProfile right) {
            return !Equals(left, right);
        }

        #endregion
    }
}
