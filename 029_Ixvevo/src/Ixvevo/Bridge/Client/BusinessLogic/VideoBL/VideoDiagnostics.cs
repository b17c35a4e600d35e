/*
 * Describes a fixed catalog of six video diagnostic tasks, indexed 0 to 5. GetBaseValueByScore
 * builds a CDXDataContract for one index and records the result in currentIndex: the index itself
 * when it exists, or -1 when it does not. SetBaseCount probes indices from 0 upward until
 * currentIndex returns to -1, which gives count. GetBaseListContents then builds fully filled
 * contracts for indices 0 through count - 1. The constructor runs SetBaseCount, so count is ready
 * before any listing call.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL
{
    using System.Collections.Generic;
    using App.Strings;
    using IXVEVO.Vision.Models.CDX;

    /// <summary>
    /// Video Diagnostic
    /// </summary>
    public class VideoDiagnostics
    {
        #region Members

        /// <summary>
        /// The number of catalog entries found by SetBaseCount; with the six cases below it is 6.
        /// </summary>
        protected int count;
        /// <summary>
        /// The index of the entry last built, or -1 when the last lookup was out of range. It is
        /// reset at the start of every GetBaseValueByScore call.
        /// </summary>
        protected int currentIndex = -1;
        #endregion

        #region Construct

        /// <summary>
        /// Calls MakeNew so count is already set when GetBaseListContents runs, since that method
        /// does not recount.
        /// </summary>
        public VideoDiagnostics()
        {
            this.MakeNew();
        }

        #endregion

        #region General members

        /// <summary>
        /// MakeNew
        /// This is needed to work like a real constructor and still be able to call this when we want to re-
        /// initialize this class. ( No this(); method chaining works.)
        /// </summary>
        protected void MakeNew()
        {
            // SetBaseCount itself finishes with currentIndex at -1, so after MakeNew the object is
            // in the cleared state either way.
            this.Clear();
            this.SetBaseCount();
        }

        /// <summary>
        /// Clear
        /// Class Clear default method.
        /// </summary>
        protected void Clear()
        {
            // -1 is the sentinel that SetBaseCount's loop stops on.
            this.currentIndex = -1;
        }
        #endregion General members

        #region COmplex members

        /// <summary>
        /// Count
        /// Get count
        /// </summary>
        /// <returns>
        /// The count.
        /// </returns>
        public int Count()
        {
            // Recounts on every call. Each recount builds seven unfilled contracts: six hits and
            // the final miss.
            this.SetBaseCount();
            return count;
        }

        /// <summary>
        /// GetBaseListContents
        /// </summary>
        /// <returns>
        /// The base list contents.
        /// </returns>
        public IList<CDXDataContract> GetBaseListContents()
        {
            // Uses the stored count without recounting. Example: with count 6, this returns six
            // filled contracts in case order 0 to 5, and leaves currentIndex at 5.
            int j = 0;
            IList<CDXDataContract> contracts = new List<CDXDataContract>();
            while (j < this.count)
            {
                contracts.Add(this.GetBaseValueByScore(j, true));
                j++;
            }

            return contracts;
        }

        /// <summary>
        /// SetBaseCount
        /// Set number of list folders.
        /// </summary>
        protected void SetBaseCount()
        {
            // calculate 'count'.
            count = 0; // reset 'count'.
            // Trace: probes 0 to 5 each set currentIndex to a non-negative value, so count reaches
            // 6. Probe 6 matches no case, currentIndex stays -1, and the loop ends. Indices must
            // stay contiguous from 0: a gap would stop the count there, and later cases would then
            // never be listed.
            do
            {
                // fillData is false here, so only currentIndex matters; the returned contract is
                // discarded.
                this.GetBaseValueByScore(count);
                if (this.currentIndex != -1)
                {
                    count++;
                }
            }
            while (currentIndex != -1);
        } // SetBaseCount

        /// <summary>
        /// GetBaseValueByScore
        /// Get score depend on listing.
        /// </summary>
        /// <param name="inComingScore">
        /// The in coming score.
        /// </param>
        /// <param name="fillData">
        /// The fill data.
        /// </param>
        /// <returns>
        /// The <see cref="CDXDataContract"/>.
        /// </returns>
        protected CDXDataContract GetBaseValueByScore(int inComingScore, bool fillData = false)
        {
            CDXDataContract current = new CDXDataContract();

            // The Clear must come before the switch. Without it, an out-of-range index would leave
            // currentIndex at its previous value, and SetBaseCount would keep probing the same
            // missing index forever.
            this.Clear(); // Do not remove Clear, we want to be able to reset or return.

            // There is no default case. A negative index or one above 5 returns an unfilled
            // contract and leaves currentIndex at -1.
            switch (inComingScore)
            {
                case 0:
                    this.currentIndex = 0;
                    if (fillData)
                    {
                        // Entry 0 sets TaskID and TaskVersion and carries a data list. The two
                        // values in that list, GetText32 and GetText34, are the same strings used
                        // as the task names of entries 1 and 2.
                        current.CoreData.TaskName = StringTable.GetText25();
                        current.CoreData.TaskID = StringTable.GetText26();
                        current.CoreData.TaskVersion = StringTable.GetText27();

                        current.CoreData.DiagnosticInfo = new DiagnosticInfo();
                        current.CoreData.DiagnosticInfo.DiagnosticName = current.CoreData.TaskName;
                        current.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringTable.GetText28();
                        current.CoreData.DiagnosticInfo.DiagnosticComponent = StringTable.GetText29();
                        current.CoreData.DiagnosticInfo.DiagnosticDataType = StringTable.GetText30();
                        // DiagnosticData is a list of lists of dictionaries. Here it holds one
                        // inner list containing two single-key dictionaries.
                        current.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();
                        IList<IDictionary<string, string>> dataList = new List<IDictionary<string, string>>();
                        IDictionary<string, string> dataOut = new Dictionary<string, string>();
                        dataOut.Add(StringTable.GetText31(), StringTable.GetText32());
                        dataList.Add(dataOut);
                        // A fresh dictionary is needed because both items use the key GetText31.
                        // Adding that key twice to one dictionary would throw ArgumentException.
                        dataOut = new Dictionary<string, string>();
                        dataOut.Add(StringTable.GetText33(), StringTable.GetText34());
                        dataList.Add(dataOut);
                        current.CoreData.DiagnosticInfo.DiagnosticData.Add(dataList);
                        current.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                case 1:
                    this.currentIndex = 1;
                    if (fillData)
                    {
                        // Entries 1 and 2 set no TaskID, TaskVersion, DiagnosticDataType or
                        // DiagnosticData. Those keep whatever a new CDXDataContract and
                        // DiagnosticInfo hold.
                        current.CoreData.TaskName = StringTable.GetText32();
                        current.CoreData.DiagnosticInfo = new DiagnosticInfo();
                        current.CoreData.DiagnosticInfo.DiagnosticName = current.CoreData.TaskName;
                        current.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringTable.GetText28();
                        current.CoreData.DiagnosticInfo.DiagnosticComponent = StringTable.GetText29();
                        current.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                case 2:
                    this.currentIndex = 2;
                    if (fillData)
                    {
                        current.CoreData.TaskName = StringTable.GetText34();
                        current.CoreData.DiagnosticInfo = new DiagnosticInfo();
                        current.CoreData.DiagnosticInfo.DiagnosticName = current.CoreData.TaskName;
                        current.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringTable.GetText28();
                        current.CoreData.DiagnosticInfo.DiagnosticComponent = StringTable.GetText29();
                        current.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                case 3:
                    this.currentIndex = 3;
                    if (fillData)
                    {
                        // Entry 3 uses activation requirement GetText37 and component GetText38.
                        // Its single data value, GetText39, is the task name of entry 4.
                        current.CoreData.TaskName = StringTable.GetText35();
                        current.CoreData.TaskID = StringTable.GetText36();
                        current.CoreData.TaskVersion = StringTable.GetText27();

                        current.CoreData.DiagnosticInfo = new DiagnosticInfo();
                        current.CoreData.DiagnosticInfo.DiagnosticName = current.CoreData.TaskName;
                        current.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringTable.GetText37();
                        current.CoreData.DiagnosticInfo.DiagnosticComponent = StringTable.GetText38();
                        current.CoreData.DiagnosticInfo.DiagnosticDataType = StringTable.GetText30();
                        current.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();
                        IList<IDictionary<string, string>> dataList = new List<IDictionary<string, string>>();
                        IDictionary<string, string> dataOut = new Dictionary<string, string>();
                        dataOut.Add(StringTable.GetText31(), StringTable.GetText39());
                        dataList.Add(dataOut);

                        current.CoreData.DiagnosticInfo.DiagnosticData.Add(dataList);
                        current.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                case 4:
                    this.currentIndex = 4;
                    if (fillData)
                    {
                        // Entry 4 sets a TaskID and TaskVersion but no data list. It pairs
                        // activation requirement GetText28 with component GetText38.
                        current.CoreData.TaskName = StringTable.GetText39();
                        current.CoreData.TaskID = StringTable.GetText40();
                        current.CoreData.TaskVersion = StringTable.GetText27();

                        current.CoreData.DiagnosticInfo = new DiagnosticInfo();
                        current.CoreData.DiagnosticInfo.DiagnosticName = current.CoreData.TaskName;
                        current.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringTable.GetText28();
                        current.CoreData.DiagnosticInfo.DiagnosticComponent = StringTable.GetText38();
                        current.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                case 5:
                    this.currentIndex = 5;
                    if (fillData)
                    {
                        // Entry 5's single data value is its own task name, GetText41.
                        current.CoreData.TaskName = StringTable.GetText41();
                        current.CoreData.TaskID = StringTable.GetText42();
                        current.CoreData.TaskVersion = StringTable.GetText27();

                        current.CoreData.DiagnosticInfo = new DiagnosticInfo();
                        current.CoreData.DiagnosticInfo.DiagnosticName = current.CoreData.TaskName;
                        current.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringTable.GetText37();
                        current.CoreData.DiagnosticInfo.DiagnosticComponent = StringTable.GetText38();
                        current.CoreData.DiagnosticInfo.DiagnosticDataType = StringTable.GetText30();
                        current.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();
                        IList<IDictionary<string, string>> dataList = new List<IDictionary<string, string>>();
                        IDictionary<string, string> dataOut = new Dictionary<string, string>();
                        dataOut.Add(StringTable.GetText31(), StringTable.GetText41());
                        dataList.Add(dataOut);
                        current.CoreData.DiagnosticInfo.DiagnosticData.Add(dataList);
                        current.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
            }

            // The contract is returned even when no case matched. Callers tell hit from miss only
            // through currentIndex.
            return current;
        }

        #endregion Complex members
    }
}
