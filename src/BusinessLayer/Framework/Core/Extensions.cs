using System.Text.RegularExpressions;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Core {
    public static class Extensions {
        /// <summary>
        /// Extension func to remove any whitespace.
        /// </summary>
        /// <param name="_this"> the input String value </param>
        public static string RemoveSpaces(this string _this) {
            // \s also removes tabs and line breaks. Null and empty input come back unchanged.
            return string.IsNullOrEmpty(_this) ? _this : Regex.Replace(_this, @"\s", string.Empty);
        }
    }
}
