// Missing contract of the 036 CDX tools: runs one CDX diagnostic (CDXUtilities) or replays a saved
// answer (FakeCDXUtilities) and returns its response (050 TaskResponse), null when there is none.
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;

namespace ToolFrameworkPackage
{
    public interface ICDXUtilities
    {
        Task<TaskResponse> Execute();
    }
}
