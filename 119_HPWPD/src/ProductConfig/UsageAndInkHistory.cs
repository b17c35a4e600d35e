using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ProductConfig
{
    /// <summary>
    /// Wrapper so the UsageHistory element sits under one root when serialized.
    /// </summary>
    [Serializable()]
    public class UsageInfoHistory
    {
        [XmlElement("UsageHistory")]
        public UsageInfo UsageHistory { get; set; }

        /// <summary>
        /// Default Ctor. Needed for Deserialization
        /// </summary>
        public UsageInfoHistory()
        {

        }
    }

    /// <summary>
    /// Usage record for one printer: ink levels over time and paper counts, keyed by the
    /// PrinterSerial attribute.
    /// </summary>
    [Serializable()]
    public class UsageInfo
    {
        [XmlAttribute("PrinterSerial")]
        public string PrinterSerial { get; set; }

        [XmlArray("InkLevels")]
        [XmlArrayItem("InkLevel")]
        public List<InkLevelsHistory> InkLevels { get; set; }

        [XmlArray("PaperCounts")]
        [XmlArrayItem("Paper")]
        public List<Capacity> PaperCounts { get; set; }

        /// <summary>
        /// Default Ctor
        /// </summary>
        public UsageInfo()
        {

        }
    }

    [Serializable()]
    public class InkLevelsHistory
    {
        /// <summary>
        /// Date is kept as the raw attribute string and is never parsed here, so any format
        /// round-trips unchanged.
        /// </summary>
        [XmlAttribute("date")]
        public string D { get; set; }

        /// <summary>
        /// XmlElement on a list writes each Cartridge as a repeated sibling element with no
        /// wrapping array element.
        /// </summary>
        [XmlElement("Cartridge")]
        public List<Cartridge> C { get; set; }

        /// <summary>
        /// Default Ctor
        /// </summary>
        public InkLevelsHistory()
        {

        }
    }

    [Serializable()]
    public class InkToner
    {
        [XmlAttribute("Type")]
        public string Type { get; set; }

        /// <summary>
        /// XmlSerializer only accepts simple types as attributes, so the complex Cartridge is
        /// written as a child element.
        /// </summary>
        [XmlElement("Cartridge")]
        public Cartridge Cartridge { get; set; }

        /// <summary>
        /// Default Ctor needed for Serialization
        /// </summary>
        public InkToner()
        {

        }
    }

    /// <summary>
    /// Cartridge fields are plain strings; nothing here validates the level or converts it to a
    /// number.
    /// </summary>
    [Serializable()]
    public class Cartridge
    {
        [XmlElement()]
        public string N { get; set; }
        [XmlElement()]
        public string S { get; set; }
        [XmlElement()]
        public string L { get; set; }

        /// <summary>
        /// Default Ctor. Needed for serialization
        /// </summary>
        public Cartridge()
        {

        }
    }

    /// <summary>
    /// Shared by battery capacity and paper counts; date and count stay strings, so they are never
    /// checked as numbers.
    /// </summary>
    public class Capacity
    {
        [XmlAttribute("date")]
        public string D { get; set; }
        [XmlAttribute("count")]
        public string C { get; set; }
        public Capacity()
        {

        }
    }
}
