// Missing element/attribute names of the CEEment XML (104 CeementInfo) and a three-value tuple
// the HTML log template takes as JSON (104 HTMLLogger).
namespace ToolFrameworkPackage
{
    public static class TagName
    {
        public const string Data = "Data";
        public const string Id = "Id";
        public const string Value = "Value";
    }

    public static class TagValue
    {
        public const string NotSet = "NotSet";
    }

    public class Triplet<T1, T2, T3>
    {
        public Triplet(T1 first, T2 second, T3 third)
        {
            First = first;
            Second = second;
            Third = third;
        }

        public T1 First { get; }

        public T2 Second { get; }

        public T3 Third { get; }
    }
}
