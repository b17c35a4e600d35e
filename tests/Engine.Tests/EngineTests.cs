using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using IXVEVO.CDX.Utils.MgrTran;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using Xunit;

namespace Engine.Tests
{
    public class EngineTests
    {
        private static string TempLog() => Path.Combine(Path.GetTempPath(), "engine-tests-" + Guid.NewGuid().ToString("N") + ".log");

        [Fact]
        public void LoggerEngine_WritesAnItemAtEachLevel_WithItsFullReturnCode()
        {
            string file = TempLog();
            var logger = new LoggerEngine("engine", file, 15000000);
            logger.SetLogSeverity(-1);

            LogItem normal = logger.Normal(7, "normal");
            LogItem warning = logger.Warn(7, "warning");
            LogItem error = logger.Error(19, "error");
            logger.Dbg3(0, "debug", 0);

            Assert.Equal("215000007", normal.ReturnCode);
            Assert.Equal("715000007", warning.ReturnCode);
            Assert.Equal("815000019", error.ReturnCode);
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(4, lines.Length);
            Assert.Contains("error", lines[2]);
            Assert.Equal(8, LoggerEngine.GetSeverityValueFromReturnCode(int.Parse(error.ReturnCode)));
            Assert.Equal(19, LoggerEngine.GetLocalCodeValueFromReturnCode(int.Parse(error.ReturnCode)));
            File.Delete(file);
        }

        [Fact]
        public void LoggerEngine_LeavesOutItemsBelowItsLevel_ButStillSendsThem()
        {
            string file = TempLog();
            var logger = new LoggerEngine("engine", file, 0);
            logger.SetLogSeverity(LogLevel.Warning);
            int sent = 0;
            logger.EventSender.Notify += (s, e) => sent++;

            logger.Normal(0, "not written");
            logger.Warn(0, "written");

            Assert.Single(File.ReadAllLines(file));
            Assert.Equal(1, sent);
            File.Delete(file);
        }

        [Fact]
        public void CDXDataContract_RoundTripsThroughJson()
        {
            var contract = new CDXDataContract();
            contract.CoreData.TaskName = "GetSensorProperties";
            contract.CoreData.ReturnCode = 208000005;
            contract.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp { Name = "Capacity", Value = "1" });

            var copy = new CDXDataContract();
            Assert.True(copy.Deserialize(contract.Serialize()));

            Assert.Equal("GetSensorProperties", copy.CoreData.TaskName);
            Assert.Equal(208000005, copy.CoreData.ReturnCode);
            Assert.Equal("Capacity", copy.CoreData.DeviceInfo.DevProperties.Properties.Single().Name);
        }

        [Fact]
        public void CDXDataContract_RefusesTextThatIsNoContract()
        {
            var contract = new CDXDataContract();
            contract.CoreData.TaskName = "kept";

            Assert.False(contract.Deserialize("not json"));
            Assert.False(contract.Deserialize("[1,2]"));
            Assert.Equal("kept", contract.CoreData.TaskName);
        }

        [Fact]
        public void TranslationManager_AnswersThroughItsOwnTable()
        {
            var manager = new TranslationManager(new LoggerEngine("tran", TempLog(), 0));

            // The table's entries are not in the repository: a key that is not in it comes back
            // as the key itself.
            Assert.Equal("Audio_CDXReturnCode_001000", manager.GetDisplayMessage("Audio_CDXReturnCode_001000"));
            Assert.Empty(manager.GetMessagesThatContainPrefix("Audio_"));
        }
    }
}
