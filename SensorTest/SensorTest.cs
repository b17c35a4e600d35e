using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Checks the sensors found by sensor discovery (proximity, IMU, light, ...): one instance per
    /// sensor, which passes when the sensor reports itself ready.
    /// </summary>
    public class SensorTest : AssemblyToolBase
    {
        private const string ReadyState = "Ready";

        private readonly Guid id;
        private readonly HardwareData<SensorEventArgs> sensors;

        public SensorTest(IToolGuids guids, HardwareData<SensorEventArgs> sensors)
        {
            id = guids.GetGuid(GetType().Name);
            this.sensors = sensors;
        }

        public override Guid Id => id;

        public override List<string> Instances => sensors.Data.Select(s => s.Instance).ToList();

        /// <summary>
        /// Install goes ahead only when at least one sensor was discovered.
        /// </summary>
        public override bool ExPreInstall() => sensors.Data.Any();

        public override Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
        {
            var sensor = sensors.Data.FirstOrDefault(s => s.Instance == instance);
            if (sensor != null)
            {
                framework.LogData += sensor.ToString() + Environment.NewLine;
            }

            ResultMetaData = new ResultMetaData { ToolError = sensor?.State == ReadyState ? 0 : 1 };
            return Task.FromResult<ITestResult>(new BoolTestResult(ResultMetaData));
        }
    }
}
