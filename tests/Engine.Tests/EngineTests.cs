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

        [Fact]
        public void CDXResourceMapper_MapsAKeyToItsReturnCode()
        {
            IReturnCodeMapper mapper = new CDXResourceMapper(new TranslationManager(new LoggerEngine("tran", TempLog(), 0)), DiagnosticModule.CPU);

            ReturnCode code = mapper.MapReturnCode("CPU_CDXReturnCode_208000000");

            Assert.Equal("208000000", code.Code);
            Assert.Equal(208000000, code.CodeAsInt);
        }

        private sealed class Meta : ITaskMetaData
        {
            public string TaskName => "CPU stress";
            public string TaskDescription => string.Empty;
            public Guid TaskGuid => Guid.Empty;
            public Version TaskVersion => new Version(1, 0);
        }

        [Theory]
        [InlineData(208000000, StatusId.Passed, "Passed", true)]
        [InlineData(808000003, StatusId.Failed, "Failed", false)]
        public async Task DiagnosticIdAndEvent_ReportThePassOrFailOfAResponse(int resultCode, StatusId status, string result, bool pass)
        {
            var response = new TaskResponse(new Meta(), DateTime.UtcNow, DateTime.UtcNow, status, resultCode, "done");
            var rc = new ReturnCode(resultCode.ToString(), "done", "WD" + resultCode, "", "", "");
            var id = new DiagnosticID(null, response, rc, new WinDiagsEncoder(null), new DiagnosticID.WinDiagsVersionInfo { TestId = 5, TestType = 1 }, new AppMetaData());

            await id.PopulateIDs();
            string payload = new EventEntry135(response, new AppMetaData(), new SystemInformation(), id, rc.WinDiagsCode, "", "", "").GetPayload();

            Assert.Equal(pass, id.PassID.Length > 0);
            Assert.Equal(!pass, id.FailID.Length > 0);
            Assert.Contains(EventEntry135.ResultLabel + result + "\n", payload);
            Assert.Contains(EventEntry135.ErrorCodeLabel + "WD" + resultCode, payload);
        }
    }
}
