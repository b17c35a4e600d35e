using System.Collections.Generic;
using System.Runtime.Versioning;
using System.Threading.Tasks;
using IXVEVO.CDX.Utils;
using System;
using App.Resources;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Data
{
    /// <summary>
    /// A class that implements IRegistry to interact with the windows registry.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class DotNetRegistry : IRegistry
    {
        /// <summary>
        /// The open key is stored in a field and shared by the methods, so concurrent calls on one
        /// instance overwrite each other's key.
        /// </summary>
        private Microsoft.Win32.RegistryKey _registry;


        /// <summary>
        /// Constructor of the .Net Registry class
        /// </summary>
        public DotNetRegistry() { }

        /// <summary>
        /// Deletes a Registry Value.
        /// </summary>
        /// <param name="keyPath">Path to the target Registry location.</param>
        /// <param name="keyValueName"></param>
        /// <returns>Result object indicating success status and/or message.</returns>
        public Task<bool> DeleteRegistryKeyAsync(string keyPath, string keyValueName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Deletes a Registry Value.
        /// </summary>
        /// <param name="keyPath">Path to the target Registry location.</param>
        /// <param name="keyValueName"></param>
        /// <returns>Result object indicating success status and/or message.</returns>
        public Task<bool> DeleteRegistryValueAsync(string keyPath, string keyValueName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Confirms if a path is valid
        /// </summary>
        /// <param name="keyPath">Path to the target Registry location.</param>
        /// <returns>Result object indicating success status and/or message.</returns>
        public Task<bool> DoesPathExistAsync(string keyPath)
        {
            // Only paths containing this marker are opened under CurrentUser; other paths are
            // opened under LocalMachine when they carry its marker, and otherwise report false.
            if (keyPath.Contains(StringTable.LocalText609()))
            {
                // The using statement disposes the key but leaves the field pointing at it.
                using (_registry = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(GetPath(keyPath)))
                {
                    return Task.FromResult(_registry != null);
                }
            }
            else
            {
                using (_registry = keyPath.Contains(StringTable.LocalText611()) ? Microsoft.Win32.Registry.LocalMachine.OpenSubKey(GetPath(keyPath)) : null)
                {
                    return Task.FromResult(_registry != null);
                }
            }
        }

        /// <summary>
        /// Reads a registry key path
        /// </summary>
        /// <param name="keyPath">Path to the target Registry location.</param>
        /// <returns>Registry Query and its path</returns>
        public Task<RegistryValueResult> ReadRegistryValueAsync(string keyPath, string keyValueName)
        {
            CDXCmnData.GetInstance().LogOut.Normal(1, StringTable.LocalText610() + keyPath);

            // GetPath drops everything up to and including the first separator: "ROOT\a\b" becomes
            // "a\b".
            string? modifiedPath = GetPath(keyPath);

            if (keyPath.Contains(StringTable.LocalText609()))
            {
                // Other roots are opened under LocalMachine when they carry its marker; otherwise
                // _registry is null here.
                _registry = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(modifiedPath, true);
            }
            else
            {
                _registry = keyPath.Contains(StringTable.LocalText611()) ? Microsoft.Win32.Registry.LocalMachine.OpenSubKey(modifiedPath) : null;
            }

            var defaultValue = _registry?.GetValue(keyValueName);
            if (defaultValue == null)
            {
                return Task.FromResult(new RegistryValueResult());
            }
            // GetValueKind throws when the value name does not exist, whereas GetValue returns
            // null.
            var type = _registry.GetValueKind(keyValueName);

            var result = new Dictionary<Microsoft.Win32.RegistryValueKind, RegistryValueTypes>
                {
                    {Microsoft.Win32.RegistryValueKind.None, RegistryValueTypes.REG_LINK},
                    {Microsoft.Win32.RegistryValueKind.Binary, RegistryValueTypes.REG_BINARY},
                    {Microsoft.Win32.RegistryValueKind.String, RegistryValueTypes.REG_SZ},
                    {Microsoft.Win32.RegistryValueKind.ExpandString, RegistryValueTypes.REG_EXPAND_SZ},
                    {Microsoft.Win32.RegistryValueKind.QWord, RegistryValueTypes.REG_QWORD},
                    {Microsoft.Win32.RegistryValueKind.DWord, RegistryValueTypes.REG_DWORD},
                    {Microsoft.Win32.RegistryValueKind.MultiString, RegistryValueTypes.REG_MULTI_SZ},
                    {Microsoft.Win32.RegistryValueKind.Unknown, RegistryValueTypes.REG_DWORD_BIG_ENDIAN}
                };

            if (result.TryGetValue(type, out RegistryValueTypes value))
            {
                return Task.FromResult(new RegistryValueResult { DataType = value, DataValue = defaultValue });
            }
            else
            {
                // Any kind not in the table is reported as binary.
                return Task.FromResult(new RegistryValueResult { DataType = RegistryValueTypes.REG_BINARY, DataValue = defaultValue });
            }
        }

        /// <summary>
        /// Writes a Registry Key.
        /// </summary>
        /// <param name="keyPath">Path to the target Registry location.</param>
        /// <returns>Result object indicating success status and/or message.</returns>
        public Task<bool> WriteRegistryKeyAsync(string keyPath)
        {
            // The key name is everything after the first separator; with no separator IndexOf
            // returns -1, and the whole path is used.
            string keyName = keyPath.Substring(keyPath.IndexOf(StringTable.LocalText299()) + 1, keyPath.Length - keyPath.IndexOf(StringTable.LocalText299()) - 1);


            if (keyPath.Contains(StringTable.LocalText609()))
            {
                _registry = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyName, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);

            }
            else if (keyPath.Contains(StringTable.LocalText611()))
            {
                // Creating keys under LocalMachine normally needs elevated rights; the resulting
                // exception is not caught here.
                _registry = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyName, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
            }
            else
            {
                CDXCmnData.GetInstance().LogOut.Error(2, StringTable.LocalText612());
                return Task.FromResult(false);
            }

            return Task.FromResult(_registry != null);
        }

        /// <summary>
        /// Writes a Registry key & value.
        /// </summary>
        /// <param name="keyPath">Path to the target Registry location.</param>
        /// <param name="keyValueName">Name of value to be written.</param>
        /// <param name="valueType">Type of value to be written.</param>
        /// <param name="value">Value to be written.</param>
        /// <returns>Result object indicating success status and/or message.</returns>
        public Task<bool> WriteRegistryValueAsync(string keyPath, string keyValueName, RegistryValueTypes valueType, object? value)
        {
            // The path is stripped with GetPath and opened under CurrentUser, like the read
            // methods; a null key makes SetValue throw.
            _registry = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(GetPath(keyPath), true);

            var result = new Dictionary<RegistryValueTypes, Microsoft.Win32.RegistryValueKind>
            {
                {RegistryValueTypes.REG_LINK, Microsoft.Win32.RegistryValueKind.None},
                {RegistryValueTypes.REG_BINARY, Microsoft.Win32.RegistryValueKind.Binary},
                {RegistryValueTypes.REG_SZ, Microsoft.Win32.RegistryValueKind.String},
                {RegistryValueTypes.REG_EXPAND_SZ, Microsoft.Win32.RegistryValueKind.ExpandString},
                {RegistryValueTypes.REG_QWORD, Microsoft.Win32.RegistryValueKind.QWord},
                {RegistryValueTypes.REG_DWORD, Microsoft.Win32.RegistryValueKind.DWord},
                {RegistryValueTypes.REG_DWORD_BIG_ENDIAN, Microsoft.Win32.RegistryValueKind.Unknown}
                };

            if (result.TryGetValue(valueType, out Microsoft.Win32.RegistryValueKind valueKind))
            {
                // Null is passed on unchecked, and SetValue throws if value is null or does not
                // match the kind.
                _registry.SetValue(keyValueName, value!, valueKind);
            }
            else
            {
                CDXCmnData.GetInstance().LogOut.Error(1, StringTable.LocalText613());
                return Task.FromResult(false);
            }
            return Task.FromResult(true);
        }

        private string GetPath(string path)
        {
            return path.Substring(path.IndexOf(StringTable.LocalText299()) + 1, path.Length - path.IndexOf(StringTable.LocalText299()) - 1);
        }
    }
}
