/*
 * Holds a username and password pair, fixed at construction in read-only fields.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class NetworkCreds
    {
        private readonly string _username;
        private readonly string _password;

        public NetworkCreds(string username, string password)
        {
            _username = username;
            _password = password;
        }
    }
}
