/*
 * Defines XML shapes for battery history: a BatteryHistory element of Battery items, each holding
 * a CTLabel element and a ChargeCapacity list of Capacity entries with date and count attributes.
 * The empty constructors provide the parameterless constructor that XmlSerializer requires.
 */
using System.Collections.Generic;

namespace ProductConfig
{
    public class BatteryHistory
    {
        [System.Xml.Serialization.XmlArray("BatteryHistory")]
        [System.Xml.Serialization.XmlArrayItem("Battery")]
        public List<BatteryInfo> Batteries { get; set; }
        public BatteryHistory()
        {

        }
    }

    public class BatteryInfo
    {
        [System.Xml.Serialization.XmlElement()]
        public string CTLabel { get; set; }
        [System.Xml.Serialization.XmlArray("ChargeCapacity")]
        [System.Xml.Serialization.XmlArrayItem("Capacity")]
        public List<Capacity> ChargeCapacity { get; set; }
        public BatteryInfo()
        {

        }
    }

    public struct CapacityInfo
    {
        [System.Xml.Serialization.XmlAttribute()]
        public string Capacity { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string SerialNumber { get; set; }

    }

}
