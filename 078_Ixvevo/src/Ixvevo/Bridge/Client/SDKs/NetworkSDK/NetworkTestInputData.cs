/*
 * Wraps a single CoreData value as the input shape for a network test.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct NetworkTestInputData
    {
        public CoreData CoreData;
    }
}
