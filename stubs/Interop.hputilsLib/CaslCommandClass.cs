// Stand-in for the vendor CASL interop library (Interop.hputilsLib, hputilsLib.CaslCommandClass):
// named firmware commands (Casl.Version, SmartAdapter.Status, Battery.Info, ...) sent to the BIOS
// through the vendor's Windows driver. No such driver is reachable here, so every command fails
// as not supported (HRESULT 0x80000003), the way the battery test reads a failed command.
using System.Runtime.InteropServices;

namespace hputilsLib
{
    public class CaslCommandClass
    {
        private const int E_NOT_SUPPORTED = unchecked((int)0x80000003);

        public void Get(string commandName, out object value)
        {
            value = null;
            throw new COMException("CASL command " + commandName + " is not supported here.", E_NOT_SUPPORTED);
        }

        public void Set(string commandName, object value)
        {
            throw new COMException("CASL command " + commandName + " is not supported here.", E_NOT_SUPPORTED);
        }

        public void Execute(string commandName, object input, out object output)
        {
            output = null;
            throw new COMException("CASL command " + commandName + " is not supported here.", E_NOT_SUPPORTED);
        }
    }
}
