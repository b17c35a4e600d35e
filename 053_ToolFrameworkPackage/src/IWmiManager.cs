/*
 * Defines product family categories and a manager contract that exposes one IWmi handle for WMI
 * queries.
 */
namespace ToolFrameworkPackage
{
    public enum FamilyTypeEnumerator
    {
        CommercialNoteBook,
        ConsumerNotebook,
        Gaming,
        Perseus,
        Other,
        Consumer,
        Workstation,
        notebook,
        slateDetachable
    }
    public interface IWmiManager
    {
        IWmi WmiHandle { get; }
    }
}
