/*
 * A reduced battery summary: the test name, device counts kept as text, an overall pass flag, and
 * status and result text for up to three battery slots.
 */
namespace SureCheckApi.Models
{
        public class BatteryData
        {
                /// <summary>
                /// Uses BatteryMetaDataModel.ToolNameModel, whose values are BatteryCheck = 16 and
                /// ACPower = 12288.
                /// </summary>
                public BatteryMetaDataModel.ToolNameModel TestName { get; set; }
                public string DeviceCount { get; set; }
                public string DevicesSupported { get; set; }
                public bool IsTestPassed { get; set; }
                public string Primary_Status { get; set; }
                public string Primary_TestresultString { get; set; }
                public string Second_Status { get; set; }
                public string Second_TestresultString { get; set; }
                public string Third_Status { get; set; }
                public string Third_TestresultString { get; set; }
        }
}
