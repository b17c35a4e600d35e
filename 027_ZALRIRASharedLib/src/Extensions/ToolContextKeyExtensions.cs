using ZALRIRA.StandardComponents;
using System.Text.RegularExpressions;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedLib.Extensions
{
    public static class ToolContextKeyExtensions
    {
        private static readonly Regex _toReplace = new(@"-{2,}");
        /// <summary>
        /// For a given tool context key, make the InstanceId compatible with the 
        /// CSS, URI, and Element ID requirements.
        /// </summary>
        public static string ToToolInstanceId(this IToolContextKey contextKey)
        {
            // Instance is appended after a hyphen only when it is not blank. Runs of hyphens then
            // collapse to one, so Id "disk-" with Instance "2" gives "disk-2".
            return _toReplace.Replace($"{contextKey.Id}{(string.IsNullOrWhiteSpace(contextKey.Instance) ? string.Empty : $"-{contextKey.Instance}")}", "-");
        }
    }
}
