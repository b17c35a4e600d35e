/*
 * Wraps a network diagnostic tool. Once, in the background, it builds a shared static list of the
 * machine's PCI network adapters from two WMI queries. It then runs the tool once for each
 * configured instance. Subclasses use the list to turn an instance text into a name and an index,
 * and to sort adapters into Ethernet or Wi-Fi. Each run's metadata carries the subclass's Subtest,
 * and for the NetworkTest subtest it also gives a hex code that joins the test with its outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using ToolFrameworkPackage;

namespace WelroLia
{
    public class CdmNetDiagMetadata : ToolFrameworkPackage.CdmResultMetaData
    {
        public enum ToolName : int
        {
            NetworkTest = 0xF00
        }

        /// <summary>
        /// Empty for any other subtest; otherwise the hex text of the outcome's integer plus 0xF00,
        /// so an outcome that converts to 1 gives "f01".
        /// </summary>
        [ToolFrameworkPackage.Ceement("d31")]
        public string NetworkTestCeementResult
        {
            get
            {
                if (TestName != ToolName.NetworkTest) return "";
                return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("x");
            }
        }

        public ToolName TestName { get; set; }
        /// <summary>
        /// Cancellation takes precedence over the error code; only a zero ToolError counts as a
        /// pass.
        /// </summary>
        protected virtual ToolFrameworkPackage.ResultMetaData.ETestResult Result
        {
            get
            {
                return IsCancelled ? ToolFrameworkPackage.ResultMetaData.ETestResult.RESULT_CANCELED :
                        ToolError == 0 ? ToolFrameworkPackage.ResultMetaData.ETestResult.RESULT_PASS :
                            ToolFrameworkPackage.ResultMetaData.ETestResult.RESULT_FAIL;
            }
        }
    }

    public abstract class CdmNetDiagsBase : CdmToolWrapperBase
    {
        protected enum _NDIS_PHYSICAL_MEDIUM : uint
        {
            NdisPhysicalMediumUnspecified = 0,
            NdisPhysicalMediumWirelessLan,
            NdisPhysicalMediumCableModem,
            NdisPhysicalMediumPhoneLine,
            NdisPhysicalMediumPowerLine,
            NdisPhysicalMediumDSL,
            NdisPhysicalMediumFibreChannel,
            NdisPhysicalMedium1394,
            NdisPhysicalMediumWirelessWan,
            NdisPhysicalMediumNative802_11,
            NdisPhysicalMediumBluetooth,
            NdisPhysicalMediumReserved,
            NdisPhysicalMediumWiMAX,
            NdisPhysicalMediumMax
        }

        /// <summary>
        /// Keyed by adapter name, ignoring case; each value pairs the adapter's 1-based index among
        /// adapters with the same description and its physical medium.
        /// </summary>
        protected static Dictionary<string, KeyValuePair<int, _NDIS_PHYSICAL_MEDIUM>> AdapterList = new Dictionary<string, KeyValuePair<int, _NDIS_PHYSICAL_MEDIUM>>(StringComparer.OrdinalIgnoreCase);

        private static readonly object AdapterListLock = new object();

        /// <summary>
        /// Chooses the TestName stamped on every metadata object this wrapper returns.
        /// </summary>
        protected abstract CdmNetDiagMetadata.ToolName Subtest { get; }

        public abstract override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null);

        public CdmNetDiagsBase()
        {
            // The fill runs in the background and is not awaited, so the list can still be empty
            // for a short time after construction.
            if(AdapterList.Count() == 0) System.Threading.Tasks.Task.Factory.StartNew(() => InitNetworkAdapterList());
        }

        protected override ToolFrameworkPackage.IResultMetaData ResultMetaData
        {
            get
            {
                // A new metadata object is built on every read, so it reflects the current output
                // and the cancel state; the setter discards what it is given.
                return new CdmNetDiagMetadata() { TestName = this.Subtest, ExecutionOutput = processExecutionResult.Output,
                    FrameworkCancelledTest = FrameworkContext.Cancelled || FrameworkContext.Cancelling };
            }
            set { }
        }

        private void InitNetworkAdapterList()
        {
            // This check and the one inside the lock mean that constructors started at the same
            // time fill the list only once.
            if (AdapterList.Count() > 0) return;
            try
            {
                // The WMI queries run before the lock is taken, so the lock is held only while the
                // list is built.
                List<MSNdis_PhysicalMediumType> physicalMediumInfos = MSNdis_PhysicalMediumType.Get();
                List<Win32_networkadapter> win32Adapters = Win32_networkadapter.Get();
                lock (AdapterListLock)
                {
                    if (AdapterList.Count() > 0) return;
                    // The dictionary is built aside and then replaced, not cleared, so readers
                    // never see it half-built.
                    var adapterList = new Dictionary<string, KeyValuePair<int, _NDIS_PHYSICAL_MEDIUM>>(StringComparer.OrdinalIgnoreCase);
                    var fPhysInfos = physicalMediumInfos.Where(m => !string.IsNullOrEmpty(m.InstanceName));
                    // Adapters without a connection id, name, description or PnP device id are
                    // skipped.
                    var fWin32Infos = win32Adapters.Where(m => !String.IsNullOrEmpty(m.NetConnectionId) && !String.IsNullOrEmpty(m.Name)
                        && !String.IsNullOrEmpty(m.Description) && !String.IsNullOrEmpty(m.PNPDeviceID));
                    List<String> vDescriptions = new List<string>();
                    foreach (var a in fWin32Infos)
                    {
                        string strAdapterName = a.Name;
                        string strDescription = a.Description;
                        string strPnpDeviceId = a.PNPDeviceID;
                        // Only PCI-enumerated devices are kept, the first entry wins for a
                        // repeated name, and subclasses can reject more devices through
                        // IsPCINotAcceptable.
                        if (!adapterList.ContainsKey(strAdapterName) && !string.IsNullOrEmpty(strPnpDeviceId) &&
                            strPnpDeviceId.StartsWith("pci", StringComparison.InvariantCultureIgnoreCase) && !IsPCINotAcceptable(strPnpDeviceId))
                        {
                            // When no medium entry has this name, FirstOrDefault yields 0, which
                            // is NdisPhysicalMediumUnspecified.
                            var pmt = fPhysInfos.Where((obj) => obj.InstanceName.Equals(strAdapterName, StringComparison.OrdinalIgnoreCase))
                                .Select((sel) => (_NDIS_PHYSICAL_MEDIUM)sel.NdisPhysicalMediumType).FirstOrDefault();
                            adapterList[strAdapterName] = new KeyValuePair<int, _NDIS_PHYSICAL_MEDIUM>(GetAdapterIndex(strDescription, vDescriptions), pmt);
                            // The description is recorded after the index is taken, so the next
                            // adapter with the same description gets the next number.
                            vDescriptions.Add(strDescription);
                        }
                    }
                    AdapterList = adapterList;
                    Log(AdapterList);
                }
            }
            catch (Exception)
            {
                
            }
        }

        public virtual bool IsPCINotAcceptable(string pnpDeviceId)
        {
            return false;
        }

        private int GetAdapterIndex(string description, List<String> descriptions)
        {
            // Counts earlier matches with a case-sensitive comparison: for descriptions X, X, Y
            // the indexes come out as 1, 2, 1.
            int idx = 1;
            foreach(var d in descriptions)
            {
                if(d.Equals(description)) idx++;
            }
            return idx;
        }

        /// <summary>
        /// Returns the instance with a "#n" suffix removed, plus the index stored for it; for
        /// example "Adapter #2" becomes ("Adapter", its stored index). Null or unknown text keeps
        /// index 1.
        /// </summary>
        protected Tuple<string, int> GetNetInstanceInfo(string instance)
        {
            int adapter_index = 1;

            string idxRegExPattern = @"#\d+";
            instance = instance?.Trim() ?? "";

            // The index comes from the dictionary entry, not from the digits in the text, and the
            // suffix is removed only when the full text is a known adapter name.
            if (Regex.IsMatch(instance, idxRegExPattern) && AdapterList.ContainsKey(instance))
            {
                adapter_index = AdapterList[instance].Key;
                instance = Regex.Replace(instance, idxRegExPattern, "").Trim();
            }

            return new Tuple<string,int>(instance,adapter_index);
        }

        public override async System.Threading.Tasks.Task<ToolFrameworkPackage.ITestResult> ExExecute(TimeSpan duration, ToolFrameworkPackage.IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            ToolFrameworkPackage.ITestResult result = null;
            // With several instances and no single one chosen, the tool runs once per instance
            // with default arguments for that instance. The loop stops at the first failing result
            // and returns the last result it got.
            if (Instances.Count() > 0 && String.IsNullOrEmpty(this.Instance))
            {
                foreach(var ins in this.Instances)
                {
                    commandLineArgs = GetDefaultCommandLineArgs(duration, logfile, ins);
                    result = await base.ExExecute(duration, framework, instance, commandLineArgs);
                    if (!result.Evaluate()) break;
                }
            }
            else
                result = await base.ExExecute(duration, framework, instance, commandLineArgs);
            return result;
        }

        /// <summary>
        /// Treats an adapter as Ethernet unless its name suggests USB or wireless, or its medium is
        /// Bluetooth, wireless WAN, WLAN or 802.11; an unspecified medium passes.
        /// </summary>
        protected virtual bool IsEthernetAdapter(KeyValuePair<string, KeyValuePair<int, _NDIS_PHYSICAL_MEDIUM>> adapter)
        {
            return !(StringContains(adapter.Key,"usb", StringComparison.InvariantCultureIgnoreCase) ||
                    StringContains(adapter.Key,"wifi", StringComparison.InvariantCultureIgnoreCase) ||
                    StringContains(adapter.Key,"wi-fi", StringComparison.InvariantCultureIgnoreCase) ||
                    StringContains(adapter.Key, "wireless", StringComparison.InvariantCultureIgnoreCase) ||
                    adapter.Value.Value == _NDIS_PHYSICAL_MEDIUM.NdisPhysicalMediumBluetooth ||
                    adapter.Value.Value == _NDIS_PHYSICAL_MEDIUM.NdisPhysicalMediumWirelessWan ||
                    adapter.Value.Value == _NDIS_PHYSICAL_MEDIUM.NdisPhysicalMediumWirelessLan ||
                    adapter.Value.Value == _NDIS_PHYSICAL_MEDIUM.NdisPhysicalMediumNative802_11);
        }

        protected virtual bool IsWifiAdapter(KeyValuePair<string, KeyValuePair<int, _NDIS_PHYSICAL_MEDIUM>> adapter)
        {
            // USB adapters are always excluded; a name keyword counts only when the medium is
            // unspecified.
            return !(StringContains(adapter.Key, "usb", StringComparison.InvariantCultureIgnoreCase)) && (
                adapter.Value.Value == _NDIS_PHYSICAL_MEDIUM.NdisPhysicalMediumWirelessLan ||
                    adapter.Value.Value == _NDIS_PHYSICAL_MEDIUM.NdisPhysicalMediumNative802_11 ||
                    (adapter.Value.Value == _NDIS_PHYSICAL_MEDIUM.NdisPhysicalMediumUnspecified && (
                    StringContains(adapter.Key, "wifi", StringComparison.InvariantCultureIgnoreCase) ||
                    StringContains(adapter.Key, "wi-fi", StringComparison.InvariantCultureIgnoreCase) ||
                    StringContains(adapter.Key, "wireless", StringComparison.InvariantCultureIgnoreCase))));
        }

        private static void Log(Dictionary<string, KeyValuePair<int, _NDIS_PHYSICAL_MEDIUM>> adapterList)
        {
        }

        private static void Log(string str)
        {
            System.IO.File.AppendAllText(@"c:\XXX.txt", DateTime.Now.ToString("s") + " -- " + str + Environment.NewLine);
        }

        private static bool StringContains(string source, string toCheck, StringComparison comp)
        {
            // A null source gives a null comparison, which is false.
            return source?.IndexOf(toCheck, comp) >= 0;
        }
    }
}
