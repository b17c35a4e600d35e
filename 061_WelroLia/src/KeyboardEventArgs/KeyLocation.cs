/*
 * Pairs a row and column with a virtual-key string and a state, which the constructor always
 * starts as Unknown.
 */
namespace WelroLia.KeyboardEventArgs
{
    public class KeyLocation
    {
        public int Row { get; set; }
        public int Column { get; set; }
        public KeyStateEnum State { get; set; }
        public string VirtualKey { get; set; }

        public KeyLocation(int row, int column, string vKey)
        {
            Row = row;
            Column = column;
            // New locations never start pressed or released; callers must set State once it is
            // known.
            State = KeyStateEnum.Unknown;
            VirtualKey = vKey;
        }
    }
}
