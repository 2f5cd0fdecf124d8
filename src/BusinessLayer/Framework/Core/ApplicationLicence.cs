/*
 * Holds a product licence's trial length, concurrent-user limit, transaction threshold and product
 * version, and converts it to and from an XML string through XmlSerializer. Because the class
 * implements IXmlSerializable, XmlSerializer calls WriteXml and ReadXml, so each value is stored
 * as an attribute on the root element and not as a child element. ToXml and FromXml are the
 * round-trip pair, and ToString returns the same XML.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using VALNEVIK.Huxley.API.Security.Licensing;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Core {
    public class ApplicationLicence : IApplicationLicence, IXmlSerializable {
        //Stuff from trial license
        public ApplicationLicence() {
            ProductVersion = Assembly.GetExecutingAssembly().GetName().Version;
            TrialPeriodDays = 30;
            MaxConcurrentUsers = 1;
            TransactionCountThreshold = 1000;
        }

        #region IApplicationLicence Implementation

        public int TrialPeriodDays { get; set; }

        public int MaxConcurrentUsers { get; set; }

        public int TransactionCountThreshold { get; set; }

        public Version ProductVersion { get; set; }

        #endregion

        #region Implementation

        public string ToXml() {
            var serializer = new XmlSerializer(GetType());

            using (var stream = new MemoryStream()) {
                serializer.Serialize(stream, this);
                stream.Position = 0;

                return Encoding.ASCII.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// The input is encoded as ASCII before parsing, which matches the encoding ToXml uses. The
        /// result is cast to the concrete class, whatever type wrote the XML.
        /// </summary>
        public static IApplicationLicence FromXml(string applicationLicenceXml) {
            var serializer = new XmlSerializer(typeof(ApplicationLicence));

            using (var stream = new MemoryStream(Encoding.ASCII.GetBytes(applicationLicenceXml))) {
                return (ApplicationLicence)serializer.Deserialize(stream);
            }
        }

        public override string ToString() {
            return ToXml();
        }

        #endregion

        #region IXmlSerializable Members

        XmlSchema IXmlSerializable.GetSchema() {
            return null;
        }

        /// <summary>
        /// A missing or non-numeric integer attribute sets 0, not the constructor default. So a
        /// document without TrialPeriodDays yields 0, not 30. An unparsable ProductVersion keeps
        /// the assembly version set by the constructor.
        /// </summary>
        void IXmlSerializable.ReadXml(XmlReader reader) {
            MaxConcurrentUsers = GetInt32AttributeValue(reader, "MaxConcurrentUsers");
            TrialPeriodDays = GetInt32AttributeValue(reader, "TrialPeriodDays");
            TransactionCountThreshold = GetInt32AttributeValue(reader, "TransactionCountThreshold");

            Version productVersion;
            if (Version.TryParse(reader.GetAttribute("ProductVersion"), out productVersion)) {
                ProductVersion = productVersion;
            }
        }

        /// <summary>
        /// return a value for the given name attribute
        /// </summary>
        /// <param name="reader">the XmlReader being used</param>
        /// <param name="name">the attribute name to return a value for</param>
        /// <returns>the attribute value, if any</returns>
        static int GetInt32AttributeValue(XmlReader reader, string name) {
            int val;
            int.TryParse(reader.GetAttribute(name), out val);
            return val;
        }

        /// <summary>
        /// Integers are written with the invariant culture, so the text does not depend on the
        /// machine's regional settings.
        /// </summary>
        void IXmlSerializable.WriteXml(XmlWriter writer) {
            writer.WriteAttributeString("MaxConcurrentUsers", MaxConcurrentUsers.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("TrialPeriodDays", TrialPeriodDays.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("TransactionCountThreshold", TransactionCountThreshold.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("ProductVersion", ProductVersion.ToString());
        }

        #endregion
    }
}
