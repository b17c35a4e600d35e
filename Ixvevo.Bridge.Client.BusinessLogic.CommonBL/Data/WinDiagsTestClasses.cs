namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Data
{
    /// <summary>
    /// WinDiags test id of the component a pass or fail ID is built for.
    /// </summary>
    public enum WinDiagsTestClientTypeClass
    {
        NPU = 12
    }

    /// <summary>
    /// WinDiags test type a pass or fail ID is built for.
    /// </summary>
    public enum WinDiagsTestTypeClass
    {
        Stress = 1
    }
}
