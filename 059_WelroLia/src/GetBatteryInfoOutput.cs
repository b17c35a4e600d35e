using System;
using System.Xml.Serialization;
using System.Text;
using System.IO;
using System.Xml;

namespace WelroLia
{
    /// <summary>
    /// Holds GetBatteryInfoOutput data refering to Output tag.
    /// </summary>
    [XmlRoot(Namespace = "schemas-hp-com.casl", ElementName = "GetBatteryInfoOutput", IsNullable = true)]
    public class GetBatteryInfoOutput
    {
        /// <summary>
        /// Holds GetBatteryInfoOutput data refering to Output tag.
        /// </summary>
        [XmlElement("Output")]
        public Output Output {get; set;}

        /// <summary>
        /// Constructor
        /// </summary>
        public GetBatteryInfoOutput(string path)
        {
            // Any failure to open, parse or name the file is swallowed, leaving Output null or
            // partly filled, so callers must check Output and Data for null.
            try
            {
                using (StreamReader r = new StreamReader(path))
                {
                    // FromTypes returns an array matching the input types, so element 0 is the
                    // serializer for this class.
                    var serializer = XmlSerializer.FromTypes(new[] { typeof(GetBatteryInfoOutput) });
                    GetBatteryInfoOutput temp = (GetBatteryInfoOutput)serializer[0].Deserialize(r);
                    // Only Output is copied across; the temporary instance built by the serializer
                    // is discarded.
                    Output = temp.Output;
                }

                // Get the index from file name and store it in the data objects.
                if (Output?.Data != null)
                {
                    // The index is whatever follows the fixed "RawDumpForBattery" prefix in the
                    // file name, e.g. "RawDumpForBattery0.xml" gives "0"; a shorter name makes
                    // Substring throw, which the catch below swallows and leaves the already
                    // assigned Output without index data.
                    string index = Path.GetFileNameWithoutExtension(path).Substring("RawDumpForBattery".Length);
                    Output.Data.FileName = path;
                    Output.Data.Index = index;
                    int n = 1;
                    // InstanceId is the parsed index plus one, so index "0" becomes 1; a
                    // non-numeric index leaves InstanceId at its default 0, since the initial n =
                    // 1 is overwritten by TryParse.
                    if (int.TryParse(index, out n))
                    {
                        Output.Data.InstanceId = n + 1;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Constructor for serialization
        /// </summary>
        public GetBatteryInfoOutput()
        {
        }
    }

    /// <summary>
    /// Holds Output tag data.
    /// </summary>
    [Serializable]
    public class Output
    {
        /// <summary>
        /// Holds Data tag data.
        /// </summary>
        [XmlElement("Data")]
        public Data Data {get; set;}
    }

    /// <summary>
    /// Holds Data tag data.
    /// </summary>
    [Serializable]
    public class Data
    {
        /// <summary>
        /// Holds DesignCapacity data refering to DesignCapacity tag.
        /// </summary>
        [XmlElement("DesignCapacity")]
        public int DesignCapacity {get; set;}

        /// <summary>
        /// Holds LastFullChargeCapacity data refering to LastFullChargeCapacity tag.
        /// </summary>
        [XmlElement("LastFullChargeCapacity")]
        public int LastFullChargeCapacity {get; set;}

        /// <summary>
        /// Holds RemainingCapacity data refering to RemainingCapacity tag.
        /// </summary>
        [XmlElement("RemainingCapacity")]
        public int RemainingCapacity {get; set;}

        /// <summary>
        /// Holds MaxError data refering to MaxError tag.
        /// </summary>
        [XmlElement("MaxError")]
        public int MaxError {get; set;}

        /// <summary>
        /// Holds CycleCount data refering to CycleCount tag.
        /// </summary>
        [XmlElement("CycleCount")]
        public int CycleCount {get; set;}

        /// <summary>
        /// Holds Temperature data refering to Temperature tag.
        /// </summary>
        [XmlElement("Temperature")]
        public int Temperature {get; set;}

        /// <summary>
        /// Holds Voltage data refering to Voltage tag.
        /// </summary>
        [XmlElement("Voltage")]
        public int Voltage {get; set;}

        /// <summary>
        /// Holds Current data refering to Current tag.
        /// </summary>
        [XmlElement("Current")]
        public int Current {get; set;}

        /// <summary>
        /// Holds DesignVoltage data refering to DesignVoltage tag.
        /// </summary>
        [XmlElement("DesignVoltage")]
        public int DesignVoltage {get; set;}

        /// <summary>
        /// Holds StatusWord data refering to StatusWord tag.
        /// </summary>
        [XmlElement("StatusWord")]
        public int StatusWord {get; set;}

        /// <summary>
        /// Holds CellVoltage1 data refering to CellVoltage1 tag.
        /// </summary>
        [XmlElement("CellVoltage1")]
        public int CellVoltage1 {get; set;}

        /// <summary>
        /// Holds CellVoltage2 data refering to CellVoltage2 tag.
        /// </summary>
        [XmlElement("CellVoltage2")]
        public int CellVoltage2 {get; set;}

        /// <summary>
        /// Holds CellVoltage3 data refering to CellVoltage3 tag.
        /// </summary>
        [XmlElement("CellVoltage3")]
        public int CellVoltage3 {get; set;}

        /// <summary>
        /// Holds CellVoltage4 data refering to CellVoltage4 tag.
        /// </summary>
        [XmlElement("CellVoltage4")]
        public int CellVoltage4 {get; set;}

        /// <summary>
        /// Holds SerialNumber data refering to SerialNumber tag.
        /// </summary>
        [XmlElement("SerialNumber")]
        public string SerialNumber {get; set;}

        /// <summary>
        /// Holds Manufacturer data refering to Manufacturer tag.
        /// </summary>
        [XmlElement("Manufacturer")]
        public string Manufacturer {get; set;}

        [XmlElement("CTLabel")]
        public string CTLabel { get; set; }

        [XmlElement("BHM")]
        public string BHM { get; set; }

        [XmlElement("BCF")]
        public string BCF { get; set; }

        [XmlElement("ABO")]
        public string ABO { get; set; }

        [XmlElement("ABOS")]
        public string ABOS { get; set; }

        [XmlElement("NonHP")]
        public string NonHP { get; set; }

        [XmlElement("Recalled")]
        public string Recalled { get; set; }


        /// <summary>
        /// FileName, Index and InstanceId have no XmlElement attribute but are public, so the
        /// serializer would still map them; they are filled from the path after loading.
        /// </summary>
        public string FileName { get; set; }

        public string Index { get; set; }

        public int InstanceId { get; set; }

        /// <summary>
        /// Produces one "Name = value" line per field; string fields that are null print as an
        /// empty value.
        /// </summary>
        public override string ToString()
        {
            // -1 marks an unknown percentage when DesignCapacity is 0, avoiding division by zero.
            int chargeCapacity = -1;
            if(DesignCapacity != 0)
            {
                // Integer division truncates: 4500 of 5000 gives 90, 4999 of 5000 gives 99.
                // Multiplying first keeps precision but can overflow int if LastFullChargeCapacity
                // exceeds about 21 million.
                chargeCapacity = LastFullChargeCapacity * 100 / DesignCapacity;
            }
            StringBuilder builder = new StringBuilder();

            builder.AppendLine("FileName = " + FileName);
            builder.AppendLine("Index = " + Index);
            builder.AppendLine("InstanceId = " + InstanceId);
            builder.AppendLine("LastFullChargeCapacity = " + LastFullChargeCapacity);
            builder.AppendLine("DesignCapacity = " + DesignCapacity);
            builder.AppendLine("ChargeCapacity = " + chargeCapacity + " %");
            builder.AppendLine("RemainingCapacity = " + RemainingCapacity);
            builder.AppendLine("MaxError = " + MaxError);
            builder.AppendLine("CycleCount = " + CycleCount);
            builder.AppendLine("Temperature = " + Temperature);
            builder.AppendLine("Current = " + Current);
            builder.AppendLine("DesignVoltage = " + DesignVoltage);
            builder.AppendLine("CellVoltage1 = " + CellVoltage1);
            builder.AppendLine("CellVoltage2 = " + CellVoltage2);
            builder.AppendLine("CellVoltage3 = " + CellVoltage3);
            builder.AppendLine("CellVoltage4 = " + CellVoltage4);
            builder.AppendLine("SerialNumber = " + SerialNumber);
            builder.AppendLine("Manufacturer = " + Manufacturer);
            builder.AppendLine("CTLabel = " + CTLabel);
            builder.AppendLine("BHM = " + BHM);
            builder.AppendLine("BCF = " + BCF);
            builder.AppendLine("ABO = " + ABO);
            builder.AppendLine("ABOS = " + ABOS);
            builder.AppendLine("NonHP = " + NonHP);
            builder.AppendLine("Recalled = " + Recalled);
            return builder.ToString();
        }
    }
}
