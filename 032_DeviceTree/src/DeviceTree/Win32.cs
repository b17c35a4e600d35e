/*
 * Declares the Configuration Manager functions from cfgmgr32.dll used to connect to a machine,
 * locate the root device instance, walk child and sibling links and read registry properties. Each
 * returns a status code that callers compare with CR_SUCCESS, and handles and buffers are passed
 * as nint.
 */
using System;
using System.Runtime.InteropServices;

namespace DeviceTree
{
    public static class Win32
    {
        /// <summary>
        /// Zero is the only status the tree code treats as success; any other value ends a child
        /// walk or skips a property.
        /// </summary>
        public const int CR_SUCCESS = 0;

        //Locate devnode
        [DllImport("Cfgmgr32.dll")]
        public static extern Int32 CM_Locate_DevNode_Ex(ref nint pdevInst, int pDeviceID, uint ulFlags, nint hMachine);

        //Get DevNode child
        [DllImport("Cfgmgr32.dll")]
        public static extern int CM_Get_Child_Ex(ref nint pdnDevInst, nint dndevInst, uint ulFlags, nint hMachine);

        //Get DevNode sibling
        [DllImport("cfgmgr32.dll")]
        public static extern int CM_Get_Sibling_Ex(ref nint pdnDevInst, nint ddnDevInst, uint ulFlags, nint hMachine);

        // Connect to machine
        [DllImport("Cfgmgr32.dll")]
        public static extern int CM_Connect_Machine(string uncServerName, ref nint pMachineHandle);

        // Disconnect from machine
        [DllImport("cfgmgr32.dll")]
        public static extern int CM_Disconnect_Machine(nint hMachine);

        //Get Registry Property
        [DllImport("Cfgmgr32.dll")]
        public static extern Int32 CM_Get_DevNode_Registry_Property_Ex(nint devInst, int Prop, nint PropertyRegDataType, nint Buffer, ref UInt32 Length, uint ulFlags, nint hMachine);

    }
}
