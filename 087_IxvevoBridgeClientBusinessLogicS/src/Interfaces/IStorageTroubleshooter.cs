/*
 * Defines a solution that can supply a troubleshooter and run it, reporting integer results.
 */
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;

#pragma warning disable 1591
namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Interfaces
{
    public interface IStorageTroubleshooter : ISolution
    {
        Task<IStorageTroubleshooter> GetTroubleshooterAsync();
        /// <summary>
        /// The out result is assigned before the task is returned, ahead of any awaited work.
        /// </summary>
        Task<int> RunTroubleshooterAsync(out int StorageTroubleshooterResult);
        int StorageTroubleshooterId { get; }
    }
}
