using System;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Solutions
{
    /// <summary>
    /// Creates an instance of BaseSolution
    /// </summary>
    public class BaseSolution : ISolution
    {
        /// <summary>
        /// Default CTOR
        /// </summary>
        public BaseSolution() 
        {
            // Init sets the defaults, and the copy constructor overwrites them only when the
            // source is non-null.
            this.Init();
        }

        /// <summary>
        /// Creates an instance of BaseSolution
        /// </summary>
        public BaseSolution(BaseSolution inComing)
        {
            this.Init();
            if (inComing != null)
            {
                this.Name = inComing.Name;
                this.Description = inComing.Description;
                this.SolutionId = inComing.SolutionId;
            }
        }

        /// <summary>
        /// Initialize the solution
        /// </summary>
        private void Init()
        {
            this.Name = string.Empty;
            this.Description = string.Empty;
            // A SolutionId of -1 marks a solution that has not been assigned an identifier.
            this.SolutionId = -1;
        }

        /// <summary>
        /// Name of the solution.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Description of the solution.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Identifier number to a solution
        /// </summary>
        public int SolutionId { get; set; }

        /// <summary>
        /// Gets the corresponding sub type
        /// </summary>
        /// <returns></returns>
        public Task<ISolution?> GetSolutionAsync()
        {
            // The base type has no sub type, so null is returned.
            return Task.FromResult<ISolution?>(null);
        }

        /// <summary>
        /// Run Solution Asynchrously.
        /// </summary>
        public Task<BaseDiagnosticResult> RunSolutionAsync()
        {
            throw new NotImplementedException();
        }
    }
}
