/*
 * Models driver records parsed from PowerShell output and exposes update actions. UpdateService
 * runs scripts held in Resources through ProcessPowerShellTools and turns each returned row into a
 * DriverInformation. It also starts a named program and checks whether a process is running by
 * name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Interfaces;
using SureCheckApi.Internal;
using ToolFrameworkPackage;

namespace SureCheckApi;

using Resources = SureCheckApi.Internal.Resources;

public class DriverInformation
{
	public string Title;
	public string Description;
	public string DriverModel;
	public string DriverClass;
	public string DriverManufacturer;
	public string Type;
	public string UninstallationNotes;
	public string SupportUrl;
	public bool IsPresent;
	public bool IsDownloaded;
	public bool IsInstalled;
	public bool RebootRequired;

	public DriverInformation()
	{
	}

	/// <summary>
	/// Missing keys become empty strings, and missing or unparsable flags become false, so a
	/// partial row does not throw here.
	/// </summary>
	public DriverInformation(IDictionary<string, string> dictionnary)
	{
		Title = GetDictionarValue(dictionnary, obfuscator.ce.A());
		Description = GetDictionarValue(dictionnary, obfuscator.ce.a());
		DriverModel = GetDictionarValue(dictionnary, obfuscator.ce.B());
		DriverClass = GetDictionarValue(dictionnary, obfuscator.ce.b());
		DriverManufacturer = GetDictionarValue(dictionnary, obfuscator.ce.C());
		Type = GetDictionarValue(dictionnary, obfuscator.ce.c());
		UninstallationNotes = GetDictionarValue(dictionnary, obfuscator.ce.D());
		SupportUrl = GetDictionarValue(dictionnary, obfuscator.ce.d());
		IsPresent = MakeBool(dictionnary, obfuscator.ce.E());
		IsDownloaded = MakeBool(dictionnary, obfuscator.ce.e());
		IsInstalled = MakeBool(dictionnary, obfuscator.ce.F());
		RebootRequired = MakeBool(dictionnary, obfuscator.ce.f());
	}

	/// <summary>
	/// Each line is a fixed label followed by the value, and booleans print as True or False.
	/// </summary>
	public override string ToString()
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		stringBuilder.AppendLine(obfuscator.ce.G() + Title);
		stringBuilder.AppendLine(obfuscator.ce.g() + Description);
		stringBuilder.AppendLine(obfuscator.ce.H() + DriverModel);
		stringBuilder.AppendLine(obfuscator.ce.h() + DriverClass);
		stringBuilder.AppendLine(obfuscator.ce.I() + DriverManufacturer);
		stringBuilder.AppendLine(obfuscator.ce.i() + Type);
		stringBuilder.AppendLine(obfuscator.ce.J() + UninstallationNotes);
		stringBuilder.AppendLine(obfuscator.ce.j() + SupportUrl);
		stringBuilder.AppendLine(obfuscator.ce.K() + IsPresent);
		stringBuilder.AppendLine(obfuscator.ce.k() + IsDownloaded);
		stringBuilder.AppendLine(obfuscator.ce.L() + IsInstalled);
		stringBuilder.AppendLine(obfuscator.ce.l() + RebootRequired);
		return stringBuilder.ToString();
	}

	private static string GetDictionarValue(IDictionary<string, string> dictionnary, string key)
	{
		if (!dictionnary.ContainsKey(key))
		{
			return string.Empty;
		}
		return dictionnary[key];
	}

	/// <summary>
	/// bool.TryParse accepts "true" or "false" in any letter case; values such as "yes" or "1" give
	/// false.
	/// </summary>
	private static bool MakeBool(IDictionary<string, string> dictionnary, string key)
	{
		string dictionarValue = GetDictionarValue(dictionnary, key);
		if (string.IsNullOrEmpty(dictionarValue))
		{
			return false;
		}
		if (bool.TryParse(dictionarValue, out var result))
		{
			return result;
		}
		return false;
	}

	/// <summary>
	/// Uses -1 for absent or non-numeric text. For example, "42" gives 42, while "abc" or a value
	/// beyond the int range gives -1.
	/// </summary>
	private static int MakeNumber(IDictionary<string, string> dictionnary, string key)
	{
		string dictionarValue = GetDictionarValue(dictionnary, key);
		if (string.IsNullOrEmpty(dictionarValue))
		{
			return -1;
		}
		if (int.TryParse(dictionarValue, out var result))
		{
			return result;
		}
		return -1;
	}
}
#nullable enable
public class UpdateService : IUpdateService
{
    public UpdateService()
    {
    }

    /// <summary>
    /// This is an iterator, so the script runs only when enumeration starts, and again on each new
    /// enumeration. Rows without the key used for DriverModel are skipped.
    /// </summary>
    public static IEnumerable<DriverInformation> GetMissingDrivers()
    {
        IEnumerable<Dictionary<string, string>> rows = ProcessPowerShellTools.RunScript(Resources.GetMissingDrivers);
        foreach (var row in rows)
        {
            if (row.ContainsKey(obfuscator.ce.B()))
            {
                yield return new DriverInformation(row);
            }
        }
    }

    public static void UpdateDrivers()
    {
        // The rows the script returns are discarded.
        ProcessPowerShellTools.RunScript(Resources.UpdateDrivers);
    }

    public static void WindowsUpdate()
    {
        ProcessTools.Start(obfuscator.ce.M());
    }

    public bool SmartHealthServiceIsRunning()
    {
        string processName = obfuscator.ce.m();
        return ProcessIsRunning(processName);
    }

    public static bool ProcessIsRunning(string processName)
    {
        try
        {
            // Names are compared case-insensitively, and the first match is used.
            Process? byName = (from p in Process.GetProcesses()
                               where p.ProcessName.Equals(processName, StringComparison.InvariantCultureIgnoreCase)
                               select p).FirstOrDefault();
            if (byName == null)
            {
                return false;
            }

            // GetProcessById throws if the process has exited since the listing, and the catch
            // turns that into false. Any other failure also gives false.
            Process.GetProcessById(byName.Id);
        }
        catch
        {
            return false;
        }
        return true;
    }
}
