/*
 * Implements IRegistry by passing each call on to the static WindowsRegistryHelper. It translates
 * between the business-layer RegistryValueTypes and the SDK's RegistryValueDataTypes in both
 * directions. Path checks and value writes catch any exception, log it through the shared
 * CDXCmnData instance and return false. The other calls let helper exceptions reach the caller.
 * The class holds no state, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Data;
using Ixvevo.Bridge.Client.SDKs.WindowsRegistrySDK;
using Ixvevo.Bridge.Client.SDKs.WindowsRegistrySDK.Enums;

namespace Placeholders
{
    internal class RegistryService : IRegistry
    {
        public RegistryService()
        {
        }

        public async Task<bool> DoesPathExistAsync(string keyPath)
        {
            try
            {
                return await WindowsRegistryHelper.CheckKeyPathExistsAsync(keyPath);
            }
            catch (Exception e)
            {
                CDXCmnData.GetInstance().LogOut.Error(3, "[DoesPathExistAsync]: " + e.ToString(), 0);
                // A failed query is reported just like a path that does not exist, so callers
                // cannot tell the two apart.
                return false;
            }
        }

        public async Task<bool> WriteRegistryKeyAsync(string keyPath)
        {
            return await WindowsRegistryHelper.WriteRegistryKeyAsync(keyPath);
        }

        public async Task<RegistryValueResult> ReadRegistryValueAsync(string keyPath, string keyValueName)
        {
            RegistryValueResult returnValue;
            // The SDK has its own class named RegistryValueResult, so the full name keeps it apart
            // from the business-layer class this method returns.
            Ixvevo.Bridge.Client.SDKs.WindowsRegistrySDK.JsonObjects.RegistryValueResult result = await WindowsRegistryHelper.ReadRegistryValueAsync(keyPath, keyValueName, false);

            // Maps each SDK type to the business type of the same name. The map is rebuilt on
            // every call.
            var typeMapping = new Dictionary<RegistryValueDataTypes, RegistryValueTypes>
            {
                { RegistryValueDataTypes.REG_SZ, RegistryValueTypes.REG_SZ },
                { RegistryValueDataTypes.REG_BINARY, RegistryValueTypes.REG_BINARY },
                { RegistryValueDataTypes.REG_EXPAND_SZ, RegistryValueTypes.REG_EXPAND_SZ },
                { RegistryValueDataTypes.REG_QWORD, RegistryValueTypes.REG_QWORD },
                { RegistryValueDataTypes.REG_DWORD, RegistryValueTypes.REG_DWORD },
                { RegistryValueDataTypes.REG_DWORD_BIG_ENDIAN, RegistryValueTypes.REG_DWORD_BIG_ENDIAN },
                { RegistryValueDataTypes.REG_LINK, RegistryValueTypes.REG_LINK }
            };

            // If the SDK type has no entry in the map, the read data is dropped. The caller gets
            // an empty result with the default DataType and a null DataValue.
            returnValue = typeMapping.TryGetValue(result.DataType, out var mappedType)
                ? new RegistryValueResult
                {
                    DataType = mappedType,
                    DataValue = result.DataValue
                }
                : new RegistryValueResult();

            return returnValue;
        }

        public async Task<bool> WriteRegistryValueAsync(string keyPath, string keyValueName, RegistryValueTypes valueType, object value)
        {

            // REG_LINK is written as REG_SZ. REG_DWORD_BIG_ENDIAN has no entry, so a value read
            // with that type cannot be written back with the same type.
            var typeMappingRegistryValue = new Dictionary<RegistryValueTypes, RegistryValueDataTypes>
            {
                { RegistryValueTypes.REG_SZ, RegistryValueDataTypes.REG_SZ },
                { RegistryValueTypes.REG_BINARY, RegistryValueDataTypes.REG_BINARY },
                { RegistryValueTypes.REG_EXPAND_SZ, RegistryValueDataTypes.REG_EXPAND_SZ },
                { RegistryValueTypes.REG_QWORD, RegistryValueDataTypes.REG_QWORD },
                { RegistryValueTypes.REG_DWORD, RegistryValueDataTypes.REG_DWORD },
                { RegistryValueTypes.REG_LINK, RegistryValueDataTypes.REG_SZ }
            };

            try
            {
                // Types with no entry in the map are rejected before the helper is called. The
                // rejection is logged and the method returns false.
                if (!typeMappingRegistryValue.TryGetValue(valueType, out var mappedValue))
                {
                    CDXCmnData.GetInstance().LogOut.Error(1, "[WriteRegistryValueAsync]: not valid datatype.", 0);
                    return false;
                }

                // The value object goes to the helper as given, with no conversion in this method.
                return await WindowsRegistryHelper.WriteRegistryValueAsync(keyPath, keyValueName, mappedValue, value);
            }
            catch (Exception e)
            {
                // Any exception from the lookup or the helper is logged with its full text and
                // returned as false.
                CDXCmnData.GetInstance().LogOut.Error(3, "[WriteRegistryValueAsync]: " + e.ToString(), 0);
                return false;
            }
        }

        public async Task<bool> DeleteRegistryKeyAsync(string keyPath, string keyValueName)
        {
            return await WindowsRegistryHelper.DeleteRegistryKeyAsync(keyPath);
        }

        public async Task<bool> DeleteRegistryValueAsync(string keyPath, string keyValueName)
        {
            return await WindowsRegistryHelper.DeleteRegistryValueAsync(keyPath, keyValueName);
        }
    }
}
