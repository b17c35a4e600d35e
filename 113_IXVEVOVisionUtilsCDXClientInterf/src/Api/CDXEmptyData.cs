using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api
{
    /// <summary>
    /// Empty data 
    /// </summary>
    public class CDXEmptyData : ICDXData
    {
    }
}
