/*
 * Stands in for a diagnostic source by loading the response from a JSON file named after the
 * response type, such as Sample.json for a type called Sample, resolved against the working
 * directory.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Newtonsoft.Json;

namespace ToolFrameworkPackage
{
    public class FakeCDXUtilities<DiagnosticResponse> : ICDXUtilities where DiagnosticResponse : TaskResponse
    {
        public bool IsFaked { 
            get {
                // True only when the file reads and deserializes to a non-null object; any
                // exception gives false.
                try
                {
                    return JsonConvert.DeserializeObject<DiagnosticResponse>(File.ReadAllText(typeof(DiagnosticResponse).Name + ".json")) != null;
                }catch(Exception ex)
                {
                    return false;
                }
            } 
        }    
        public async Task<TaskResponse> Execute()
        {
            // A missing file or bad JSON is swallowed and yields null, the same result
            // CDXUtilities gives when there is no usable response.
            try
            {
                return JsonConvert.DeserializeObject<DiagnosticResponse>(await File.ReadAllTextAsync(typeof(DiagnosticResponse).Name + ".json"));
            }catch (Exception ex) { 
            }
            return null;
        }
    }
}
