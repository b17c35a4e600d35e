namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces
{
    /// <summary>
    /// Interface used to hold data and metadata (message) from the UI
    /// </summary>
    public interface ICDXUIContext {
        /// <summary>
        /// Members are lower case, unlike the rest of these contracts; implementers must match them
        /// exactly.
        /// </summary>
        object data { get; }
        string message { get; }
    }
    
}
