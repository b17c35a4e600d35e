using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DiagnosticPackages;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using IXVEVO.Vision.HW.Devices;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EngineBL.Tests
{
    public class CommonBLTests
    {
        private static TaskResponse Response(int statusId) =>
            new TaskResponse("test", "test", "", DateTime.UtcNow, DateTime.UtcNow, Guid.Empty, "1.0", statusId, 0, SolutionType.Undefined);

        private sealed class FakeDiagnostic : IDiagnostic
        {
            private readonly BaseDiagnosticResult result;
            public FakeDiagnostic(BaseDiagnosticResult result) => this.result = result;
            public string Name => "Fake";
            public string Description => "Fake";
            public int DiagnosticId => 1;
            public Version MinimumFusionVersion => new Version(1, 0);
            public Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device) => Task.FromResult(result);
        }

        private sealed class Package : DefaultDiagnosticPackage
        {
            public BaseDiagnosticResult Solve(ISolution solution) => RunSolution(solution);
        }

        private sealed class SolutionStub : ISolution
        {
            private readonly BaseDiagnosticResult result;
            public SolutionStub(BaseDiagnosticResult result) => this.result = result;
            public string Name => "Fix";
            public string Description => "Fix";
            public SolutionType SolutionType => SolutionType.Automatic;
            public int SolutionId => 1;
            public Task<ISolution> GetSolutionAsync() => Task.FromResult<ISolution>(this);
            public Task<BaseDiagnosticResult> RunSolutionAsync() => Task.FromResult(result);
        }

        private sealed class Item : CIBaseItem
        {
            public Item() => MakeNew();
        }

        [Fact]
        public void LookupOfAContractWithoutStateInfoFindsNoChild()
        {
            var item = new Item();
            var listed = new IXVEVO.Vision.Models.CDX.CDXDataContract();
            listed.CoreData.TaskName = "Listed";
            item.SetTheInternalDiagList(new[] { listed });
            var incoming = new IXVEVO.Vision.Models.CDX.CDXDataContract();
            incoming.CoreData.TaskName = "Other";
            incoming.CoreData.StateInfo = null;

            var child = item.GetChildFromInternalList(incoming);

            Assert.NotEqual("Listed", child.CoreData.TaskName);
        }

        [Fact]
        public void DefaultPackageRunsDiagnosticAndItsSolution()
        {
            var device = new DeviceItem();
            var diagnosed = new BaseDiagnosticResult(new Dictionary<TaskResponse, List<ISolution>> { { Response(0), new List<ISolution>() } }, device);
            var fixedResult = new BaseDiagnosticResult(new Dictionary<TaskResponse, List<ISolution>> { { Response(0), new List<ISolution>() } }, device);
            var package = new Package();

            var result = package.RunDiagnostic(new FakeDiagnostic(diagnosed), device);
            var solved = package.Solve(new SolutionStub(fixedResult));

            Assert.Same(diagnosed, result);
            Assert.Same(fixedResult, solved);
        }

        [Fact]
        public void PackageRunsOnTheDevicesSetByItsCaller()
        {
            bool skip = CDXCmnData.GetInstance().SkipFusionVersionCheck;
            CDXCmnData.GetInstance().SkipFusionVersionCheck = true;
            try
            {
                var device = new DeviceItem();
                var diagnosed = new BaseDiagnosticResult(new Dictionary<TaskResponse, List<ISolution>> { { Response(0), new List<ISolution>() } }, device);
                var package = new Package { DevList = new DeviceList { device } };

                Assert.Same(diagnosed, Assert.Single(package.RunDiagnostic(new FakeDiagnostic(diagnosed))));
            }
            finally
            {
                CDXCmnData.GetInstance().SkipFusionVersionCheck = skip;
            }
        }

        [Fact]
        public async Task RunDiagnosticsHandsBackTheFailureOfADiagnostic()
        {
            await Assert.ThrowsAsync<NotImplementedException>(() => new Package().RunDiagnostics(new List<IDiagnostic> { new FakeDiagnostic(null) }));
        }

        [Fact]
        public void BusinessLogicCodeIsSeverityDigitSplitterAndCode()
        {
            var mapper = new ReturnCodeMapper("0");

            Assert.Equal("8_0814030", mapper.BuildBusinessLogicCode("0814030", ReturnCodeSeverity.Error));
            Assert.Equal(string.Empty, mapper.BuildBusinessLogicCode("14030", ReturnCodeSeverity.Error));
        }

        [Theory]
        [InlineData("0123", "2_0800000")]
        [InlineData("1123", "7_0800001")]
        public void LeadingDigitOfInternalCodeDecidesPassOrWarning(string internalCode, string expected)
        {
            var mapper = new ReturnCodeMapper(internalCode);

            Assert.Equal(expected, mapper.GetReturnCodeforTest("Src.Kernel.Diagnostic.AnyTest").Code);
        }

        [Fact]
        public void MapperWithoutModuleOrMapGivesTheUnknownError()
        {
            var rc = new ReturnCodeMapper("0").GetReturnCode("123");

            Assert.Equal(Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE, rc.Code);
        }

        [Fact]
        public void MalformedReturnCodeFileGivesTheDefaultEntry()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "_Return_Codes.xml");
            File.WriteAllText(path, "<ReturnCodes><ReturnCode Code=");
            try
            {
                Assert.Equal("123", new ReturnCodeParser(path).GetReturnForCode("123").Code);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Theory]
        [InlineData(1, 48)]
        [InlineData(2, 10)]
        public void SupportedDiagnosticsListsEachGroupUnderItsOwnCapability(int major, int minor)
        {
            Version stored = BaseDiagnosticPackage.FusionVersion;
            BaseDiagnosticPackage.FusionVersion = new Version(major, minor);
            try
            {
                var caps = (JObject)JObject.Parse(UtilitiesHelper.GetSupportedDiagnostics())["HPDiagnosticCapabilities"];

                Assert.Equal(new[] { "HPDiag.Cap.DeviceEnumeration" }, caps.Properties().Single(p => p.Name.Contains("HPSysInfoCap")).Value.ToObject<string[]>());
            }
            finally
            {
                BaseDiagnosticPackage.FusionVersion = stored;
            }
        }

        [Fact]
        public void WarrantyIdDecodesToWhatWasEncoded()
        {
            var info = new WarrantyIDDecodedInformation("5CD1234XYZ", 1234, 2024, 2, 29, 2025, 12, 31, 3);

            string id = WarrantyIDHelper.EncodeWarrantyID(info);
            var decoded = WarrantyIDHelper.DecodeWarrantyID(id);

            Assert.NotEqual("Error", id);
            Assert.Equal("5CD1234XYZ", decoded.SerialNumberString);
            Assert.Equal(1234, decoded.FailureCode);
            Assert.Equal((2024, 2, 29), (decoded.WSDYear, decoded.WSDMonth, decoded.WSDDay));
            Assert.Equal((2025, 12, 31), (decoded.TDYear, decoded.TDMonth, decoded.TDDay));
        }

        [Fact]
        public void TruncatedWarrantyIdDecodesToTheZeroFilledFailure()
        {
            var decoded = WarrantyIDHelper.DecodeWarrantyID("ABC123-DEF");

            Assert.Equal("0", decoded.SerialNumberString);
            Assert.Equal(0, decoded.FailureCode);
        }

        [Fact]
        public void FailCodeKeepsTheLeadingZeroOfTheComponentCode()
        {
            string encoded = new Placeholders.SerialNumberCodec("5CD1234XYZ", "100012", new DateTime(2025, 3, 4, 5, 6, 7), new DateTime(2024, 2, 1)).BuildEncodedCode();

            Assert.Equal("100012", new Placeholders.SerialNumberCodec(encoded).FailCode);
        }
    }
}
