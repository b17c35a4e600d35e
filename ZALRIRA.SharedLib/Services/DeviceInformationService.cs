using System.Collections.Generic;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Models.DeviceModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.IconComponents;

namespace ZALRIRA.SharedLib.Services
{
    /// <summary>
    /// The devices the UI shows: this computer, read from the system information. Devices
    /// registered to an account come from the web clients, so none are known here.
    /// </summary>
    public class DeviceInformationService : IDeviceInformationService
    {
        private readonly ISystemInformation _systemInformation;
        private readonly SharedLocalizerContext _localizer;

        public DeviceInformationService(ISystemInformation systemInformation, SharedLocalizerContext localizer)
        {
            _systemInformation = systemInformation;
            _localizer = localizer;
        }

        public Task<List<DeviceInformation>> GetConnectedDevicesAsync()
        {
            return Task.FromResult(new List<DeviceInformation> { GetMainSystemInfo() });
        }

        public DeviceInformation GetMainSystemInfo()
        {
            var family = _systemInformation.HpProductFamily;
            return new DeviceInformation
            {
                DeviceName = _systemInformation.Model,
                FriendlyName = _systemInformation.Model,
                ProductId = _systemInformation.ProductId,
                SerialNumber = _systemInformation.SerialNumber,
                Family = family,
                IsMainSystem = true,
                Icon = family?.ComputerType == HPComputerType.Desktop ? IconName.Desktop : IconName.Notebook,
                SpecificationItems =
                [
                    new SpecificationItem { LabelTextProvider = () => _localizer.Localized.Model, Description = _systemInformation.Model, ShowInSummary = true },
                    new SpecificationItem { LabelTextProvider = () => _localizer.Localized.SerialNumber, Description = _systemInformation.SerialNumber, ShowInSummary = true },
                    new SpecificationItem { LabelTextProvider = () => _localizer.Localized.ProductId, Description = _systemInformation.ProductId, ShowInSummary = true },
                    new SpecificationItem { LabelTextProvider = () => _localizer.Localized.BiosRevision, Description = _systemInformation.BiosRevision },
                    new SpecificationItem { LabelTextProvider = () => _localizer.Localized.BiosDate, Description = _systemInformation.BiosDate },
                ],
            };
        }

        public Task<List<DeviceInformation>> GetRegisteredDevicesAsync()
        {
            return Task.FromResult(new List<DeviceInformation>());
        }
    }
}
