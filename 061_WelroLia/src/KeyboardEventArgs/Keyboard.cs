/*
 * Describes one keyboard device as plain settable data: its handle, layout id, description, type
 * and subtype, mode, and counts of function keys, indicators and total keys. Nothing here is
 * computed or validated.
 */
using System;

namespace WelroLia.KeyboardEventArgs
{
    public class Keyboard : IKeyboard
    {
        public IntPtr Handle { get; set; }

        public int KeyboardLayout { get; set; }

        public string DeviceDescription { get; set; }

        public uint Type { get; set; }

        public uint SubType { get; set; }

        public uint KeyboardMode { get; set; }

        public uint NumberOfFunctionKeys { get; set; }

        public uint NumberOfIndicators { get; set; }

        public uint NumberOfKeysTotal { get; set; }
    }
}
