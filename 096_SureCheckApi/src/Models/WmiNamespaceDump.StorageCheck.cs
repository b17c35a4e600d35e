/*
 * A storage test summary: the test name, an integer device count and a list of StateDataResultHdd
 * drive entries.
 */
using System.Collections.Generic;

namespace SureCheckApi.Models
{
        public class DSTData
        {
                public WinDSTMetaDataModel.ToolNameModel TestName { get; set; }
                public int DeviceCount { get; set; }
                public List<StateDataResultHdd> AvailableHdds { get; set; }
        }
}
