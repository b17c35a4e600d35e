/*
 * Describes a fixed catalog of six diagnostic tasks at indexes 0 to 5 as data contracts.
 * SetBaseCount finds the catalog size by asking GetBaseValueByScore for indexes 0, 1, 2 and so on
 * until one sets no currentIndex. GetBaseListContents then builds a filled contract for each index
 * below that count. currentIndex is the shared signal between them: Clear resets it to -1 and each
 * known index sets it to itself. The constructor sets count first so the list can be built right
 * away.
 */
using IXVEVO.Vision.Models.CDX;
using System.Collections.Generic;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL
{
    public class BatteryDiagnostics
    {
        /// <summary>
        /// The number of catalog entries from the last probe. GetBaseListContents uses it as-is and
        /// does not probe again.
        /// </summary>
        protected int count;
        /// <summary>
        /// -1 means the last lookup matched no index. SetBaseCount stops on this value.
        /// </summary>
        protected int currentIndex = -1;

        public BatteryDiagnostics()
        {
            // Sets count so GetBaseListContents works immediately after construction.
            MakeNew();
        }

        protected void MakeNew()
        {
            Clear();
            SetBaseCount();
        }

        protected void Clear()
        {
            currentIndex = -1;
        }

        /// <summary>
        /// Base publicly available methods.
        /// </summary>
        public int Count()
        {
            // Probes again on every call. With cases 0 through 5 the probe stops at index 6, so
            // this returns 6.
            SetBaseCount();
            return count;
        }

        public IList<CDXDataContract> GetBaseListContents()
        {
            int i = 0;
            IList<CDXDataContract> baseListContents = new List<CDXDataContract>();

            //loop through each count and add the DataModel to the list.
            while (i < count)
            {
                // Passes fillData as true so each entry gets its fields, in index order from 0.
                baseListContents.Add(GetBaseValueByScore(i, true));
                i++;
            }

            return baseListContents;
        }

        protected void SetBaseCount()
        {
            // The probe restarts at index 0 and keeps counting while each lookup leaves
            // currentIndex set.
            count = 0;
            do
            {
                // Called with fillData false, so only currentIndex matters and the returned
                // contract is discarded.
                GetBaseValueByScore(count, false);
                if (currentIndex != -1)
                    count++;

            } while (currentIndex != -1);
        }

        protected CDXDataContract GetBaseValueByScore(int inComingScore, bool fillData = false)
        {
            // Every call builds a new contract. With fillData false it comes back with no fields
            // set.
            var dataModel = new CDXDataContract();
            // The reset must come before the switch, so an index with no case leaves -1 and ends
            // the probe in SetBaseCount.
            Clear();

            // Each case must set currentIndex to its own number for counting to work. New tasks
            // need the next consecutive number, because the probe stops at the first gap.
            switch (inComingScore)
            {
                case 0:
                    currentIndex = 0;
                    if (fillData) {
                        // Entries 0 and 3 also set a task ID, a version, the "Int" data type and
                        // one result-code data item. The other entries set only the name,
                        // diagnostic info and empty task arguments.
                        dataModel.CoreData.TaskName = "Smart Adapter Test";
                        dataModel.CoreData.TaskID = "4bb58ea8af5e490f97d9ebdd7751d2e6";
                        dataModel.CoreData.TaskVersion = "1.0";
                        dataModel.CoreData.DiagnosticInfo = new DiagnosticInfo();
                        dataModel.CoreData.DiagnosticInfo.DiagnosticName = dataModel.CoreData.TaskName;
                        dataModel.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = "AdminUserOnly";
                        dataModel.CoreData.DiagnosticInfo.DiagnosticComponent = "Hardware Validation - Adapter";
                        dataModel.CoreData.DiagnosticInfo.DiagnosticDataType = "Int";
                        // DiagnosticData is a list of groups, and each group is a list of
                        // name/value dictionaries. Here it holds one group with a single
                        // ResultCode entry whose value is left empty.
                        dataModel.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();
                        var diagData1 = new List<IDictionary<string, string>>();
                        var data1 = new Dictionary<string, string>();
                        data1.Add("DataName", "ResultCode");
                        data1.Add("DataValue", "");
                        diagData1.Add(data1);
                        dataModel.CoreData.DiagnosticInfo.DiagnosticData.Add(diagData1);
                        dataModel.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                case 1:
                    currentIndex = 1;
                    if (fillData) {
                        dataModel.CoreData.TaskName = "HP Battery Test";
                        dataModel.CoreData.DiagnosticInfo = new DiagnosticInfo();
                        dataModel.CoreData.DiagnosticInfo.DiagnosticName = dataModel.CoreData.TaskName;
                        dataModel.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = "AdminUserOnly";
                        dataModel.CoreData.DiagnosticInfo.DiagnosticComponent = "Hardware Validation - Adapter";
                        dataModel.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                case 2:
                    currentIndex = 2;
                    if (fillData) {
                        dataModel.CoreData.TaskName = "Battery Application Validation Test";
                        dataModel.CoreData.DiagnosticInfo = new DiagnosticInfo();
                        dataModel.CoreData.DiagnosticInfo.DiagnosticName = dataModel.CoreData.TaskName;
                        dataModel.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = "AdminUserOnly";
                        dataModel.CoreData.DiagnosticInfo.DiagnosticComponent = "Hardware Validation - Adapter";
                        dataModel.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                case 3:
                    currentIndex = 3;
                    if (fillData) {
                        dataModel.CoreData.TaskName = "Battery - Manufacture Check";
                        dataModel.CoreData.TaskID = "e4f4e94a-07d5-48a4-9812-c7f3f9a2a6be";
                        dataModel.CoreData.TaskVersion = "2.0";
                        dataModel.CoreData.DiagnosticInfo = new DiagnosticInfo();
                        dataModel.CoreData.DiagnosticInfo.DiagnosticName = dataModel.CoreData.TaskName;
                        dataModel.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = "AdminUserOnly";
                        dataModel.CoreData.DiagnosticInfo.DiagnosticComponent = "Hardware Validation - Adapter";
                        dataModel.CoreData.DiagnosticInfo.DiagnosticDataType = "Int";
                        dataModel.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();
                        var diagData1 = new List<IDictionary<string, string>>();
                        var data1 = new Dictionary<string, string>();
                        data1.Add("DataName", "ResultCode");
                        data1.Add("DataValue", "");
                        diagData1.Add(data1);
                        dataModel.CoreData.DiagnosticInfo.DiagnosticData.Add(diagData1);
                        dataModel.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                case 4:
                    currentIndex = 4;
                    if (fillData) {
                        dataModel.CoreData.TaskName = "Battery Computation Validation Test";
                        dataModel.CoreData.DiagnosticInfo = new DiagnosticInfo();
                        dataModel.CoreData.DiagnosticInfo.DiagnosticName = dataModel.CoreData.TaskName;
                        dataModel.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = "AdminUserOnly";
                        dataModel.CoreData.DiagnosticInfo.DiagnosticComponent = "Hardware Validation - Adapter";
                        dataModel.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
				case 5:
					currentIndex = 5;
					if (fillData)
					{
						dataModel.CoreData.TaskName = "Battery Architecture Validation Test";
						dataModel.CoreData.DiagnosticInfo = new DiagnosticInfo();
						dataModel.CoreData.DiagnosticInfo.DiagnosticName = dataModel.CoreData.TaskName;
						dataModel.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = "AdminUserOnly";
						dataModel.CoreData.DiagnosticInfo.DiagnosticComponent = "Hardware Validation - Adapter";
						dataModel.CoreData.TaskArguments = new TaskArguments();
					}
					break;
				// Any index outside 0-5 leaves currentIndex at -1 and returns an unfilled
				// contract.
				default:
                    break;
            }
            return dataModel;
        }
    }
}
