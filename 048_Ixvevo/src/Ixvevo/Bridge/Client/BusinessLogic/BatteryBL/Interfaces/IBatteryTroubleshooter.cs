/*
 * Troubleshooter contract on top of ISolution. Since C# async methods cannot take out parameters,
 * implementations must set the out result before returning the task.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces
{
    public interface IBatteryTroubleshooter : ISolution
    {
        Task<int> RunTroubleshooterAsync(out int BatteryTroubleshooterResult);
        int BatteryTroubleshooterId { get; }
    }
}
