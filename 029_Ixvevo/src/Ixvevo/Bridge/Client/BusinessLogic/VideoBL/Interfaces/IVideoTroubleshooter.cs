using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using IXVEVO.Vision.HW.Devices;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Interfaces
{
    /// <summary>
    /// Defines a video troubleshooter contract that must be implemented by an Video diagnostic test
    /// </summary>
    public interface IVideoTroubleshooter : ISolution
    {
        /// <summary>
        /// Fixes a detected error
        /// </summary>
        /// <param name="VideoTroubleshooterResult"></param>
        Task<int> RunTroubleshooterAsync(out int VideoTroubleshooterResult);

        /// <summary>
        /// Retrieves the video troubleshooter id
        /// </summary>
        int VideoTroubleshooterId { get; }
    }
}
