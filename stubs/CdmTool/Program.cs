// Stands in for the vendor's Cdm command-line test tool run by the CdmToolWrapperBase tools
// (036; 022 CpuStressTest). It takes "-subtest=NAME" and "-TestTime=MINUTES" (other "-Key=Value"
// arguments are accepted and echoed), prints progress lines in the form CdmToolWrapperBase reads
// ("Progress N - Execution in progress", the percentage second), then the completion line CdmResultMetaData looks for. The run takes
// CDMTOOL_SECONDS seconds (default 0) instead of the minutes asked for; an input of Ctrl+C (the
// wrapper's cancel) stops it early. CDMTOOL_ERROR, when set, is reported as
// "Error Code:'N'" and the exit code is 1.
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

var options = args.Where(a => a.StartsWith('-') && a.Contains('='))
    .Select(a => a.TrimStart('-').Split('=', 2))
    .ToDictionary(p => p[0], p => p[1].Trim('"'), StringComparer.OrdinalIgnoreCase);
var subtest = options.TryGetValue("subtest", out var name) ? name : "Unknown";
var seconds = int.Parse(Environment.GetEnvironmentVariable("CDMTOOL_SECONDS") ?? "0", CultureInfo.InvariantCulture);
var error = Environment.GetEnvironmentVariable("CDMTOOL_ERROR");

Console.WriteLine($"Cdm stand-in: {subtest} {string.Join(' ', args)}");
var stopped = false;
var stop = Task.Run(() =>
{
    try
    {
        if (Console.IsInputRedirected)
        {
            // The wrapper cancels by writing Ctrl+C and closing the input.
            int c;
            while ((c = Console.In.Read()) >= 0)
            {
                if (c == 3)
                {
                    stopped = true;
                    break;
                }
            }
        }
    }
    catch (Exception)
    {
    }
});

for (var step = 1; step <= 10; step++)
{
    if (stopped)
    {
        Console.WriteLine("990302 - Test cancelled by user");
        return 0;
    }

    Console.WriteLine($"Progress {step * 10} - Execution in progress");
    Thread.Sleep(seconds * 100);
}

if (!string.IsNullOrEmpty(error))
{
    Console.WriteLine($"Error Code:'{error}'");
}

Console.WriteLine($"000000 - Execution complete: {subtest}");
return string.IsNullOrEmpty(error) ? 0 : 1;
