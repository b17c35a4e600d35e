// Stands in for the external drive self-test / SMART command-line tool run by WinDSTToolWrapper
// (035) and its siblings. It answers the arguments the wrappers send, in the working directory:
//   --dst-startshort | --dst-startlong [--dev=N]  starts a self-test (state kept in dsttool.state)
//   --dst-info [--dev=N]                          writes the drives' status to smartcmd.csv
//   --status                                      SMART check: writes smartcmd.csv at once
//   --dst-abort                                   ends a running self-test (result 0x1, aborted)
// Every call appends a line to smartcmd.log. The simulated drives come from the environment:
//   DSTTOOL_DRIVES   comma-separated device ids (default "0")
//   DSTTOOL_SECONDS  seconds a self-test runs (default 0)
//   DSTTOOL_RESULT   self-test result code when it ends, hex (default 0x0)
//   DSTTOOL_SMART    SMART status of the drives (default 0 = good)
using System;
using System.Globalization;
using System.IO;
using System.Linq;

var arguments = args.ToList();
var workDir = Directory.GetCurrentDirectory();
var statePath = Path.Combine(workDir, "dsttool.state");
var drives = (Environment.GetEnvironmentVariable("DSTTOOL_DRIVES") ?? "0").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
var seconds = int.Parse(Environment.GetEnvironmentVariable("DSTTOOL_SECONDS") ?? "0", CultureInfo.InvariantCulture);
var endResult = Environment.GetEnvironmentVariable("DSTTOOL_RESULT") ?? "0x0";
var smartStatus = Environment.GetEnvironmentVariable("DSTTOOL_SMART") ?? "0";

File.AppendAllText(Path.Combine(workDir, "smartcmd.log"), $"{DateTime.Now:O} {string.Join(' ', args)}{Environment.NewLine}");

if (arguments.Contains("--dst-startshort") || arguments.Contains("--dst-startlong"))
{
    File.WriteAllText(statePath, DateTime.UtcNow.Ticks.ToString(CultureInfo.InvariantCulture));
    return 0;
}

if (arguments.Contains("--dst-abort"))
{
    if (File.Exists(statePath))
    {
        File.WriteAllText(statePath, "aborted");
    }

    return 0;
}

if (arguments.Contains("--dst-info") || arguments.Contains("--status"))
{
    string result;
    int progress;
    var state = File.Exists(statePath) ? File.ReadAllText(statePath) : null;
    if (state == "aborted")
    {
        (result, progress) = ("0x1", 10);
    }
    else if (state != null && long.TryParse(state, out var ticks))
    {
        var elapsed = (DateTime.UtcNow - new DateTime(ticks, DateTimeKind.Utc)).TotalSeconds;
        (result, progress) = elapsed < seconds ? ("0xF", (int)(elapsed * 10 / Math.Max(seconds, 1))) : (endResult, 10);
    }
    else
    {
        (result, progress) = ("0x0", 10);
    }

    using var csv = new StreamWriter(Path.Combine(workDir, "smartcmd.csv"));
    foreach (var drive in drives)
    {
        // Drive record: id, model, serial, firmware, capacity (trailing comma: six fields).
        csv.WriteLine($"{drive},\"Stand-in Drive {drive}\",SN{drive:D8},\"FW{drive}\",256060MB,");
        csv.WriteLine("\"DeviceID\tModel\tSerialNumber\tFWRev\tCapacity\"");
        csv.WriteLine("\"DeviceID\tShortDSTMax(min)\tShortDSTRemaining\tLongDSTMax(min)\tLongDSTRemaining\tProgress\tReserved\tDSTCmdResult\tReserved\tSmartStatus\"");
        // Status record: ten fields, the wrapper reads 1, 3, 5, 7 and 9.
        csv.WriteLine($"{drive},2,0x00,240,0x00,0x{progress:X2},0x00,{result},0x00,{smartStatus}");
    }

    return 0;
}

Console.Error.WriteLine("unknown arguments: " + string.Join(' ', args));
return 1;
