using System;
using System.Reflection;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.BusinessLayer.Framework.Attributes;
using VALNEVIK.Huxley.Utilities.General;
using System.Linq;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Utilities {
    public class MapMemberAttributeUtilities {
        /// <summary>
        /// Uses <see cref="MapMemberAttribute"/> to clone <paramref name="source"/> to <paramref name="destination"/>.
        /// </summary>
        /// <param name="source">The object to clone FROM.</param>
        /// <param name="destination">The object to clone TO.</param>
        public static void CloneAttributedProperties<T>(T source, T destination) {
            if (source == null || destination == null)
                throw new HuxleyApplicationException(ExceptionCodes.ArgumentNull, "Attempt to clone a null object.");
            if (ReferenceEquals(source, destination))
                throw new HuxleyApplicationException(ExceptionCodes.InvalidOperation, "Attempt to clone an object to itself.");

            foreach (var prop in GetAttributedProperties(typeof(T))) {
                // Get source object value for the property
                var value = prop.GetValue(source, null);

                // Set target object with the value of the source object property
                prop.SetValue(destination, value, null);
            }
        }

        /// <summary>
        /// Uses <see cref="MapMemberAttribute"/> to compare <paramref name="left"/> and <paramref name="right"/> for equality.
        /// </summary>
        /// <param name="left">The object on the left side of the equal sign.</param>
        /// <param name="right">The object on the right side of the equal sign.</param>
        /// <returns><c>True</c> is <paramref name="left"/> equals <paramref name="right"/>; <c>False</c> otherwise</returns>
        public static bool EquateAttributedProperties<T>(T left, T right) {
            if (left == null || right == null)
                return false;
            if (ReferenceEquals(left, right))
                return true;

            // return false if any property fails to match
            foreach (PropertyInfo prop in GetAttributedProperties(typeof(T))) {
                object valueLeft = prop.GetValue(left, null);
                object valueRight = prop.GetValue(right, null);

                // if one is null, but not both, return false.
                if (valueLeft == null) {
                    if (valueRight != null)
                        return false;
                } else if (!valueLeft.Equals(valueRight)) // Check if the value of the left property matches the right property
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Uses <see cref="MapMemberAttribute"/> to generate a hash code for an object.
        /// </summary>
        /// <param name="obj">The object to generate a hash code for.</param>
        /// <returns>A hashcode representing the <paramref name="obj"/></returns>
        public static int HashAttributedProperties(object obj) {
            if (obj == null)
                throw new HuxleyApplicationException(ExceptionCodes.ArgumentNull);

            var attributedProperties = GetAttributedProperties(obj.GetType());

            var hashGenerator = new HashGenerator();

            foreach (var prop in attributedProperties) {
                hashGenerator.Include(prop.GetValue(obj, null));
            }

            // Generate hashcode using all attributed properties!
            return hashGenerator.GetHashCode();
        }

        /// <summary>
        /// Returns properties that have the <see cref="MapMemberAttribute"/> attribute.
        /// </summary>
        /// <param name="t">The type to get the list of properties from.</param>
        static PropertyInfo[] GetAttributedProperties(Type t) {
            if (t == null)
                throw new HuxleyApplicationException(ExceptionCodes.ArgumentNull);

            // Inherited attributes count. A type with no marked property yields an empty array, so
            // clone copies nothing and equate returns true.
            return t.GetProperties().Where(p => p.GetCustomAttributes(true).Where(a => a is MapMemberAttribute).Any()).ToArray();
        }
    }
}
