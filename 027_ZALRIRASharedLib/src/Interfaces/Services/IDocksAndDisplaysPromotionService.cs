/*
 * Exposes a settable download address, a Url property that returns it, and an installed check.
 */
namespace ZALRIRA.SharedLib.Interfaces.Services
{
    public interface IDocksAndDisplaysPromotionService
    {
        public string DownloadURL { get; set; }

        public string Url => DownloadURL;
        bool IsInstalled();
    }
}
