using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using IXVEVO.Vision.Models.CDX;

namespace Placeholders
{
    /// <summary>
    /// Instantiates Empty "CDXDataContract" 
    /// </summary>
    internal class TaskContractFactory
    {
        /// <summary>
        /// A utility method that returns an initialized CDXDataContract with Name set
        /// </summary>
        /// <param name="componentTask">The component task to report diagnosed status for. If the task is null, this method throws an exception</param>
        /// <returns>A populated CDXDataContract with Name set</returns>
        public CDXDataContract CreateTaskContract(BaseTask componentTask)
        {
            return new CDXDataContract()
            {
                CoreData = new CoreData()
                {
                    TaskName = componentTask.Name,
                }
            };
        }
    }
}
