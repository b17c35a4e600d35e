/*
 * Pairs a string named Js with a test context, both settable.
 */
using System.Text.Json.Serialization;

namespace Interfaces
{
    public interface ICustomComponentInfo
    {
        string Js { get; set; }
        ITestContext TestContext { get; set; }
    }
}
