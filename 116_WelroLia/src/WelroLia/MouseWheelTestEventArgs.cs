/*
 * Carries a laptop flag and a text marker for a user cancel in the mouse-wheel test.
 */
namespace WelroLia
{
    public class MouseWheelTestEventArgs
    {
        public string usercanceledflag = "CANCELLEDBYUSER";
        public bool islaptop { get; set; }

    }
}
