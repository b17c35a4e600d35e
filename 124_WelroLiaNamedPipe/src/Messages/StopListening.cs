/*
 * Carries a reason string that is "Abort" unless it is set.
 */
namespace WelroLia.NamedPipe.Messages
{
    public class StopListening
    {
        public string Reason { get; set; } = "Abort";
    }
}
