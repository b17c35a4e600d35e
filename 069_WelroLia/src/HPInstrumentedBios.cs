using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management;
using App.Resources;
using WelroLia;

namespace WelroLia
{
    /// <summary>
    /// Collects name/value pairs from one WMI class once, at construction, and answers every later
    /// lookup from that snapshot.
    /// </summary>
    public class HPInstrumentedBios
    {

        private Dictionary<string, string> wmiPayload = new Dictionary<string, string>();

        public string PinProcessCycle => GetWmiValue(StringTable.GetString0());

        public string BornOnDate => GetWmiValue(StringTable.GetString1());


        public HPInstrumentedBios()
        {
            #region Compatibility Strings
            string namespacePath = StringTable.GetString3();

            string wmiClassPath = StringTable.GetString4();
            #endregion Compatibility Strings

            var theQuery = GetPropertyDataCollection(namespacePath, wmiClassPath);
            foreach (var wmiInfo in theQuery)
            {
                string key = wmiInfo[StringTable.GetString5()].Value.ToString();
                if (string.IsNullOrWhiteSpace(key))
                {
                    continue;
                }

                string value = wmiInfo[StringTable.GetString6()].Value.ToString();

                // Only the first value for a repeated key is kept; later duplicates are ignored.
                if (!wmiPayload.ContainsKey(key))
                {
                    wmiPayload.Add(key, value);
                }
            }
        }

        public override string ToString()
        {
            return String.Join(Environment.NewLine, wmiPayload.Select(x => x.Key + StringTable.GetString147() + x.Value));
        }

        private string GetWmiValue(string wmiKey)
        {
            if (wmiPayload.ContainsKey(wmiKey))
            {
                return wmiPayload[wmiKey];
            }
            return StringTable.GetString2();
        }

        private List<PropertyDataCollection> GetPropertyDataCollection(string wmiNameSpace, string wmiClass)
        {
            List<PropertyDataCollection> properties = new List<PropertyDataCollection>();
            try
            {
                // Any query failure, such as a missing namespace or class, leaves the list empty,
                // so every lookup falls back to the default text.
                properties = new ManagementObjectSearcher(wmiNameSpace, wmiClass).Get().Cast<ManagementBaseObject>().Select(obj => obj.Properties).ToList();
            }
            catch (Exception ex)
            {
                string exceptionMessage = ex.Message;
            }
            return properties;
        }

        public int GetPinCycle()
        {
            int pinCycle = 0;
            string pinCycleHexValueAsString = this.PinProcessCycle;
            // The default text marks a missing entry, so comparing against it skips parsing when
            // nothing was found.
            if (pinCycleHexValueAsString != StringTable.GetString2())
            {
                {
                    // A hex string with a 0x prefix or surrounding text fails to parse, and the
                    // method then returns 0. HexNumber reads the bits directly, so "FFFFFFFF"
                    // gives -1.
                    if (Int32.TryParse(pinCycleHexValueAsString, NumberStyles.HexNumber, null, out pinCycle))
                    {
                        {
                            return pinCycle;
                        }
                    }
                }
            }
            return 0;
        }


    }
}
