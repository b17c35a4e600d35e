using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading.Tasks;
using CYBEZO;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class USBDiscovery : IInitialize<USBDiscovery>
    {
        #region Properties
        public IInstanceDictionary<BlazorDeviceEventPort> Discovered {get; private set; }
        #endregion

        #region Discovery

        #region Private Methods

        #endregion

        #region Public Methods
        /// <summary>
        /// Builds the port list from the records that GalmeRia.GetPorts returns. A record that
        /// throws while being copied is skipped. If the enumeration itself throws, the ports
        /// collected up to that point are still returned, so the result can be empty but is never
        /// null.
        /// </summary>
        private IList<BlazorDeviceEventPort> GetDiscoveredDevices()
        {
            List<BlazorDeviceEventPort> discovered = new List<BlazorDeviceEventPort>();
            try
            {
                var ports = GalmeRia.GetPorts();
                foreach (CYBEZO_BIOSEnumeration record in ports)
                {
                    try
                    {
                        BlazorDeviceEventPort port = new BlazorDeviceEventPort()
                        {
                            Name = record.Name,
                            CurrentValue = record.CurrentValue,
                            Path = record.Path,
                            DisplayInUI = record.DisplayInUI,
                            Active = record.Active
                        };
                        discovered.Add(port);
                    }
                    catch { }
                }
            }
            catch { }
            // Sorting by Path gives a stable order regardless of the order the firmware reports
            // ports in.
            return discovered.OrderBy(s => s.Path).ToList();
        }
        #endregion

        #endregion

        #region IInitialize

        /// <summary>
        /// Fills a local dictionary first and assigns Discovered only once every port has been
        /// added, so readers never see a half-built set. Ports are keyed by Name.
        /// </summary>
        public Task<USBDiscovery> Initialize()
        {
            IInstanceDictionary<BlazorDeviceEventPort> results = new InstanceDictionary<BlazorDeviceEventPort>(null, null);
            GetDiscoveredDevices()
                .ToList()
                .ForEach(d => results.Add(d.Name, d));

            Discovered = results;
            return Task.FromResult<USBDiscovery>(this);
        }
        #endregion
    }
}
