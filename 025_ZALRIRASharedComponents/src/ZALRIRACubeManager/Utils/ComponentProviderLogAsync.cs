/*
 * Appends readable records of replaced field values to one shared log file under the machine-wide
 * application data folder. Each method builds a whole record in memory, clears the file's
 * read-only flag if it is set, appends the text as UTF-8, and then marks the file read-only again.
 * The single-change method writes one block per call. The batch method writes one header with an
 * entry count, then a block for each section and instance pair. Field keys are filtered by an
 * instance prefix, and any exception is swallowed so logging never stops the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Threading.Tasks;

using System.Text;
namespace ZALRIRACubeManager.Utils;

/// <summary>
/// Componentprovider置換ログのファイル出力（非同期版）
/// </summary>
internal static class ComponentProviderLogAsync
{
    /// <summary>
    /// CommonApplicationData is per machine, not per user, so every account on the machine appends
    /// to the same file.
    /// </summary>
    private static readonly string LogDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZALRIRA", "ZALRIRACubeManager");
    private static readonly string LogFilePath = Path.Combine(LogDirectory, "ProviderLog.log");

    /// <summary>
    /// フィールド変更前後の値をログファイルに非同期で書き込み
    /// </summary>
    /// <param name="section">セクション名（例: GridZones, AxleCapacityOutputs）</param>
    /// <param name="instanceIndex">インスタンス番号</param>
    /// <param name="changedFields">変更されたフィールドの辞書（フィールド名 -> 変更前の値）</param>
    public static async Task WriteFieldChangesLogAsync(string section, int instanceIndex, Dictionary<string, string> changedFields)
    {
        try
        {
            // CreateDirectory does nothing when the folder already exists, so calling it on every
            // write is harmless and lets the first write succeed.
            Directory.CreateDirectory(LogDirectory);

            // 読み取り専用属性がついている場合は一時的に解除
            if (File.Exists(LogFilePath))
            {
                // The file is left read-only after each write, and appending to a read-only file
                // fails, so the flag has to be cleared first.
                FileAttributes attributes = File.GetAttributes(LogFilePath);
                if ((attributes & FileAttributes.ReadOnly) != 0)
                {
                    // Masking with the complement removes only ReadOnly and keeps any other
                    // attributes.
                    File.SetAttributes(LogFilePath, attributes & ~FileAttributes.ReadOnly);
                }
            }

            // The record is assembled fully before the file is touched, so it goes out in a single
            // append.
            StringBuilder logBuilder = new StringBuilder();
            logBuilder.AppendLine("================================================================");
            logBuilder.AppendLine($"  Hyper-Box Cube Manager 起動 - {DateTime.Now:yyyy-MM-dd HH:mm:ss} (Local) / {DateTime.UtcNow:yyyy-MM-dd HH:mm:ss} (UTC)");
            logBuilder.AppendLine($"  セクション: {section}");
            logBuilder.AppendLine($"  インスタンス: {instanceIndex}");
            logBuilder.AppendLine($"  ユーザー: {Environment.UserDomainName}\\{Environment.UserName}");
            logBuilder.AppendLine($"  マシン: {Environment.MachineName}");
            logBuilder.AppendLine("────────────────────────────────────────────────────────────────");

            // For instanceIndex 3 the prefix is "3].", so the key "3].Name" is logged under the
            // label "Name" and the key "4].Name" is skipped.
            string prefix = $"{instanceIndex}].";
            bool hasChanges = false;

            if (changedFields != null)
            {
                foreach (var (fieldName, oldValue) in changedFields)
                {
                    // The match is ordinal and case-insensitive, so only the bracket and index
                    // characters have to match exactly.
                    if (fieldName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                    {
                        string label = fieldName.Substring(prefix.Length);
                        logBuilder.AppendLine($"{label}");
                        // A null, empty or whitespace-only old value is printed as "(empty)".
                        logBuilder.AppendLine($"  BEFORE :{(string.IsNullOrWhiteSpace(oldValue) ? "(empty)" : oldValue)}");
                        logBuilder.AppendLine("  指定された値にて置き換えます。");
                        hasChanges = true;
                    }
                }
            }

            // When no key carries this instance's prefix, the block gets the advisory note instead
            // of any field lines.
            if (!hasChanges)
            {
                logBuilder.AppendLine("  ※ この項目はCubeのバージョンが変わる都度変更されるため、警告ログを使用したくない人は置換対象に含めないことをおすすめします。");
            }

            logBuilder.AppendLine("================================================================");
            logBuilder.AppendLine();

            // The text is appended to the existing file, which is created if it is missing, so
            // earlier runs stay in the log.
            await File.AppendAllTextAsync(LogFilePath, logBuilder.ToString(), Encoding.UTF8);

            // 読み取り専用属性を付与
            File.SetAttributes(LogFilePath, File.GetAttributes(LogFilePath) | FileAttributes.ReadOnly);
        }
        catch (Exception)
        {
            // ログ出力失敗は無視
        }
    }

    /// <summary>
    /// 全変更のログを1ファイルにまとめて非同期で書き込み
    /// </summary>
    public static async Task WriteAllFieldChangesLogAsync(
        List<(string section, int instanceIndex, Dictionary<string, string> changedFields)> allChanges)
    {
        // An empty list returns before the folder or file is touched, so no header-only record is
        // ever written.
        if (allChanges.Count == 0)
            return;

        try
        {
            Directory.CreateDirectory(LogDirectory);

            if (File.Exists(LogFilePath))
            {
                FileAttributes attributes = File.GetAttributes(LogFilePath);
                if ((attributes & FileAttributes.ReadOnly) != 0)
                    File.SetAttributes(LogFilePath, attributes & ~FileAttributes.ReadOnly);
            }

            StringBuilder logBuilder = new StringBuilder();
            logBuilder.AppendLine("================================================================");
            logBuilder.AppendLine($"  Hyper-Box Cube Manager 起動 - {DateTime.Now:yyyy-MM-dd HH:mm:ss} (Local) / {DateTime.UtcNow:yyyy-MM-dd HH:mm:ss} (UTC)");
            logBuilder.AppendLine($"  ユーザー: {Environment.UserDomainName}\\{Environment.UserName}");
            logBuilder.AppendLine($"  マシン: {Environment.MachineName}");
            // This counts section and instance entries, not individual fields.
            logBuilder.AppendLine($"  変更件数: {allChanges.Count} 件");
            logBuilder.AppendLine("────────────────────────────────────────────────────────────────");

            // Each entry gets its own block, closed by a thin rule so entries stay apart under the
            // shared header.
            foreach (var (section, instanceIndex, changedFields) in allChanges)
            {
                logBuilder.AppendLine($"  セクション: {section}");
                logBuilder.AppendLine($"  インスタンス: {instanceIndex}");

                // Prefix filtering works as in the single-change method, but each entry uses its
                // own instanceIndex.
                string prefix = $"{instanceIndex}].";
                bool hasFieldChange = false;

                if (changedFields != null)
                {
                    foreach (var (fieldName, oldValue) in changedFields)
                    {
                        if (fieldName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                        {
                            string label = fieldName.Substring(prefix.Length);
                            logBuilder.AppendLine($"{label}");
                            logBuilder.AppendLine($"  BEFORE :{(string.IsNullOrWhiteSpace(oldValue) ? "(empty)" : oldValue)}");
                            logBuilder.AppendLine("  指定された値にて置き換えます。");
                            hasFieldChange = true;
                        }
                    }
                }

                if (!hasFieldChange)
                {
                    logBuilder.AppendLine("  ※ この項目はCubeのバージョンが変わる都度変更されるため、警告ログを使用したくない人は置換対象に含めないことをおすすめします。");
                }

                logBuilder.AppendLine("────────────────────────────────────────────────────────────────");
            }

            logBuilder.AppendLine("================================================================");
            logBuilder.AppendLine();

            await File.AppendAllTextAsync(LogFilePath, logBuilder.ToString(), Encoding.UTF8);
            // The read-only flag is restored after the batch append, the same as after a single
            // write.
            File.SetAttributes(LogFilePath, File.GetAttributes(LogFilePath) | FileAttributes.ReadOnly);
        }
        catch (Exception)
        {
            // ログ出力失敗は無視
        }
    }
}
