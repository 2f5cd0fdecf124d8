namespace VALNEVIK.Huxley.Utilities.Context
{
    using System;
    using System.Configuration;
    using System.Globalization;

    public static class ConfigurationHelper
    {
        /// <summary>
        /// Reads an appSettings value of the application's configuration file as T; default(T)
        /// when the key is missing.
        /// </summary>
        public static T GetAppSettingStatic<T>(string key)
        {
            var value = ConfigurationManager.AppSettings[key];
            if (value == null)
            {
                return default(T);
            }

            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
