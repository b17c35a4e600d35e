/*
 * Pairs a reference id with an untyped action result object.
 */
namespace WelroLia.NamedPipe.Messages
{
    public class Response
    {
        public string ReferenceId { get; set; }

        public object ActionResult { get; set; }
    }
}
