/*
 * Declares a parameterless call that builds a CDXDataContract.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces
{
    using IXVEVO.Vision.Models.CDX;

    public interface ICDXDataContractBuilder
    {
        CDXDataContract GetDataContract();
    }
}
