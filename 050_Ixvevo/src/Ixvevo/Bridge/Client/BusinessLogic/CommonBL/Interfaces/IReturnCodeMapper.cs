/*
 * Implementers build a ReturnCode from their own state, since no arguments are passed.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces
{
    public interface IReturnCodeMapper
    {
        ReturnCode MapReturnCode();
    }
}
