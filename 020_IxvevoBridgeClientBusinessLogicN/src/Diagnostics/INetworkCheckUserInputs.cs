/*
 * Declares three asynchronous prompts that ask the user to confirm a hardware step or a system
 * change, or to enter credentials for a wireless network. Each prompt takes the text to show the
 * user.
 */
using ReturnCodeMapping;
using CDXCore.Exceptions;
using CDXCore.Interfaces;
using IXVEVO.CDX.Utils.MgrTran;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;
using IXVEVO.Vision.Utils.Logging;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public interface INetworkCheckUserInputs
    {
        public Task<bool> GetUserHardwareConfirmation(string prompt);
        public Task<bool> GetUserConfirmationforSystemChanges(string prompt);
        public Task<NetworkCreds> GetUserNetworkSSIDCredentials(string prompt);
    }
}
