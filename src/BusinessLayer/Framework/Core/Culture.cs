/*
 * Wraps a CultureInfo so it can be passed around as an ICulture. The wrapped value can be replaced
 * after construction.
 */
using System;
using System.Globalization;
using VALNEVIK.Huxley.API.Configuration;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Core {
    [Serializable]
    public class Culture : ICulture {
        public Culture(CultureInfo cultureInfo) {
            CultureInfo = cultureInfo;
        }

        #region Properties

        public CultureInfo CultureInfo { get; set; }

        #endregion
    }
}
