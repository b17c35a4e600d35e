/*
 * Shared base for CDX diagnostics: a prerequisite check keyed on the concrete diagnostic type, and
 * two helpers that write CDX responses as JSON to the common log.
 */
using System.Collections.Generic;
 using System.Linq;
 using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
 using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
 using Newtonsoft.Json;
 using CDXCore;
 using CDXCore.Interfaces;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    public abstract class CDXBaseDiagnostic
    {
        public virtual bool AreCDXPrerequisitesMet()
        {
            // GetType returns the runtime subclass, so each derived diagnostic is checked under
            // its own type.
            return PrerequisiteChecker.IsAvailable(GetType());
        }

        protected virtual void LogCDXResponse(IList<BaseDiagnosticResult> result)
        {
            if (result != null && result.Any())
            {
                // Only the first result is serialized; a null or empty list logs nothing.
                var baseDiagnosticResult = result.First();
                CDXCmnData.GetInstance().LogOut.Normal(0, "CDX Response: " + JsonConvert.SerializeObject(baseDiagnosticResult?.DiagnosticResponse) + ", " + "CDX Response Class: " + JsonConvert.SerializeObject(baseDiagnosticResult?.EventClass));
            }
        }

        protected virtual void LogCDXResponse(IDiagnosis result)
        {
            if (result is not null)
            {
                CDXCmnData.GetInstance().LogOut.Normal(0, "CDX Response: " + JsonConvert.SerializeObject(result.TaskResponses));
            }
        }
    }
}
