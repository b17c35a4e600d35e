/*
 * Runs one diagnostic test through a diagnostic package and returns its single TaskResponse, or
 * null unless the run gives exactly one usable result.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using ToolFrameworkPackage;
using Microsoft.JSInterop;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;

namespace ToolFrameworkPackage
{
    public class CDXUtilities<Package,DiagnosticTest> :ICDXUtilities where Package : BaseDiagnosticPackage,new() where DiagnosticTest:BaseDiagnostic,new()
    {
        private Package diagnosticPackage = new Package();
        private DiagnosticTest diagnosticTest = new DiagnosticTest();

        public async Task<TaskResponse> Execute()
        {
            // New package and test objects are built on every call, so nothing from a previous run
            // is reused.
            diagnosticPackage = new Package();            
             diagnosticTest= new DiagnosticTest();
            var response= await diagnosticPackage.RunDiagnosticAsync(diagnosticTest);
            // A null list, an empty list or a list with two or more entries all yield null.
            if(response == null || response.Count !=1)
            {
                return null;
            }
         TaskResponse data=   response.First().DiagnosticResponse;
            if(data == null)
            {
                return null;
            }
            return data;
        }
    }
}
