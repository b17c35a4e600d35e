using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using Xunit;

namespace Wmi.Tests
{
    public class BatteryCheckTests
    {
        [Fact]
        public void BatteryTestCountsTheDescribedBatteries()
        {
            // 001_BatteryTest (net48) from its own output folder, where the WMI stand-in and the
            // machine description lie beside it.
            string configuration = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd('/', '\\')).Parent!.Name;
            string exe = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../001_BatteryTest/bin", configuration, "net48/BatteryTest.exe"));
            var context = new AssemblyLoadContext("BatteryTest" + Guid.NewGuid(), isCollectible: true);
            context.Resolving += (ctx, name) =>
            {
                string candidate = Path.Combine(Path.GetDirectoryName(exe)!, name.Name + ".dll");
                return File.Exists(candidate) ? ctx.LoadFromAssemblyPath(candidate) : null;
            };
            Type program = context.LoadFromAssemblyPath(exe).GetType("BatteryTest.Program", true)!;
            const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            program.GetField("DebugLogDirectory", Any)!.SetValue(null, Directory.CreateTempSubdirectory("wmi-tests-").FullName);
            object batteryTest = Activator.CreateInstance(program, nonPublic: true)!;

            Assert.Equal(2u, program.GetMethod("GetSupportedBatteryCount", Any)!.Invoke(batteryTest, null));
        }
    }
}
