using ToolFrameworkPackage;

namespace Interfaces
{
    public interface IUIToolPacket
    {
        /// <summary>
        /// Wraps a tool packet with a UI expansion flag.
        /// </summary>
        public bool IsExpanded { get; set; }
        public ToolPacket Tool { get; set; }
    }
}
