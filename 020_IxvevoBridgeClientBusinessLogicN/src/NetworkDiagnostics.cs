/*
 * Builds a fixed catalogue of network diagnostic task descriptions indexed 0 to 7, each a
 * CDXDataContract whose names, IDs and requirements come from StringTable lookups.
 * GetBaseValueByScore is the single source of entries: it sets currentIndex to the requested index
 * when that index is known, and otherwise leaves it at -1. SetBaseCount finds the catalogue size
 * by probing indices upward until currentIndex stays -1. GetBaseListContents then builds each
 * entry in full. The count field, set in the constructor and refreshed by Count, bounds the list
 * that GetBaseListContents returns.
 */
using App.Strings;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using IXVEVO.Vision.Models.CDX;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL;

public class NetworkDiagnostics
{
    /// <summary>
    /// Number of known catalogue entries as found by SetBaseCount; with cases 0 to 7 it comes to 8.
    /// GetBaseListContents reads it without recounting.
    /// </summary>
    protected int count;
    /// <summary>
    /// Index matched by the last GetBaseValueByScore call, or -1 when that call found no entry.
    /// SetBaseCount uses it as its loop signal, so it is state shared between calls rather than a
    /// result of any one call.
    /// </summary>
    protected int currentIndex = -1;

    /// <summary>
    /// Counts the entries at once, so count is ready before GetBaseListContents is ever called.
    /// </summary>
    public NetworkDiagnostics()
    {
        MakeNew();
    }

    /// <summary>
    /// Resets the match marker first and then counts entries; SetBaseCount always ends with
    /// currentIndex back at -1.
    /// </summary>
    protected void MakeNew()
    {
        Clear();

        SetBaseCount();
    }

    /// <summary>
    /// Only resets the match marker; count is left untouched.
    /// </summary>
    protected void Clear()
    {
        currentIndex = -1;
    }

    /// <summary>
    /// Recounts on every call, so the result follows the cases in GetBaseValueByScore rather than a
    /// stored value.
    /// </summary>
    public int Count()
    {
        SetBaseCount();

        return count;
    }

    /// <summary>
    /// Returns a new list with one fully filled contract for each index from 0 to count - 1, in
    /// index order. Afterwards currentIndex holds the last index built, which is 7 for eight
    /// entries.
    /// </summary>
    public IList<CDXDataContract> GetBaseListContents()
    {
        var x = 0;
        IList<CDXDataContract> contracts = new List<CDXDataContract>();
        for (; x < count; x++) contracts.Add(GetBaseValueByScore(x, true));

        return contracts;
    }

    /// <summary>
    /// Probes indices 0, 1, 2 and so on without filling data, and each hit raises count. For
    /// example, probes 0 through 7 each set currentIndex and bring count to 8. Probe 8 matches no
    /// case, so currentIndex stays -1 and the loop stops with count 8. A gap in the case numbers
    /// would end the count at that gap.
    /// </summary>
    protected void SetBaseCount()
    {
        count = 0;
        do
        {
            GetBaseValueByScore(count, false);
            if (currentIndex != -1) count++;
        } while (currentIndex != -1);
    }

    /// <summary>
    /// Returns a new contract for the given index. With fillData false it only sets currentIndex,
    /// which is how SetBaseCount tests whether an index exists without building the entry.
    /// </summary>
    protected CDXDataContract GetBaseValueByScore(int inComingScore, bool fillData = false)
    {
        var dataReturn = new CDXDataContract();

        // Resetting first makes an unmatched index report -1 instead of the previous call's match.
        Clear();

        switch (inComingScore)
        {
            // Entry 0 is the only one that also sets a data type and a diagnostic data table,
            // which is one list holding one dictionary with a single key-value pair. Its
            // activation requirement also comes from a different string than entries 1 to 7.
            case 0:
                currentIndex = 0;
                if (fillData)
                {
                    dataReturn.CoreData.TaskName = StringTable.LookupString30();
                    dataReturn.CoreData.TaskID = StringTable.LookupString31();
                    dataReturn.CoreData.TaskVersion = StringTable.LookupString32();
                    dataReturn.CoreData.DiagnosticInfo = new DiagnosticInfo();
                    // All eight entries copy the task name into the diagnostic name.
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticName = dataReturn.CoreData.TaskName;
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringTable.LookupString33();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticComponent = StringTable.LookupString34();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticDataType = StringTable.LookupString35();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticData = new List<IList<IDictionary<string, string>>>();
                    IList<IDictionary<string, string>> diagResults = new List<IDictionary<string, string>>();
                    IDictionary<string, string> diagResult = new Dictionary<string, string>();
                    diagResult.Add(StringTable.LookupString36(), StringTable.LookupString37());
                    diagResults.Add(diagResult);
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticData.Add(diagResults);
                    dataReturn.CoreData.TaskArguments = new TaskArguments();
                }

                break;
            // Entries 1 to 7 differ only in their task name and ID strings. Version, activation
            // requirement and component come from the same lookups, and no diagnostic data is
            // attached.
            case 1:
                currentIndex = 1;
                if (fillData)
                {
                    dataReturn.CoreData.TaskName = StringTable.LookupString37();
                    dataReturn.CoreData.TaskID = StringTable.LookupString38();
                    dataReturn.CoreData.TaskVersion = StringTable.LookupString32();
                    dataReturn.CoreData.DiagnosticInfo = new DiagnosticInfo();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticName = dataReturn.CoreData.TaskName;
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringTable.LookupString39();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticComponent = StringTable.LookupString34();
                    dataReturn.CoreData.TaskArguments = new TaskArguments();
                }

                break;
            case 2:
                currentIndex = 2;
                if (fillData)
                {
                    dataReturn.CoreData.TaskName = StringTable.LookupString40();
                    dataReturn.CoreData.TaskID = StringTable.LookupString41();
                    dataReturn.CoreData.TaskVersion = StringTable.LookupString32();
                    dataReturn.CoreData.DiagnosticInfo = new DiagnosticInfo();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticName = dataReturn.CoreData.TaskName;
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringTable.LookupString39();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticComponent = StringTable.LookupString34();
                    dataReturn.CoreData.TaskArguments = new TaskArguments();
                }

                break;
            case 3:
                currentIndex = 3;
                if (fillData)
                {
                    dataReturn.CoreData.TaskName = StringTable.LookupString42();
                    dataReturn.CoreData.TaskID = StringTable.LookupString43();
                    dataReturn.CoreData.TaskVersion = StringTable.LookupString32();
                    dataReturn.CoreData.DiagnosticInfo = new DiagnosticInfo();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticName = dataReturn.CoreData.TaskName;
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringTable.LookupString39();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticComponent = StringTable.LookupString34();
                    dataReturn.CoreData.TaskArguments = new TaskArguments();
                }

                break;
            case 4:
                currentIndex = 4;
                if (fillData)
                {
                    dataReturn.CoreData.TaskName = StringTable.LookupString44();
                    dataReturn.CoreData.TaskID = StringTable.LookupString45();
                    dataReturn.CoreData.TaskVersion = StringTable.LookupString32();
                    dataReturn.CoreData.DiagnosticInfo = new DiagnosticInfo();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticName = dataReturn.CoreData.TaskName;
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringTable.LookupString39();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticComponent = StringTable.LookupString34();
                    dataReturn.CoreData.TaskArguments = new TaskArguments();
                }

                break;
            case 5:
                currentIndex = 5;
                if (fillData)
                {
                    dataReturn.CoreData.TaskName = StringTable.LookupString46();
                    dataReturn.CoreData.TaskID = StringTable.LookupString47();
                    dataReturn.CoreData.TaskVersion = StringTable.LookupString32();
                    dataReturn.CoreData.DiagnosticInfo = new DiagnosticInfo();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticName = dataReturn.CoreData.TaskName;
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringTable.LookupString39();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticComponent = StringTable.LookupString34();
                    dataReturn.CoreData.TaskArguments = new TaskArguments();
                }

                break;
            case 6:
                currentIndex = 6;
                if (fillData)
                {
                    dataReturn.CoreData.TaskName = StringTable.LookupString48();
                    dataReturn.CoreData.TaskID = StringTable.LookupString49();
                    dataReturn.CoreData.TaskVersion = StringTable.LookupString32();
                    dataReturn.CoreData.DiagnosticInfo = new DiagnosticInfo();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticName = dataReturn.CoreData.TaskName;
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringTable.LookupString39();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticComponent = StringTable.LookupString34();
                    dataReturn.CoreData.TaskArguments = new TaskArguments();
                }

                break;
            case 7:
                currentIndex = 7;
                if (fillData)
                {
                    dataReturn.CoreData.TaskName = StringTable.LookupString50();
                    dataReturn.CoreData.TaskID = StringTable.LookupString51();
                    dataReturn.CoreData.TaskVersion = StringTable.LookupString32();
                    dataReturn.CoreData.DiagnosticInfo = new DiagnosticInfo();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticName = dataReturn.CoreData.TaskName;
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticActivationRequirement = StringTable.LookupString39();
                    dataReturn.CoreData.DiagnosticInfo.DiagnosticComponent = StringTable.LookupString34();
                    dataReturn.CoreData.TaskArguments = new TaskArguments();
                }

                break;
        }

        // For an index outside 0 to 7, the contract comes back as constructed with none of these
        // fields set, and currentIndex stays -1.
        return dataReturn;
    }
}
