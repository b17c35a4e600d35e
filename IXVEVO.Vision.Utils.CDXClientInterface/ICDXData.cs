namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces
{
    /// <summary>
    /// Result data of a CDX diagnostic (the data part of an execution data context).
    /// </summary>
    public interface ICDXData
    {
    }
}
