/*
 * Carries a reference id and a pipe state, which stays Undefined until set.
 */
using Interfaces;

namespace WelroLia.NamedPipe.Messages
{
    public class Acknowledgement
    {
        public string ReferenceId { get; set; }

        public NamedPipeStateEnum Status { get; set; } = NamedPipeStateEnum.Undefined;
    }
}
