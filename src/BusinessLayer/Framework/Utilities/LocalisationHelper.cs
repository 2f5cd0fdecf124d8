/*
 * Gives resource strings and culture-formatted dates and times, and runs code under a temporary
 * thread culture.
 */
using System;
using System.Globalization;
using VALNEVIK.Huxley.Core;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Utilities {
    public static class LocalisationHelper {
        public static CultureInfo ResourceCulture {
            get => Languages.Culture;
            set => Languages.Culture = value;
        }

        /// <summary>
        /// Returns the key itself when no resource exists for it, so a missing entry shows its name
        /// instead of null.
        /// </summary>
        public static string GetString(string name) {
            return Languages.ResourceManager.GetString(name, ResourceCulture) ?? name;
        }

        public static string GetString(string name, CultureInfo culture) {
            return Languages.ResourceManager.GetString(name, culture) ?? name;
        }

        /// <summary>
        /// d, D and T are the standard short date, long date and long time patterns of the culture
        /// passed in.
        /// </summary>
        public static string GetFormattedDateShort(DateTime date, CultureInfo culture) {
            return date.ToString("d", culture);
        }

        public static string GetFormattedDateLong(DateTime date, CultureInfo culture) {
            return date.ToString("D", culture);
        }

        public static string GetFormattedTimeLong(DateTime date, CultureInfo culture) {
            return date.ToString("T", culture);
        }

        /// <summary>
        /// Only CurrentCulture is swapped, not CurrentUICulture. The finally block restores it even
        /// when the action throws.
        /// </summary>
        public static void ExecuteWithCultureInfo(CultureInfo culture, Action action) {
            var currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                action();
            } finally {
                System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }
        
        public static byte[] GetTaxTableDataVerificationCert() {
            return ProductResources.TaxTableDataVerificationCert;
        }
    }
}
