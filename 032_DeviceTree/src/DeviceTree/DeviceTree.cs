using System;

namespace DeviceTree
{
    public class DeviceTree
    {
        /// <summary>
        /// Returns null if the machine cannot be connected. The handle stays connected while the
        /// caller uses the tree, since lazy children still hold it.
        /// </summary>
        static public DeviceNode GetRoot()
        {
            nint machineHandle = nint.Zero
               , devInst = nint.Zero;
            if (Win32.CM_Connect_Machine(null, ref machineHandle) != Win32.CR_SUCCESS)
            {
                return null;
            }

            try
            {
                // A device ID of 0 asks for the root devnode; the return code is not checked.
                Win32.CM_Locate_DevNode_Ex(ref devInst, 0, 0, machineHandle);
                return new DeviceNode(devInst, null, machineHandle);
            }
            catch
            {
                Win32.CM_Disconnect_Machine(machineHandle);
                throw;
            }
        }      
    }
}
