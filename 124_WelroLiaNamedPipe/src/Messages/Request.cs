/*
 * Pairs a reference id with an untyped route and an untyped body.
 */
namespace WelroLia.NamedPipe.Messages
{
    public class Request
    {
        public string ReferenceId { get; set; }

        public object Route { get; set; }

        public object Body { get; set; }
    }
}
