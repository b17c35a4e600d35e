/*
 * An immutable message holding one visibility flag, which is fixed at construction.
 */
namespace WelroLia.NamedPipe.Messages
{
    public class LaunchMainWindow
    {
        public bool IsVisible { get;  }

        public LaunchMainWindow(bool isVisible)
        {
            IsVisible = isVisible; 
        }
    }
}
