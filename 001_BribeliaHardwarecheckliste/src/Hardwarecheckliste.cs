/*
 * Represents an assembled machine's checklist, with serial number, assembler, assembly date,
 * customer and lists of hardware and software parts, as an XML-serializable object that can be
 * loaded and saved. Every Load overload ends in the TextReader overload, which deserializes with
 * XmlSerializer. Every Save overload ends in the TextWriter overload, which writes either
 * ToXmlString or ToHtmlString. HTML is built by serializing to XML first and running that through
 * an XSLT template from the resources, so the HTML shows only what the XML serialization contains.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.IO;

namespace Bribelia.Hardwarecheckliste
{
    [XmlRoot]
    public class HardwareKomponente
    {
        [XmlAttribute]
        public string Artikelnr { get; set; }

        [XmlAttribute]
        public string Kategorie { get; set; }

        [XmlAttribute]
        public string Hersteller { get; set; }

        [XmlAttribute]
        public string Modell { get; set; }

        [XmlAttribute]
        public string Seriennummer { get; set; }
    }

    [XmlRoot]
    public class SoftwareKomponente
    {
        [XmlAttribute]
        public string Bezeichnung { get; set; }

        [XmlAttribute]
        public string ProduktKey { get; set; }


        /// <summary>
        /// Returns just the name when there is no key; "Office" with key "ABC" gives "Office (P/K:
        /// ABC)".
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(ProduktKey))
                return Bezeichnung;
            return string.Format("{0} (P/K: {1})", Bezeichnung, ProduktKey);
        }
    }

    [XmlRoot]
    public class Hardwarecheckliste
    {
        [XmlAttribute]
        public string Seriennummer { get; set; }

        [XmlAttribute]
        public string Assemblierer { get; set; }

        [XmlIgnore]
        public DateTime Assemblierungsdatum
        {
            get
            {
                // The stored string must match dd.MM.yyyy exactly or ParseExact throws, and it
                // stays null until the setter runs or a file is loaded, so reading it earlier
                // throws.
                return DateTime.ParseExact(_Assemblierungsdatum, "dd.MM.yyyy", CultureInfo.InvariantCulture);
            }

            set
            {
                // Stored as dd.MM.yyyy regardless of culture, e.g. "02.10.2012", and the getter
                // reads it back in that same order.
                _Assemblierungsdatum = string.Format(CultureInfo.InvariantCulture, "{0:dd}.{0:MM}.{0:yyyy}", value);
            }
        }

        /// <example>
        /// "02.10.2012"
        /// </example>
        [XmlAttribute("Assemblierungsdatum")]
        public string _Assemblierungsdatum { get; set; }


        [XmlAttribute]
        public string Kunde { get; set; }

        [XmlArray, XmlArrayItem(Type = typeof(HardwareKomponente))]
        public List<HardwareKomponente> Hardware {get;set;}

        [XmlArray, XmlArrayItem(Type = typeof(SoftwareKomponente))]
        public List<SoftwareKomponente> Software { get; set; }

        public Hardwarecheckliste()
        {
            // The letter is 'A' plus the two-digit year minus one, followed by month, day and a
            // fixed 001; for 2 October 2012 this gives 'A'+12-1 = 'L', so "L1002001".
            Seriennummer = string.Format("{0}{1:00}{2:00}{3:000}",
                 (char)('A' + DateTime.Now.Year % 100 - 1), DateTime.Now.Month, DateTime.Now.Day, 1);
            // If USERNAME is not set, GetEnvironmentVariable returns null and ToUpper throws a
            // NullReferenceException.
            Assemblierer = Environment.GetEnvironmentVariable("USERNAME").ToUpper();
            Kunde = "Regallager";
            // Both lists start empty so callers can Add parts to a fresh instance without null
            // checks.
            Hardware = new List<HardwareKomponente>();
            Software = new List<SoftwareKomponente>();
        }
        
        #region Load

        public static Hardwarecheckliste Load(string filename)
        {
            return Load(new FileInfo(filename));
        }

        public static Hardwarecheckliste Load(FileInfo file)
        {
            // Disposing the reader also closes the file.
            using (TextReader reader = file.OpenText())
                return Load(reader);
        }

        public static Hardwarecheckliste Load(Stream stream)
        {
            // leaveOpen is true, so the caller's stream stays open after loading, and the encoding
            // is fixed to UTF-8 with byte order mark detection turned off.
            using (TextReader reader = new StreamReader(stream, Encoding.UTF8, false, 4095, true))
                return Load(reader);
        }

        public static Hardwarecheckliste Load(TextReader reader)
        {
            XmlSerializer xs = new XmlSerializer(typeof(Hardwarecheckliste));
            // Malformed XML or a mismatched root element makes Deserialize throw
            // InvalidOperationException.
            return (Hardwarecheckliste)xs.Deserialize(reader);
        }

        #endregion

        #region Save

        public void Save(string filename, HardwarechecklisteFormat format = HardwarechecklisteFormat.XML)
        {
            Save(new FileInfo(filename), format);
        }

        public void Save(FileInfo file, HardwarechecklisteFormat format = HardwarechecklisteFormat.XML)
        {
            // FileMode.Create overwrites an existing file and truncates it first.
            using (Stream stream = new FileStream(file.FullName, FileMode.Create, FileAccess.Write))
                Save(stream, format);
        }

        public void Save(Stream stream, HardwarechecklisteFormat format = HardwarechecklisteFormat.XML)
        {
            // leaveOpen is true, so disposing the writer flushes the text but leaves the caller's
            // stream open.
            using (TextWriter writer = new StreamWriter(stream, Encoding.UTF8, 4095, true))
                Save(writer, format);
        }

        public void Save(TextWriter writer, HardwarechecklisteFormat format = HardwarechecklisteFormat.XML)
        {
            switch (format)
            {
                case HardwarechecklisteFormat.XML:
                    writer.Write(ToXmlString());
                    break;
                case HardwarechecklisteFormat.HTML:
                    writer.Write(ToHtmlString());
                    break;
                default:
                    // Any enum value other than XML or HTML ends up here.
                    throw new ArgumentException("Unbekanntes Format.", "format");
            }
        }

        #endregion

        #region To"Type"String

        public string ToXmlString()
        {
            using (TextWriter writer = new StringWriter())
            {
                XmlSerializer xs = new XmlSerializer(typeof(Hardwarecheckliste));
                xs.Serialize(writer, this);
                return writer.ToString();
            }
        }

        public string ToHtmlString()
        {
            // The stylesheet is loaded and compiled again from the resource string on every call.
            XslCompiledTransform xslt = new XslCompiledTransform();
            using (XmlReader xmlReader = XmlReader.Create(new StringReader(Properties.Resources.Template)))
                xslt.Load(xmlReader);

            using (StringWriter writer = new StringWriter())
            {
                // The template runs over this object's own serialized XML, so it depends on the
                // element and attribute names that XmlSerializer produces, and the null argument
                // list passes no XSLT parameters.
                using (XmlReader xmlReader = XmlReader.Create(new StringReader(this.ToXmlString())))
                    xslt.Transform(xmlReader, null, writer);
                return writer.ToString();
            }
        }

        #endregion
    }
}
