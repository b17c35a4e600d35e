/*
 * Turns a JSON payload stored in UiData into a VideoPaletteEventArgs and derives the test outcome
 * from it. An empty UiData reads as cancelled; otherwise ToolError compares the expected and
 * actual number arrays in order, and Result maps that to pass or fail. ToString renders the parsed
 * verdict and both lists, or falls back to the base text. The derived members are JsonIgnore'd and
 * recomputed from UiData on each read.
 */
using System;
using Localization;
using Newtonsoft.Json;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Shape of the UiData JSON; either array may be absent and is then null.
    /// </summary>
    public class VideoPaletteEventArgs
    {
        public bool Result;
        public int[]? ExpectedNumbers;
        public int[]? ActualNumbers;
    }

    public class VideoPaletteResultMetaData : ResultMetaData
    {
        [JsonIgnore]
        protected virtual ETestResult Result => IsCancelled ? ETestResult.Cancelled : ToolError == 0 ? ETestResult.Pass : ETestResult.Fail;

        [JsonIgnore]
        [Ceement("d16")]
        protected string CeementResult => (Convert.ToInt32(Result) + Convert.ToInt32(this.TestName)).ToString(StringTable.GetString93());

        public enum ToolName
        {
            VideoPalette = 256,
        }

        [JsonIgnore]
        public VideoPaletteEventArgs? VideoPaletteDataReceived
        {
            get
            {
                try
                {
                    // Malformed JSON is swallowed and treated like missing data, returning null.
                    return UiData != null ? JsonConvert.DeserializeObject<VideoPaletteEventArgs>(UiData) : null;
                }
                catch (Exception)
                {
                }
                return null;
            }
        }
        public string? UiData { get; set; }

        [JsonIgnore]
        public override bool IsCancelled
        {
            // The getter ignores any stored value; cancellation follows UiData alone.
            get => string.IsNullOrEmpty(UiData);

            set => base.IsCancelled = value;
        }

        [JsonIgnore]
        public override bool ForceCancelToPass
        {
            get => !string.IsNullOrEmpty(UiData);

            set => base.ForceCancelToPass = value;
        }

        public override string ToString()
        {
            var data = VideoPaletteDataReceived;
            if (string.IsNullOrEmpty(UiData) || data == null) return base.ToString();
            string resultString = data.Result ? StringTable.GetString95() : StringTable.GetString94();
            string expectedNumbers = string.Join(StringTable.GetString96(), data.ExpectedNumbers ?? Array.Empty<int>());
            string actualNumbers = string.Join(StringTable.GetString96(), data.ActualNumbers ?? Array.Empty<int>());
            return $"{StringTable.GetString97()}{resultString}{StringTable.GetString98()}{expectedNumbers}{StringTable.GetString99()}{actualNumbers}";
        }
        [JsonIgnore]
        public override int ToolError
        {
            get
            {
                // Missing data or either missing array counts as no error.
                if (string.IsNullOrEmpty(UiData) || VideoPaletteDataReceived?.ExpectedNumbers == null || VideoPaletteDataReceived.ActualNumbers == null)
                    return 0;
                // Order matters: expected [1,2] against actual [2,1] gives 1.
                return !VideoPaletteDataReceived.ExpectedNumbers.SequenceEqual(VideoPaletteDataReceived.ActualNumbers) ? 1 : 0;
            }
        }
        public ToolName TestName { get; set; } = ToolName.VideoPalette;
    }
}
