/*
 * Holds a key's size, type and grid position as plain settable values, with no logic or checks.
 */
namespace WelroLia.KeyboardEventArgs
{
    public class Key : IKey
    {
        public KeySizeEnum KeySize { get; set; }
        public KeyTypeEnum KeyType { get; set; }
        public int YPos { get; set; }
        public int AbsoluteColumn { get; set; }
        public int XPos { get; set; }
    }
}
