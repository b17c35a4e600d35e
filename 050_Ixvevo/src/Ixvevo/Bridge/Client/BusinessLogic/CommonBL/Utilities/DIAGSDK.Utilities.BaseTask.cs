/*
 * Base for ICDXTask implementations: name and description default to empty and the version to a
 * default Version. ExecuteAsync ignores cancellation and progress and returns an already completed
 * response with -1, NoIssuesDetected and the current UTC time as both timestamps.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
    /// <summary>
    /// BaseTask class
    /// </summary>
    public abstract class BaseTask : ICDXTask
    {
        public virtual string Name
        {
            get { return string.Empty; }
        }

        public virtual string Description => string.Empty;

        public virtual Version Version => new Version();

        protected BaseTask()
        {
        }

        public Task<TaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress)
        {
            return Task.FromResult(
                new TaskResponse(this, -1, StatusId.NoIssuesDetected, DateTime.UtcNow, DateTime.UtcNow));
        }
    }
}
