using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using App.Strings;
using System;

namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL.DataTypes
{
    /// <summary>
    /// Task response for video tests. It converts the video status enum to the int status expected
    /// by the base class.
    /// </summary>
    public class VideoTaskResponse : TaskResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VideoTaskResponse"/> class. 
        /// This is a constructor for creating a TaskResponse object specific to a video test.
        /// See the TaskResponse class for details on each parameter. 
        /// </summary>
        public VideoTaskResponse(
                             string name,                 
                             string description,          
                             string errorDescription,     
                             DateTime startTime,          
                             DateTime endTime,            
                             Guid testId,
                             string version,              
                             VideoStatusId VideoStatusId,
                             int resultCode,             
                             SolutionType troubleshooterType)



         : base(name,
                description,
                errorDescription,
                startTime,
                endTime,
                testId,
                version,
                Convert.ToInt32(VideoStatusId),
                resultCode,
                troubleshooterType,
                StringTable.GetText44(),//  serviceCode,
                0,//  downtime,
                StringTable.GetText44())// supportText)
        {

        }
    }
}
