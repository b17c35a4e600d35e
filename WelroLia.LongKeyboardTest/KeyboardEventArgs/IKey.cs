// Missing interfaces of the keyboard layout types (061 Key, Keyboard): the members those classes carry.
using System;

namespace WelroLia.KeyboardEventArgs
{
    public interface IKey
    {
        KeySizeEnum KeySize { get; set; }
        KeyTypeEnum KeyType { get; set; }
        int YPos { get; set; }
        int AbsoluteColumn { get; set; }
        int XPos { get; set; }
    }

    public interface IKeyboard
    {
        IntPtr Handle { get; set; }
        int KeyboardLayout { get; set; }
        string DeviceDescription { get; set; }
        uint Type { get; set; }
        uint SubType { get; set; }
        uint KeyboardMode { get; set; }
        uint NumberOfFunctionKeys { get; set; }
        uint NumberOfIndicators { get; set; }
        uint NumberOfKeysTotal { get; set; }
    }
}
