/*
 * Holds the numbers of upward and downward wheel scrolls, read from JSON and printed as text.
 */
namespace MouseWheelModels
{
    class ScrollReading
    {
        public int ScrollUp;
        public int ScrollDown;


        public override string ToString()
        {
            return $"ScrollUp = {ScrollUp}, ScrollDown = {ScrollDown}";
        }
    }
}
