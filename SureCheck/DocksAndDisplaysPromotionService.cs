// Part of the SureCheck host (093): the docks-and-displays promotion the UI reads
// (IDocksAndDisplaysPromotionService, registered in ServiceBuilder). No download address or
// installed-app check is known in this code base, so the promotion has no target (the card
// then does nothing) and the app counts as not installed.
using ZALRIRA.SharedLib.Interfaces.Services;

namespace SureCheck
{
    public class DocksAndDisplaysPromotionService : IDocksAndDisplaysPromotionService
    {
        public string DownloadURL { get; set; } = string.Empty;

        public bool IsInstalled() => false;
    }
}
