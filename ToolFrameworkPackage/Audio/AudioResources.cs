// Missing tables of 076 AudioWrapper. Definitions stands for its encoded text table (defStrings);
// the encoded data is not in the repository, so every entry reads as empty text (hidden texts are
// expected). AudioResources is the test-tone table, read through 076 a.K, the resource class that
// holds its "field-wav5" sound; the sound itself did not come with the program.
using System.IO;
using System.Linq;

namespace ToolFrameworkPackage
{
    internal static class Definitions
    {
        public static readonly string[] defStrings = Enumerable.Repeat(string.Empty, 62).ToArray();
    }

    internal static class AudioResources
    {
        internal static UnmanagedMemoryStream fieldwav5 => a.K.fieldwav5;
    }
}
