/*
 * Builds a fixed catalogue of 28 CDXDataContract templates, numbered 0 to 27, from StringResources
 * getters; each holds task identity fields and diagnostic metadata. GetBaseValueByScore is the
 * only source of these templates. Its switch on the number either fills a new contract or, with
 * fillData false, only records that the number exists by setting currentIndex. SetBaseCount probes
 * numbers upward from 0 with blank lookups until currentIndex stays -1, then stores the total in
 * count; the constructor and Count() both run it. GetBaseListContents then requests every number
 * below count with filling on and returns the contracts in number order. Both fields are shared
 * mutable state, so calls on one instance need to run one at a time.
 */
using System.Collections.Generic;
using System.Collections;
using System.Management;
using System.Threading.Tasks;
using IXVEVO.Vision.Utils.Logging;
using IXVEVO.Vision.HW.Devices.Storage;
using IXVEVO.CDX.Utils.MgrTran;
using IXVEVO.Vision.Models.CDX;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using IXVEVO.Vision.HW.Devices;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Localization;
namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL
{
    /// <summary>
    /// This class can be used to keep track of the state of diagnostics
    /// It builds a CDXDataContract according to which function is being diagnosed
    /// Also sets the count based on the number of known diagnostics
    /// </summary>
    public class MassStorageDiagnostics
    {
        /// <summary>
        /// Holds how many template numbers the switch recognises, as found by SetBaseCount; with
        /// cases 0 through 27 present it becomes 28. GetBaseListContents uses it as its loop bound
        /// without recomputing it, so it relies on the constructor or Count() having set it.
        /// </summary>
        protected int count;
        /// <summary>
        /// Holds the number matched by the latest GetBaseValueByScore call, or -1 when that call
        /// matched no case or Clear ran last. SetBaseCount reads it as its stop signal, so every
        /// case must set it to something other than -1 before breaking out of the switch. A case
        /// that left it at -1 would end the count early and hide all later cases.
        /// </summary>
        protected int currentIndex = -1;

        /// <summary>
        /// After construction count is 28 and currentIndex is -1, so Count() and
        /// GetBaseListContents can be called right away.
        /// </summary>
        public MassStorageDiagnostics() { MakeNew(); }
        #region Xternal Helper functions
        /// <summary>
        /// The order of the two calls does not change the outcome. SetBaseCount starts count from
        /// zero, and every probe clears currentIndex itself, so both fields end the same either
        /// way: count at 28 and currentIndex at -1.
        /// </summary>
        protected void MakeNew()
        { Clear(); SetBaseCount(); }
        /// <summary>
        /// Marks that no template number is current. GetBaseValueByScore calls this before its
        /// switch, so an unmatched number reports -1 instead of leaving the previous call's index
        /// in place.
        /// </summary>
        protected void Clear()
        {
            // -1 serves as the no-match value, and it can never equal a real case number because
            // cases start at 0.
            currentIndex = -1;

        }
        /// <summary>
        /// Recomputes count by probing the switch on every call, so the result follows the cases
        /// the switch currently contains. Each call makes 29 blank lookups (numbers 0 to 28) and
        /// leaves currentIndex at -1.
        /// </summary>
        public int Count()
        {
            SetBaseCount();
            // Returns the field SetBaseCount just refreshed, which is 28 with the present cases.
            return count;
        }

        /// <summary>
        /// Builds a fully populated contract for each number from 0 to count-1 and returns them in
        /// that order, so a contract's list position equals its case number. Every call creates new
        /// contract objects, so no two calls return the same instance. Afterwards currentIndex
        /// holds the last number built, 27 with the present cases, not -1.
        /// </summary>
        public IList<CDXDataContract> GetBaseListContents()
        {
            // The index doubles as the case number passed to the switch, starting at the first
            // case, 0.
            int index = 0;
            IList<CDXDataContract> ret = new List<CDXDataContract>();
            // The loop is bounded by count instead of probing, so count must already be current.
            // With 28 cases it runs 28 times, for index 0 through 27.
            while (index < count)
            {
                // Passing true makes the switch fill the contract. With the default false, the
                // list would hold only contracts as constructed.
                ret.Add(GetBaseValueByScore(index, true)); index++;
            }
            // An empty list is returned only when count is 0, which happens only if the switch has
            // no case 0.
            return ret;
        }

        #endregion

        #region Internal Helper functions
        /// <summary>
        /// Sets value of count to the number of base data contracts. Filled or unfilled.
        /// </summary>
        protected void SetBaseCount() 
        {
            // Starts at zero because count also serves as the next number to probe on each pass of
            // the loop.
            count = 0;
            // A do-while runs its body at least once, so case 0 is probed no matter what
            // currentIndex held on entry.
            do
            {
                // Only the side effect on currentIndex matters here; fillData defaults to false,
                // so the returned contract is blank and discarded. Trace: numbers 0 to 27 each hit
                // a case and set currentIndex. Number 28 hits none, so the -1 set by Clear
                // survives and the loop ends with count at 28.
                GetBaseValueByScore(count);
                // Counting stops at the first gap, so case numbers must stay contiguous from 0.
                // Removing case 5 would make count 5 and hide cases 6 to 27 from
                // GetBaseListContents. Adding a case 28 would raise count to 29 with no other
                // change.
                if (currentIndex != -1) { ++count; }
            } while (currentIndex != -1);
        }

        /// <summary>
        /// Create Baseline Data Contract for CDX
        /// This one uses all of the needed hardcoded values 
        /// </summary>
        /// <param name="inComingScore"></param>
        /// <param name="fillData"></param>
        /// <returns> CDXDataContract Base Values </returns>
        /// 
        /// the fillData false just returns the unpopulated structure.
        protected CDXDataContract GetBaseValueByScore(int inComingScore, bool fillData = false)
        {
            // Each call makes a new contract, so no two calls return the same object. The
            // assignments below dereference CoreData right after construction, so they need the
            // CDXDataContract constructor to have created it.
            CDXDataContract model = new CDXDataContract();
            // Resetting first means a number with no case, negative or above 27, returns the
            // contract as constructed with currentIndex at -1. That is the signal SetBaseCount
            // uses to end its count.
            Clear();
            // The cases fall into four shapes. Cases 0 to 19 fill a DiagnosticData table. Cases 20
            // to 22 leave the table and data type unset. Cases 23 to 26 also leave TaskVersion
            // unset, and case 27 also leaves TaskID unset. Within 0 to 19, even cases build a
            // four-entry dictionary and odd cases a six-entry one.
            switch (inComingScore)
            {
                // Template 0 sets the four-entry layout used by every even case up to 18. Its keys
                // are GetString103, 105, 107 and 109, with GetString106 under the GetString105
                // key.
                case 0:
                    // This is set before the fillData test, so a blank probe from SetBaseCount
                    // still counts the case.
                    currentIndex = 0;
                    // With fillData false the method returns the contract as constructed; the
                    // fields below are written only for callers that ask for filled data, such as
                    // GetBaseListContents.
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString97();
                        // Every case that sets a TaskID uses a different getter, from GetString98
                        // here through GetString162 in case 26.
                        model.CoreData.TaskID = StringResources.GetString98();
                        // TaskVersion comes from GetString99 in every case from 0 to 22. Cases 23
                        // to 27 do not assign it.
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        // A new DiagnosticInfo is attached in every case, so no template shares
                        // one with another.
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        // GetString100 is the activation requirement for cases 0 to 23; cases 24
                        // to 27 use GetString160 instead.
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        // The component string, GetString101, is the same in all 28 cases.
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        // The data type is set only in cases 0 to 19, the same cases that build
                        // DiagnosticData below.
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        // The table has three levels: a list of subsections, each a list of
                        // dictionaries. Each of cases 0 to 19 adds exactly one subsection holding
                        // one dictionary.
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        // The keys are resource strings, so GetString103, 105, 107 and 109 must
                        // return distinct non-null text. Dictionary.Add throws ArgumentException
                        // on a repeated key and ArgumentNullException on a null one, which would
                        // abort the whole GetBaseListContents call.
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        // GetString104 under this key marks an even-numbered case; odd cases store
                        // GetString113 here.
                        s.Add(StringResources.GetString103(), StringResources.GetString104());
                        // The value under this key follows the case number divided by 2, rounded
                        // down. When that is even (cases 0, 1, 4, 5, 8, 9 and so on) it is
                        // GetString106; when it is odd (cases 2, 3, 6, 7 and so on) it is
                        // GetString120.
                        s.Add(StringResources.GetString105(), StringResources.GetString106());
                        // The GetString107 key maps to GetString108 in all 20 cases that build a
                        // dictionary.
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        // Even cases store GetString110 under the GetString109 key; odd cases
                        // store GetString114.
                        s.Add(StringResources.GetString109(), StringResources.GetString110());
                        // The dictionary is attached only after all its entries are added.
                        x.Add(s);
                        // Only this one subsection is added, so DiagnosticData holds a single
                        // entry for each of cases 0 to 19.
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        // All 28 cases attach a new TaskArguments and set none of its properties.
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    // C# forbids falling through to the next case, so each template ends with
                    // break and never picks up fields from its neighbour.
                    break;
                // Template 1 sets the six-entry layout used by every odd case up to 19: the four
                // keys of case 0 plus GetString115 and GetString117.
                case 1:
                    // As in case 0, this is the only line of the case that SetBaseCount relies on.
                    currentIndex = 1;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString111();
                        // The TaskID comes from GetString112, distinct from case 0's GetString98.
                        model.CoreData.TaskID = StringResources.GetString112();
                        // The version getter is the same as case 0, so cases 0 and 1 differ only
                        // in name, ID and table contents.
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        // GetString113 sits here where the even cases use GetString104.
                        s.Add(StringResources.GetString103(), StringResources.GetString113());
                        // Cases 0 and 1 share GetString106 under this key; cases 2 and 3 switch to
                        // GetString120.
                        s.Add(StringResources.GetString105(), StringResources.GetString106());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        // GetString114 replaces the even cases' GetString110 under the
                        // GetString109 key.
                        s.Add(StringResources.GetString109(), StringResources.GetString114());
                        // This key and the next appear only in odd cases. GetString115 maps to
                        // GetString116 in every odd case from 1 to 19.
                        s.Add(StringResources.GetString115(), StringResources.GetString116());
                        // The value GetString110 also appears under GetString109 in the even
                        // cases. In this dictionary two keys may share a value; only the keys must
                        // be unique.
                        s.Add(StringResources.GetString117(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        // The table is complete before TaskArguments is attached; the order of
                        // these two steps does not affect the result.
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 2 matches case 0 except that GetString120 replaces GetString106 under
                // the GetString105 key.
                case 2:
                    currentIndex = 2;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString118();
                        // TaskID comes from GetString119.
                        model.CoreData.TaskID = StringResources.GetString119();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString104());
                        // GetString120 marks the second pair in each run of four: cases 2, 3, 6,
                        // 7, 10, 11, 14, 15, 18 and 19.
                        s.Add(StringResources.GetString105(), StringResources.GetString120());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 3 combines the odd-case six-entry layout with GetString120 under the
                // GetString105 key, as in case 2.
                case 3:
                    currentIndex = 3;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString121();
                        model.CoreData.TaskID = StringResources.GetString122();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString113());
                        // The GetString120 value, together with GetString113 above it, is what
                        // tells case 3's table apart from case 1's.
                        s.Add(StringResources.GetString105(), StringResources.GetString120());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString114());
                        s.Add(StringResources.GetString115(), StringResources.GetString116());
                        s.Add(StringResources.GetString117(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // From case 4 on, the four table layouts of cases 0 to 3 repeat in order. Cases 4
                // to 7, 8 to 11, 12 to 15 and 16 to 19 each copy 0 to 3 in their DiagnosticData
                // and differ only in TaskName and TaskID. Template 4 repeats case 0's layout.
                case 4:
                    currentIndex = 4;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString123();
                        // TaskID comes from GetString124; TaskName, just above, comes from
                        // GetString123.
                        model.CoreData.TaskID = StringResources.GetString124();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString104());
                        s.Add(StringResources.GetString105(), StringResources.GetString106());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 5 repeats case 1's six-entry layout with GetString106 under the
                // GetString105 key.
                case 5:
                    currentIndex = 5;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString125();
                        // TaskID comes from GetString126.
                        model.CoreData.TaskID = StringResources.GetString126();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString113());
                        s.Add(StringResources.GetString105(), StringResources.GetString106());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString114());
                        s.Add(StringResources.GetString115(), StringResources.GetString116());
                        s.Add(StringResources.GetString117(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 6 repeats case 2's four-entry layout with GetString120 under the
                // GetString105 key.
                case 6:
                    currentIndex = 6;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString127();
                        // TaskID comes from GetString128.
                        model.CoreData.TaskID = StringResources.GetString128();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString104());
                        s.Add(StringResources.GetString105(), StringResources.GetString120());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 7 repeats case 3's six-entry layout with GetString120 under the
                // GetString105 key.
                case 7:
                    currentIndex = 7;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString129();
                        // TaskID comes from GetString130.
                        model.CoreData.TaskID = StringResources.GetString130();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString113());
                        s.Add(StringResources.GetString105(), StringResources.GetString120());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString114());
                        s.Add(StringResources.GetString115(), StringResources.GetString116());
                        s.Add(StringResources.GetString117(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 8 starts the third run of four and repeats case 0's layout.
                case 8:
                    currentIndex = 8;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString131();
                        // TaskID comes from GetString132.
                        model.CoreData.TaskID = StringResources.GetString132();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString104());
                        s.Add(StringResources.GetString105(), StringResources.GetString106());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;

                // Template 9 repeats case 1's six-entry layout.
                case 9:
                    currentIndex = 9;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString133();
                        // TaskID comes from GetString134.
                        model.CoreData.TaskID = StringResources.GetString134();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString113());
                        s.Add(StringResources.GetString105(), StringResources.GetString106());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString114());
                        s.Add(StringResources.GetString115(), StringResources.GetString116());
                        s.Add(StringResources.GetString117(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 10 repeats case 2's layout, with GetString120 as the GetString105
                // value.
                case 10:
                    currentIndex = 10;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString135();
                        // TaskID comes from GetString136.
                        model.CoreData.TaskID = StringResources.GetString136();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString104());
                        s.Add(StringResources.GetString105(), StringResources.GetString120());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 11 repeats case 3's six-entry layout.
                case 11:
                    currentIndex = 11;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString137();
                        // TaskID comes from GetString138.
                        model.CoreData.TaskID = StringResources.GetString138();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString113());
                        s.Add(StringResources.GetString105(), StringResources.GetString120());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString114());
                        s.Add(StringResources.GetString115(), StringResources.GetString116());
                        s.Add(StringResources.GetString117(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 12 starts the fourth run of four and repeats case 0's layout.
                case 12:
                    currentIndex = 12;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString139();
                        // TaskID comes from GetString140.
                        model.CoreData.TaskID = StringResources.GetString140();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString104());
                        s.Add(StringResources.GetString105(), StringResources.GetString106());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 13 repeats case 1's six-entry layout.
                case 13:
                    currentIndex = 13;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString141();
                        // TaskID comes from GetString142.
                        model.CoreData.TaskID = StringResources.GetString142();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString113());
                        s.Add(StringResources.GetString105(), StringResources.GetString106());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString114());
                        s.Add(StringResources.GetString115(), StringResources.GetString116());
                        s.Add(StringResources.GetString117(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 14 repeats case 2's layout.
                case 14:
                    currentIndex = 14;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString143();
                        // TaskID comes from GetString144.
                        model.CoreData.TaskID = StringResources.GetString144();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString104());
                        s.Add(StringResources.GetString105(), StringResources.GetString120());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 15 repeats case 3's six-entry layout.
                case 15:
                    currentIndex = 15;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString145();
                        // TaskID comes from GetString146.
                        model.CoreData.TaskID = StringResources.GetString146();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString113());
                        s.Add(StringResources.GetString105(), StringResources.GetString120());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString114());
                        s.Add(StringResources.GetString115(), StringResources.GetString116());
                        s.Add(StringResources.GetString117(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 16 starts the last run of four and repeats case 0's layout.
                case 16:
                    currentIndex = 16;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString147();
                        // TaskID comes from GetString148.
                        model.CoreData.TaskID = StringResources.GetString148();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString104());
                        s.Add(StringResources.GetString105(), StringResources.GetString106());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 17 repeats case 1's six-entry layout.
                case 17:
                    currentIndex = 17;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString149();
                        // TaskID comes from GetString150.
                        model.CoreData.TaskID = StringResources.GetString150();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString113());
                        s.Add(StringResources.GetString105(), StringResources.GetString106());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString114());
                        s.Add(StringResources.GetString115(), StringResources.GetString116());
                        s.Add(StringResources.GetString117(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 18 repeats case 2's layout and is the last even case with a dictionary.
                case 18:
                    currentIndex = 18;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString151();
                        // TaskID comes from GetString152.
                        model.CoreData.TaskID = StringResources.GetString152();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString104());
                        s.Add(StringResources.GetString105(), StringResources.GetString120());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 19 repeats case 3's layout and is the last case to build
                // DiagnosticData.
                case 19:
                    currentIndex = 19;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString153();
                        // TaskID comes from GetString154.
                        model.CoreData.TaskID = StringResources.GetString154();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.DiagnosticInfo.DiagnosticDataType = StringResources.GetString102();
                        model.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();                  //DiagnosticData  
                        IList<IDictionary<string, string>> x = new List<IDictionary<string, string>>();                                //DiagnosticDataSubsection
                        IDictionary<string, string> s = new Dictionary<string, string>();                                              //DiagnosticDataSubsectionData
                        s.Add(StringResources.GetString103(), StringResources.GetString113());
                        s.Add(StringResources.GetString105(), StringResources.GetString120());
                        s.Add(StringResources.GetString107(), StringResources.GetString108());
                        s.Add(StringResources.GetString109(), StringResources.GetString114());
                        s.Add(StringResources.GetString115(), StringResources.GetString116());
                        s.Add(StringResources.GetString117(), StringResources.GetString110());
                        x.Add(s);
                        model.CoreData.DiagnosticInfo.DiagnosticData.Add(x);
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 20 sets neither DiagnosticDataType nor DiagnosticData, so those stay as
                // the new DiagnosticInfo leaves them. Code reading cases 20 to 27 must not assume
                // a table is present.
                case 20:
                    currentIndex = 20;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString106();
                        // TaskName, just above, uses GetString106, the same getter that supplies
                        // the GetString105 value in cases 0, 1, 4, 5 and so on.
                        model.CoreData.TaskID = StringResources.GetString155();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        // TaskArguments is attached directly after the component, since this case
                        // builds no table.
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 21 has the same shape as case 20: version set, no data type and no
                // table.
                case 21:
                    currentIndex = 21;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString120();
                        // TaskName, just above, reads GetString120, the other getter used for the
                        // GetString105 value, as in cases 2, 3, 6, 7 and so on.
                        model.CoreData.TaskID = StringResources.GetString156();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 22 is the last case to assign TaskVersion.
                case 22:
                    currentIndex = 22;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString108();
                        // TaskName, just above, reads GetString108, the value every dictionary
                        // stores under the GetString107 key.
                        model.CoreData.TaskID = StringResources.GetString157();
                        model.CoreData.TaskVersion = StringResources.GetString99();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 23 drops TaskVersion as well as the table, so the value left by the
                // CDXDataContract constructor stays in place.
                case 23: 
                    currentIndex = 23;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString104();
                        // TaskName, just above, reads GetString104, the even cases' value under
                        // GetString103.
                        model.CoreData.TaskID = StringResources.GetString158();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        // Case 23 is the last case to use GetString100 for the activation
                        // requirement.
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString100();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 24 has the same shape as case 23 but a different activation
                // requirement.
                case 24:
                    currentIndex = 24;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString110();
                        // TaskName, just above, reads GetString110, the even cases' value under
                        // GetString109.
                        model.CoreData.TaskID = StringResources.GetString159();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        // GetString160 replaces GetString100 here and in cases 25 to 27.
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString160();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;               
                // Template 25 has the same shape as case 24.
                case 25:
                    currentIndex = 25;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString114();
                        // TaskName, just above, reads GetString114, the odd cases' value under
                        // GetString109.
                        model.CoreData.TaskID = StringResources.GetString161();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString160();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 26 has the same shape as cases 24 and 25 and is the last case with a
                // TaskID.
                case 26:
                    currentIndex = 26;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString116();
                        // TaskName, just above, reads GetString116, the odd cases' value under
                        // GetString115; this TaskID, GetString162, is the last one set.
                        model.CoreData.TaskID = StringResources.GetString162();
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString160();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
                // Template 27 is the highest number, so SetBaseCount's probe of 28 is the first
                // miss and count ends at 28.
                case 27:
                    currentIndex = 27;
                    if (fillData)
                    {
                        ////CoreData  
                        model.CoreData.TaskName = StringResources.GetString163();
                        // Case 27 is the only case that assigns no TaskID, so that field keeps
                        // whatever the CDXDataContract constructor gave it.
                        model.CoreData.DiagnosticInfo = new DiagnosticInfo();

                        model.CoreData.DiagnosticInfo.DiagnosticName = model.CoreData.TaskName; //DiagnosticName : Task Name
                        // Like cases 24 to 26, this case takes its activation requirement from
                        // GetString160.
                        model.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringResources.GetString160();
                        model.CoreData.DiagnosticInfo.DiagnosticComponent = StringResources.GetString101();
                        model.CoreData.TaskArguments = new TaskArguments();
                    }
                    break;
            };

            // The contract is returned whether or not a case matched. With no match, or with
            // fillData false, the caller gets the contract as constructed, and only currentIndex
            // shows which happened: -1 for no match, the case number otherwise.
            return model;
        }
        #endregion

    }
}
