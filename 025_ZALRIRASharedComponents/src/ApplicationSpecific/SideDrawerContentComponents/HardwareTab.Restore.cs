/*
 * Copies single entries of a named section from the staging profile JSON into the installed
 * profile JSON, then rewrites the installed file and refreshes the component. ReloadInstanceAsync
 * drives the flow: it restores through RestoreNewInstanceFromDatabaseAsync, notifies
 * SystemProfileChangeNotifier, reloads the data and then reopens the sections that were open. The
 * two restore methods share _savingInstances as a per-instance lock keyed by section and index.
 * They use InstanceIdentityKey to match entries across the two files by an identity property
 * rather than by position. Every entry point returns at once when IsReadOnly is set.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using pa;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents
{
    public partial class HardwareTab : ComponentBase
    {
        /// <summary>
        /// Restores a newly added instance, announces the change and reloads, keeping the set of
        /// open sections. It only checks the lock, since the restore call takes and releases it.
        /// Any exception is swallowed, and a final re-render runs either way.
        /// </summary>
        private async Task ReloadInstanceAsync(string section, int instanceIndex)
        {
            if (IsReadOnly) return;
            var lockKey = $"{section}{yy.Iu()}{instanceIndex}";
            if (_savingInstances.Contains(lockKey)) return;
            // Re-renders before the file work starts, so the UI reflects the pending operation.
            await InvokeAsync(StateHasChanged);
            try
            {
                await RestoreNewInstanceFromDatabaseAsync(section, instanceIndex);
                await SystemProfileChangeNotifier.NotifyAsync([(section, instanceIndex, null)]);

                // The copy is case-insensitive and taken before the reload. Each key that was open
                // before is added back afterwards, so sections open before the reload stay open,
                // and any opened by the reload remain too.
                var coveredSections = new HashSet<string>(_openSections, StringComparer.OrdinalIgnoreCase);
                await LoadDataAsync();

                foreach (var openKey in coveredSections)
                    _openSections.Add(openKey);
            }
            catch (Exception) { }
            finally
            {
                await InvokeAsync(StateHasChanged);
            }
        }

        /// <summary>
        /// Overwrites the installed entry at instanceIndex with its staging counterpart. Both files
        /// must exist and parse, and the staging section must be non-empty. The index must also
        /// fall inside the installed section, or nothing is written.
        /// </summary>
        private async Task RestoreInstanceFromDatabaseAsync(string section, int instanceIndex)
        {
            if (IsReadOnly) return;
            var lockKey = $"{section}{yy.Iu()}{instanceIndex}";
            if (_savingInstances.Contains(lockKey)) return;
            _savingInstances.Add(lockKey);
            try
            {
                var dbPath = GetStagingProfilePath();
                var cachePath = GetInstalledProfilePath();
                if (!File.Exists(dbPath) || !File.Exists(cachePath)) return;
                // Both files are opened with FileShare.ReadWrite, so reading succeeds while
                // another handle has them open for writing.
                JsonNode dbRoot;
                await using (var dbStream = new FileStream(dbPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    dbRoot = await JsonNode.ParseAsync(dbStream);
                if (dbRoot == null) return;
                JsonNode cacheRoot;
                await using (var cacheStream = new FileStream(cachePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    cacheRoot = await JsonNode.ParseAsync(cacheStream);
                if (cacheRoot == null) return;

                var dbArr = GetSectionArray(dbRoot, section);
                if (dbArr == null || dbArr.Count == 0)
                    return;
                var cacheArr = GetSectionArray(cacheRoot, section);
                if (cacheArr == null || instanceIndex >= cacheArr.Count)
                    return;

                // The default is positional matching. If the section has an identity key and the
                // installed entry has a non-blank id, the first staging entry with the same id
                // (ignoring case) wins. For example, installed[2] with id "X" and staging ids
                // ["X","Y"] gives dbIndex 0.
                var dbIndex = instanceIndex;
                if (InstanceIdentityKey.TryGetValue(section, out var idKey))
                {
                    var id = cacheArr[instanceIndex]?[idKey]?.ToString() ?? yy.EH();
                    if (!string.IsNullOrWhiteSpace(id))
                    {
                        for (int i = 0; i < dbArr.Count; i++)
                        {
                            if (string.Equals(dbArr[i]?[idKey]?.ToString() ?? yy.EH(), id, StringComparison.OrdinalIgnoreCase))
                            { dbIndex = i; break; }
                        }
                    }
                }
                // When there is no id match, dbIndex stays equal to instanceIndex, which may be
                // beyond the staging array.
                if (dbIndex >= dbArr.Count) return;

                cacheRoot[yy.Fd()] ??= new JsonObject();
                // A deep copy made by serialising and reparsing. A JsonNode can have only one
                // parent, so inserting the staging node itself into the installed array would
                // throw.
                var newItem = JsonNode.Parse(dbArr[dbIndex].ToJsonString());

                // Finds the installed slot by the staging entry's id. It falls back to
                // instanceIndex when the id is blank or not found.
                if (InstanceIdentityKey.TryGetValue(section, out var cacheIdKey))
                {
                    var id = dbArr[dbIndex]?[cacheIdKey]?.ToString() ?? yy.EH();
                    var replaceIndex = -1;
                    if (!string.IsNullOrWhiteSpace(id))
                    {
                        for (int i = 0; i < cacheArr.Count; i++)
                        {
                            if (string.Equals(cacheArr[i]?[cacheIdKey]?.ToString() ?? yy.EH(), id, StringComparison.OrdinalIgnoreCase))
                            { replaceIndex = i; break; }
                        }
                    }
                    if (replaceIndex >= 0)
                    {
                        // Removing and inserting at the same index replaces the entry in place,
                        // keeping its neighbours' positions. For example, [A,B,C] with B matched
                        // becomes [A,B',C].
                        cacheArr.RemoveAt(replaceIndex);
                        cacheArr.Insert(replaceIndex, newItem);
                    }
                    else if (instanceIndex < cacheArr.Count)
                    {
                        cacheArr.RemoveAt(instanceIndex);
                        cacheArr.Insert(instanceIndex, newItem);
                    }
                    else cacheArr.Add(newItem);
                }
                else
                {
                    if (instanceIndex < cacheArr.Count)
                    {
                        cacheArr.RemoveAt(instanceIndex);
                        cacheArr.Insert(instanceIndex, newItem);
                    }
                    else
                    {
                        while (cacheArr.Count < instanceIndex) cacheArr.Add(null);
                        cacheArr.Add(newItem);
                    }
                }

                var jsonConfig = new JsonSerializerOptions
                {
                    WriteIndented = true,
                    Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
                };
                var newContent = cacheRoot.ToJsonString(jsonConfig);
                if (File.Exists(cachePath))
                {
                    // Clears a read-only attribute first so that WriteAllTextAsync does not fail
                    // with an access error. Other attributes are kept.
                    var existingAttributes = File.GetAttributes(cachePath);
                    if ((existingAttributes & FileAttributes.ReadOnly) != 0)
                        File.SetAttributes(cachePath, existingAttributes & ~FileAttributes.ReadOnly);
                }
                await File.WriteAllTextAsync(cachePath, newContent);
            }
            catch (Exception) { }
            finally
            {
                // The lock is released in finally, so early returns and swallowed exceptions also
                // free it.
                _savingInstances.Remove(lockKey);
            }
        }

        /// <summary>
        /// Writes a staging entry into the installed file for an instance the form added. The
        /// staging position comes from _newInstanceSourceIndex. Without an entry there, the method
        /// returns before taking the lock.
        /// </summary>
        private async Task RestoreNewInstanceFromDatabaseAsync(string section, int instanceIndex)
        {
            if (IsReadOnly) return;
            var lockKey = $"{section}{yy.Iu()}{instanceIndex}";
            if (_savingInstances.Contains(lockKey)) return;
            var formKey = $"{section}{yy.Iu()}{instanceIndex}";
            if (!_newInstanceSourceIndex.TryGetValue(formKey, out var sourceIndex)) return;
            _savingInstances.Add(lockKey);
            try
            {
                var dbPath = GetStagingProfilePath();
                var cachePath = GetInstalledProfilePath();
                if (!File.Exists(dbPath) || !File.Exists(cachePath)) return;
                JsonNode dbRoot;
                await using (var dbStream = new FileStream(dbPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    dbRoot = await JsonNode.ParseAsync(dbStream);
                if (dbRoot == null) return;
                JsonNode cacheRoot;
                await using (var cacheStream = new FileStream(cachePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    cacheRoot = await JsonNode.ParseAsync(cacheStream);
                if (cacheRoot == null) return;

                var dbArr = GetSectionArray(dbRoot, section);
                // Only the staging array's bounds are checked here. The installed section may be
                // missing and is created below.
                if (dbArr == null || sourceIndex >= dbArr.Count)
                    return;

                cacheRoot[yy.Fd()] ??= new JsonObject();
                var newItem = JsonNode.Parse(dbArr[sourceIndex].ToJsonString());

                var cacheArr = GetSectionArray(cacheRoot, section);
                if (cacheArr == null)
                {
                    // When the installed file has no such section, a one-element array holding the
                    // copy is created and attached through SetSectionArray.
                    cacheArr = new JsonArray { newItem };
                    SetSectionArray(cacheRoot, section, cacheArr);
                }
                else
                {
                    // The set collects the ids present in the staging section. The first installed
                    // entry with a non-blank id absent from that set is replaced. For example,
                    // staging ids {A,B} and installed [A,N,B] replace N at index 1. If no entry
                    // qualifies, or the section has no identity key, the copy is appended.
                    var insertIndex = -1;
                    if (InstanceIdentityKey.TryGetValue(section, out var idKey))
                    {
                        var cacheIds = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                        for (int i = 0; i < (dbArr?.Count ?? 0); i++)
                        {
                            var v = dbArr[i]?[idKey]?.ToString() ?? yy.EH();
                            if (!string.IsNullOrWhiteSpace(v)) cacheIds.Add(v);
                        }
                        for (int i = 0; i < cacheArr.Count; i++)
                        {
                            var v = cacheArr[i]?[idKey]?.ToString() ?? yy.EH();
                            if (!string.IsNullOrWhiteSpace(v) && !cacheIds.Contains(v))
                            { insertIndex = i; break; }
                        }
                    }
                    if (insertIndex >= 0) { cacheArr.RemoveAt(insertIndex); cacheArr.Insert(insertIndex, newItem); }
                    else cacheArr.Add(newItem);
                }

                var jsonConfig = new JsonSerializerOptions
                {
                    WriteIndented = true,
                    Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
                };
                var newContent = cacheRoot.ToJsonString(jsonConfig);
                if (File.Exists(cachePath))
                {
                    var existingAttributes = File.GetAttributes(cachePath);
                    if ((existingAttributes & FileAttributes.ReadOnly) != 0)
                        File.SetAttributes(cachePath, existingAttributes & ~FileAttributes.ReadOnly);
                }
                // The whole installed document is rewritten, not just the changed section.
                await File.WriteAllTextAsync(cachePath, newContent);
            }
            catch (Exception) { }
            finally
            {
                _savingInstances.Remove(lockKey);
            }
        }
    }
}
