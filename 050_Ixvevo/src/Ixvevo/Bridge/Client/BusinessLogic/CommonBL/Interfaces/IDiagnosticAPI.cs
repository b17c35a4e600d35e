/*
 * Synchronous diagnostic entry points on CoreData: run one item, with an optional device list, or
 * run a list, each returning a CoreData list.
 */
using System.Collections.Generic;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.HW.Devices;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces
{
    public interface IDiagnosticAPI
    {
        List<CoreData> RunDiagnostic(CoreData coreData, IDeviceList devList = null);

        List<CoreData> RunDiagnostics(List<CoreData> coreData);

        CoreData GetDiagnosticListAsync();
    }
}
