/*
 * Keyboard interaction: a cancellable prompt that yields a string, and a confirmation that yields
 * a bool and takes no token.
 */
using System.Threading;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces
{
    public interface IKeyboardInteractive {
        Task<string> GetUserInputAsync(string prompt, CancellationToken cancellationToken);
        Task<bool> GetConfirmation();
    }
}
