/*
 * Holds two public scroll counters and formats them as one text line.
 */
namespace WelroLia
{
    class MouseWheelTestGuiData
    {
        public int ScrollUp;
        public int ScrollDown;

        public MouseWheelTestGuiData()
        {
        }

        public override string ToString()
        {
            // Output ends with a newline, e.g. "  ScrollUp: 3,   ScrollDown: 1\n".
            return 
                $"  ScrollUp: {ScrollUp}, " +
                $"  ScrollDown: {ScrollDown}\n";
        }
    }
}
