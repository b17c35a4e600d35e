/*
 * Runs a keyboard check. It awaits a confirmation from the interactive input and, only when that
 * is refused, asks for user input with a fixed prompt; both branches return a default-constructed
 * TaskResponse.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using App.Resources;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces
{
    public class ICDXKeyboardTest : ICDXTask<IKeyboardInteractive,
                    Task<TaskResponse>>
    {
        public async Task<TaskResponse> ExecuteAsync(
            CancellationToken cancellationToken,
                    IProgress<int> progress,
                    IKeyboardInteractive inputArgs)
        {
            if (await inputArgs.GetConfirmation().ConfigureAwait(false))
            {
                return new();
            }
            else
            {
                // The token reaches only this prompt, not the confirmation call, and the text the
                // user enters is not kept.
                await inputArgs.GetUserInputAsync(StringTable.LocalText603(), cancellationToken).ConfigureAwait(false);
            }

            return new();
        }
    }
}
