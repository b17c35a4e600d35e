// Missing ILocalizedSystemInfo of the ToolFrameworkPackage (registered by 004, read by the HTML
// log and the host window): the system facts under the labels of the 082 SystemLocalizer, in the
// language of the running program.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    public class LocalizedSystemInfo : ILocalizedSystemInfo
    {
        private readonly ISystemInfo systemInfo;

        private readonly SystemLocalizer localizer;

        public LocalizedSystemInfo(ISystemInfo systemInfo, ITrace trace)
        {
            this.systemInfo = systemInfo;
            localizer = new SystemLocalizer(trace);
        }

        private string Label(string key) => localizer.GetLocalizedString(key);

        /// <summary>
        /// Label and value of each system fact; a fact with no value reads NOTAVAILABLE.
        /// </summary>
        public Dictionary<string, string> LocalizedSystem
        {
            get
            {
                var facts = new List<KeyValuePair<string, string>>
                {
                    new("Manufacturer", systemInfo.SystemInformation?.Manufacturer),
                    new("Model", systemInfo.Model),
                    new("ProductId", systemInfo.Product),
                    new("SerialNumber", systemInfo.SerialNumber),
                    new("SystemId", systemInfo.SystemInformation?.SystemId),
                    new("AssetTag", systemInfo.SystemInformation?.AssetTag),
                    new("BiosRevision", systemInfo.BiosVersion),
                    new("BiosDate", systemInfo.BiosReleaseDate),
                    new("KeyboardControllerRevision", systemInfo.KBCVersion),
                    new("InstalledOSVersion", systemInfo.InstalledOSVersion),
                    new("ProcessorType", systemInfo.CPUsDetected),
                };
                var result = new Dictionary<string, string>();
                foreach (var fact in facts)
                {
                    result[Label(fact.Key)] = string.IsNullOrEmpty(fact.Value) ? Label("NOTAVAILABLE") : fact.Value;
                }

                return result;
            }
        }

        /// <summary>
        /// The facts grouped as the host shows them: System, then one group per processor,
        /// memory device and battery, each item a label and its value.
        /// </summary>
        public Task<List<KeyValuePair<string, List<KeyValuePair<string, List<KeyValuePair<string, string>>>>>>> LocalizedSystemInfoAsync()
        {
            return Task.Run(() =>
            {
                var groups = new List<KeyValuePair<string, List<KeyValuePair<string, List<KeyValuePair<string, string>>>>>>
                {
                    new(Label("System"), new() { new(Label("System"), LocalizedSystem.ToList()) }),
                    new(Label("Processor"), systemInfo.Processor.Select(p => new KeyValuePair<string, List<KeyValuePair<string, string>>>(p.DeviceId, new()
                    {
                        new(Label("ProcessorType"), p.ProcessorType),
                        new(Label("CurrentProcessorSpeed"), p.CurrentProcessorSpeed.ToString()),
                    })).ToList()),
                    new(Label("Memory"), systemInfo.Memory.Select(m => new KeyValuePair<string, List<KeyValuePair<string, string>>>(m.DeviceLocator, new()
                    {
                        new(Label("BankLocator"), m.BankLocator),
                        new(Label("Manufacturer"), m.Manufacturer),
                        new(Label("MemorySize"), m.MemorySize.ToString()),
                        new(Label("MemoryType"), m.MemoryType),
                        new(Label("PartNumber"), m.PartNumber),
                        new(Label("SerialNumber"), m.SerialNumber),
                    })).ToList()),
                    new(Label("Battery"), systemInfo.Battery.Select(b => new KeyValuePair<string, List<KeyValuePair<string, string>>>(b.DeviceName, new()
                    {
                        new(Label("Manufacturer"), b.Manufacturer),
                        new(Label("SerialNumber"), b.SerialNumber),
                        new(Label("Chemistry"), b.Chemistry),
                        new(Label("Capacity"), b.Capacity.ToString()),
                        new(Label("Voltage"), b.Voltage.ToString()),
                    })).ToList()),
                };
                return groups;
            });
        }
    }
}
