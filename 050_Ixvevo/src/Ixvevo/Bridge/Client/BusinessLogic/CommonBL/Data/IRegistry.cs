/*
 * Asynchronous contract for Windows registry access: write a value, read one, write a key path,
 * check that a path exists, and delete a key or a value. Reads return a RegistryValueResult, while
 * every other call returns a bool.
 */
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Data
{
    public interface IRegistry
    {
        Task<bool> WriteRegistryValueAsync(string keyPath, string keyValueName, RegistryValueTypes valueType, object value);

        Task<RegistryValueResult> ReadRegistryValueAsync(string keyPath, string keyValueName);

        Task<bool> WriteRegistryKeyAsync(string keyPath);

        Task<bool> DoesPathExistAsync(string keyPath);

        Task<bool> DeleteRegistryKeyAsync(string keyPath, string keyValueName);

        Task<bool> DeleteRegistryValueAsync(string keyPath, string keyValueName);
    }
}
