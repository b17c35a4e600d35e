/*
 * Manages the shared TaskDriveList in BLStorData and sends contracts to the connector. Each method
 * that reads or changes the list first spins on TakeTaskDriveListDataLock until it owns the list
 * flag, then acts, then clears the flag, so list work from different callers does not interleave.
 * In this class, FindIndexByContract and FindIndexByDuid take no flag themselves and are called
 * only from inside those guarded sections. Stored and returned entries are new CDXDataContract
 * instances built from the given contracts. SendRequestOverRPCLayer serializes a contract, blocks
 * until the connector replies, and falls back to the request's data with a fixed return code when
 * the reply does not parse.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL
{
    #region Using Directives

    using Localization;
    using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
    using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
    using IXVEVO.Vision.HW.Devices;
    using IXVEVO.Vision.HW.Devices.Storage;
    using IXVEVO.Vision.Models.CDX;
    using System;
    using System.Linq;
    using System.Threading.Tasks;

    #endregion // Using Directives

    public class MSRequestHndlr
    {

        #region class member Declarations

        private CDXDataContract holderContract;

        #endregion //class member Declarations

        #region Constructor Section

        public MSRequestHndlr()
            {
            Initialize();
            }

        private void Initialize()
            {
            holderContract = new CDXDataContract();
            }

        #endregion // Constructor Section

        #region private_supporting_methods

        /// <summary>
        /// This object is static, so the check-and-set in TakeTaskDriveListDataLock is atomic
        /// across all handler instances, not just within one.
        /// </summary>
        private static readonly object taskDriveListDataLockSync = new object();

        /// <summary>
        /// Takes the list flag when no other caller holds it; the check and the set are made under
        /// one lock, so two callers cannot both take it. Returns false when the flag is held.
        /// </summary>
        private static bool TakeTaskDriveListDataLock()
            {
            lock (taskDriveListDataLockSync)
                {
                if (BLStorData.GetInstance().TaskDriveListDataLock)
                    {
                    return false;
                    }
                BLStorData.GetInstance().TaskDriveListDataLock = true;
                return true;
                }
            }

        /// <summary>
        /// Returns a new contract built from the entry at index, or a new empty contract when index
        /// is out of range.
        /// </summary>
        public CDXDataContract GetTaskDriveListContractByIndex(int index)
            {
            CDXDataContract localItem = new CDXDataContract();
            if (index >= 0 && index < BLStorData.GetInstance().TaskDriveList.Count)
                {
                BLStorData.GetInstance().LogOut.Dbg3(10001, StringResources.GetString81(), 0d);

                // Spins until this caller takes the flag; the check and the set are one step, so
                // only one caller at a time gets past.
                while (!TakeTaskDriveListDataLock()) { }

                BLStorData.GetInstance().LogOut.Dbg3(10001, StringResources.GetString82(), 0d);
                // Index is checked again after taking the flag because the list may have shrunk
                // while this caller waited. For example, a Clear in between leaves Count at 0, and
                // the empty contract is returned.
                if (index < BLStorData.GetInstance().TaskDriveList.Count)
                    {
                    localItem = new CDXDataContract(BLStorData.GetInstance().TaskDriveList[index]);
                    }
                BLStorData.GetInstance().TaskDriveListDataLock = false;
                }
            return localItem;
            }

        /// <summary>
        /// Returns the first entry with the same TaskName, or -1 if none is found. A same-name
        /// entry is skipped only when both StateInfo values are present with different StartTime
        /// and both DeviceInfo values are present with different DUID. For example, equal names,
        /// start times t1 and t2, and DUIDs "A" and "A" are accepted; with DUIDs "A" and "B" the
        /// entry is skipped. Every entry's CoreData must be non-null.
        /// </summary>
        internal int FindIndexByContract(CDXDataContract inContract)
            {
            int index = 0;
            bool found = false;
            int count = BLStorData.GetInstance().TaskDriveList.Count;
            while (!found && index < count)
                {
                if (BLStorData.GetInstance().TaskDriveList[index].CoreData.TaskName == inContract.CoreData.TaskName)
                    {
                    found = true;
                    // If both StateInfo values are null, this compares null with null and the
                    // entry is kept.
                    if (BLStorData.GetInstance().TaskDriveList[index].CoreData.StateInfo?.StartTime == inContract.CoreData.StateInfo?.StartTime)
                        {
                        found = true;
                        }
                    else if (BLStorData.GetInstance().TaskDriveList[index].CoreData.StateInfo is not null &&
                             inContract.CoreData.StateInfo is not null)
                        {
                        found = false;
                        }

                    // The DUID test runs only for an entry the start time rejected. It can bring
                    // such an entry back, but it never rejects one on its own.
                    if (!found)
                        {
                        if (BLStorData.GetInstance().TaskDriveList[index].CoreData.DeviceInfo?.DUID == inContract.CoreData.DeviceInfo?.DUID)
                            {
                            found = true;
                            }
                        else if (BLStorData.GetInstance().TaskDriveList[index].CoreData.DeviceInfo is not null &&
                                 inContract.CoreData.DeviceInfo is not null)
                            {
                            found = false;
                            }
                        }
                    if (!found)
                        {
                        ++index;
                        }
                    }
                else
                    {
                    // Advanced on a name mismatch; a rejected same-name entry is passed over above.
                    ++index;
                    }
                }
            if (!found)
                {
                index = -1;
                }
            return index;
            }

        /// <summary>
        /// Returns the first entry whose DUID equals duid, or -1 if none does. A null duid matches
        /// the first entry whose DeviceInfo or DUID is null.
        /// </summary>
        internal int FindIndexByDuid(string duid)
            {
            int index = 0;
            bool found = false;
            int count = BLStorData.GetInstance().TaskDriveList.Count;
            while (!found && index < count)
                {
                if (duid == BLStorData.GetInstance().TaskDriveList[index].CoreData.DeviceInfo?.DUID)
                    {
                    found = true;
                    }
                else
                    {
                    ++index;
                    }
                }
            if (!found)
                {
                index = -1;
                }
            return index;
            }

        /// <summary>
        /// Empties the shared list under the flag. The result is the count read after the flag has
        /// been released.
        /// </summary>
        public bool ClearStoredContracts()
            {
            BLStorData.GetInstance().LogOut.Dbg2(10001, StringResources.GetString81(), 0d);

            while (!TakeTaskDriveListDataLock()) { }

            BLStorData.GetInstance().LogOut.Dbg2(10001, StringResources.GetString82(), 0d);
            BLStorData.GetInstance().TaskDriveList.Clear();
            BLStorData.GetInstance().TaskDriveListDataLock = false;
            return BLStorData.GetInstance().TaskDriveList.Count == 0;
            }

        /// <summary>
        /// Replaces the first entry with the same DUID by a copy of inComing; returns false and
        /// changes nothing when none exists. DeviceInfo must be non-null or this throws, after
        /// releasing the flag.
        /// </summary>
        public bool UpdateStoredContractByDUID(CDXDataContract inComing)
            {
            BLStorData.GetInstance().LogOut.Dbg2(10001, StringResources.GetString81(), 0d);

            while (!TakeTaskDriveListDataLock()) { }

            BLStorData.GetInstance().LogOut.Dbg2(10001, StringResources.GetString82(), 0d);
            int index;
            // The finally block clears the flag even when DeviceInfo is null and the lookup
            // throws. Without it, every later caller would wait forever.
            try
                {
                index = FindIndexByDuid(inComing.CoreData.DeviceInfo.DUID);
                if (index != -1)
                    {
                    BLStorData.GetInstance().TaskDriveList[index] = new CDXDataContract(inComing);
                    }
                }
            finally
                {
                BLStorData.GetInstance().TaskDriveListDataLock = false;
                }
            return index != -1;
            }

        /// <summary>
        /// Replaces the entry that FindIndexByContract matches with a new contract built from
        /// inComing. The same inComing reference comes back whether or not a match was found, so
        /// the result does not show whether an update happened.
        /// </summary>
        public CDXDataContract UpdateInComingContract(CDXDataContract inComing)
            {
            BLStorData.GetInstance().LogOut.Dbg2(10001, StringResources.GetString81(), 0d);

            while (!TakeTaskDriveListDataLock()) { }

            BLStorData.GetInstance().LogOut.Dbg2(10001, StringResources.GetString82(), 0d);
            int index = FindIndexByContract(inComing);
            if (index != -1)
                {
                BLStorData.GetInstance().TaskDriveList[index] = new CDXDataContract(inComing);
                }
            BLStorData.GetInstance().TaskDriveListDataLock = false;
            return inComing;
            }

        public CDXDataContract SendRequestOverRPCLayer(CDXDataContract inComing)
            {
            // The request is serialized on the calling thread before the task starts.
            string requestJson = inComing.Serialize();

             // The async call runs on a pool thread, so blocking on t.Result below does not wait
             // on the caller's synchronization context. A connector exception surfaces from
             // t.Result as an AggregateException.
             Task<string> t = Task.Run(async () =>
             {
                 return await ConnectorHelper.CDXConnection(requestJson);
             });

            CDXDataContract returnContract = new ();

            // When the reply cannot be deserialized, the result takes on inComing's data.
            // ReturnCode and ReturnMessage then mark the failure, and ReturnStatusID later reads
            // that code.
            if (!returnContract.Deserialize(t.Result))
                {
                returnContract.Copy(inComing);
                returnContract.CoreData.ReturnCode = 708777000;
                returnContract.CoreData.ReturnMessage = StringResources.GetString83();
                }
            return returnContract;
            }

        /// <summary>
        /// Appends one entry for each device whose Type equals one of three resource strings and
        /// returns how many were added. For example, five devices with three matches add three
        /// entries and return 3. Existing entries are kept, so a second call appends duplicates.
        /// The flag is taken and released once per device, so other callers can act between
        /// devices.
        /// </summary>
        public int FillTaskDriveList(IDeviceList systemList)
            {
            int returnCount = 0;

            for (int index = 0, count = systemList.Count; index < count; index++)
                {
                BLStorData.GetInstance().LogOut.Dbg2(10001, StringResources.GetString81(), 0d);

                while (!TakeTaskDriveListDataLock()) { }

                BLStorData.GetInstance().LogOut.Dbg2(10001, StringResources.GetString82(), 0d);
                if (systemList[index].Type == StringResources.GetString84() ||
                    systemList[index].Type == StringResources.GetString85() ||
                    systemList[index].Type == StringResources.GetString86())
                    {
                    // Every matching device is cast to StorageItem; a device of any other class
                    // throws InvalidCastException here.
                    CDXDataContract daFile = new (((StorageItem)systemList[index]).ConvertToCDXModelWithoutStorageData());
                    ++returnCount;

                    // DevProperties is replaced with a new default instance before the stored
                    // contract is built, so stored entries drop any properties set by the
                    // conversion.
                    daFile.CoreData.DeviceInfo.DevProperties = new DevProperties();
                    BLStorData.GetInstance().TaskDriveList.Add(new CDXDataContract(daFile));
                    }
                BLStorData.GetInstance().TaskDriveListDataLock = false;
                }
            return returnCount;
            }

        /// <summary>
        /// Adds at most one entry, the device whose DUID is inComing, and returns 1 or 0. Unlike
        /// FillTaskDriveList, there is no Type filter and it uses ConvertToCDXModel.
        /// </summary>
        public int FillTaskDriveListWithSingleDrive(IDeviceList systemList, string inComing)
            {
            int index = systemList.FindIndexByDUID(inComing);
            int returnCount = 0;
            if (index != -1)
                {
                BLStorData.GetInstance().LogOut.Dbg2(10001, StringResources.GetString81(), 0d);

                while (!TakeTaskDriveListDataLock()) { }

                BLStorData.GetInstance().LogOut.Dbg2(10001, StringResources.GetString82(), 0d);
                CDXDataContract daFile = new (systemList[index].ConvertToCDXModel());
                daFile.CoreData.DeviceInfo.DevProperties = new DevProperties();
                BLStorData.GetInstance().TaskDriveList.Add(new CDXDataContract(daFile));
                BLStorData.GetInstance().TaskDriveListDataLock = false;
                ++returnCount;
                }
            return returnCount;
            }

        /// <summary>
        /// Maps a contract to a status id. A positive ReturnCode takes precedence: severity 1–6
        /// gives 0, 7–8 gives 1, 9 gives 5, and anything else gives -1. Otherwise the Result string
        /// is matched against resource strings, yielding 0 to 5. For example, ReturnCode 0 with an
        /// empty Result gives -1.
        /// </summary>
        public static int ReturnStatusID(CDXDataContract inComing)
            {
            int returnValue = -1;
            if (inComing.CoreData.ReturnCode > 0)
                {
                switch (BLStorData.GetInstance().LogOut.GetSeverityFromReturnCode(inComing.CoreData.ReturnCode))
                    {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                                returnValue = 0;
                                break;
                    case 7:
                    case 8:
                                returnValue = 1;
                                break;
                    case 9:
                                returnValue = 5;
                                break;
                    default:
                                returnValue = -1;
                                break;
                    }
                }
            else if (inComing.CoreData.Result != string.Empty)
                {
                // Reached only when ReturnCode is zero or less and Result is not the empty string.
                // A null Result also gets here and, if it equals no resource string, gives -1.
                string result = inComing.CoreData.Result;
                if (result == StringResources.GetString87())
                    {
                    returnValue = 0;
                    }
                else if (result == StringResources.GetString89() ||
                         result == StringResources.GetString90())
                    {
                    returnValue = 5;
                    }
                else if (result == StringResources.GetString91())
                    {
                    returnValue = 4;
                    }
                else if (result == StringResources.GetString92() ||
                         result == StringResources.GetString88())
                    {
                    returnValue = 1;
                    }
                else if (result == StringResources.GetString93())
                    {
                    returnValue = 2;
                    }
                else if (result == StringResources.GetString95() ||
                         result == StringResources.GetString94())
                    {
                    returnValue = 3;
                    }
                else
                    {
                    returnValue = -1;
                    }
                }
            return returnValue;
            }
        #endregion // private_supporting_methods
        }
}
