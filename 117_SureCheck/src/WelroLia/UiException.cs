/*
 * Carries only a message text to be shown in the UI.
 */
namespace WelroLia
{
    public class UiException
    {
        public string Message { get; set; }
    }
}
