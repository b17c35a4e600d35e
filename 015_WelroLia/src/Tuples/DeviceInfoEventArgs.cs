using System;
namespace Tuples
{
    /// <summary>
    /// Event data describing one found device.
    /// </summary>
    class DeviceInfoEventArgs : EventArgs
    {
        public string Description { get; set; }
        public string DeviceId { get; set; }
        public int Index { get; set; }
        public string Name { get; set; }
    }
}
