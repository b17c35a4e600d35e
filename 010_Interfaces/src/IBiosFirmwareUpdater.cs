using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace Interfaces
{
    /// <summary>
    /// Bios Firmware Controller interface that allows you to manage specific required options for the bios firmware.
    /// </summary>
    /// <seealso cref="ToolFrameworkPackage.IInitialize{IBiosFirmwareUpdater}" />
    public interface IBiosFirmwareUpdater : IInitialize<IBiosFirmwareUpdater>
    {
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="IBiosFirmwareUpdater"/> can update.
        /// </summary>
        /// <value><c>true</c> if this instance can update; otherwise, <c>false</c>.</value>
        bool CanUpdate { get; set; }
        /// <summary>
        /// Gets or sets the current bios.
        /// </summary>
        /// <value>The current bios.</value>
        IBiosInformation CurrentBios { get; set; }
        /// <summary>
        /// Gets or sets the latest bios information.
        /// </summary>
        /// <value>The latest bios.</value>
        IBiosInformation LatestBios { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [need restart].
        /// </summary>
        /// <value><c>true</c> if [need restart]; otherwise, <c>false</c>.</value>
        bool NeedRestart { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance needs update.
        /// </summary>
        /// <value><c>true</c> if this instance needs update; otherwise, <c>false</c>.</value>
        bool NeedsUpdate { get; set; }
       
        /// <summary>
        /// Gets or sets the reason.
        /// </summary>
        /// <value>The reason.</value>
        string Reason { get; set; }
        /// <summary>
        /// Flashes the latest bios firmware.
        /// </summary>
        /// <param name="biosUpdater">The bios updater.</param>
        /// <returns>Task&lt;IBiosFirmwareUpdater&gt;.</returns>
        Task<IBiosFirmwareUpdater> FlashLatest(IBiosFirmwareUpdater biosUpdater);
    }
}
