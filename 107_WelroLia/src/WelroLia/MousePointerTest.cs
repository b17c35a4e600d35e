/*
 * Turns a JSON record of a mouse pointer test into a pass or fail code. MousePointerTestGuiData
 * holds the raw text in RawData. Its ComputeResult parses that text with Json.NET into Payload_V2,
 * falls back to a fixed sample when the text is empty, unparsable or null, and caches the outcome.
 * Payload_V2 compares its Actual and Expected counts field by field, giving 0 on a match and 1
 * otherwise. ShowActual and ShowExpected return JSON only after ComputeResult has run, because
 * that is where the parsed data is stored.
 */
using Newtonsoft.Json;

namespace WelroLia
{
    internal class MousePointerTestGuiData
    {
        /// <summary>
        /// Holds the first result; once it is set, ComputeResult returns it and ignores any later
        /// change to RawData.
        /// </summary>
        private int? computedResult = null;
        
        /// <summary>
        /// Set only by ComputeResult, so it stays null before then and both Show methods return an
        /// empty string.
        /// </summary>
        private IPointerTestGuiResultData guiData;

        public string RawData { get; set; }

        public string ShowActual()
        {
            if (this.guiData == null) { return ""; }
            return this.guiData.ShowActual();
        }
        public string ShowExpected()
        {
            if (this.guiData == null) { return ""; }
            return this.guiData.ShowExpected();
        }
        public int ComputeResult()
        {
            if (this.computedResult.HasValue) { return this.computedResult.Value; }

            // In the fallback sample, Actual is all zero but Expected has Left and Right of 2.
            // Left 0 differs from 2, so the sample yields 1, a fail.
            Payload_V2 dummy = new Payload_V2
            {
                Actual = new Payload_V2.MousePointerTest
                {
                    Cursor = 0,
                    Center = 0,
                    Right = 0,
                    Left = 0,
                },
                Expected = new Payload_V2.MousePointerTest
                {
                    Cursor = 0,
                    Center = 0,
                    Right = 2,
                    Left = 2,
                }
            };

            if (string.IsNullOrEmpty(this.RawData))
            {
                this.guiData = dummy;
            }
            else
            {
                // Any exception thrown while parsing, such as one from malformed JSON, is
                // swallowed and the fallback sample is used.
                try
                {
                    this.guiData = JsonConvert.DeserializeObject<Payload_V2>(this.RawData) ?? dummy;
                }
                catch
                {
                    this.guiData = dummy;
                }
            }
            // If RawData deserializes to null, for example the JSON literal null, the fallback
            // sample is used instead.
            this.computedResult = this.guiData.ComputeResult();
            return this.computedResult.Value;
        }
        public class Payload_V2 : IPointerTestGuiResultData
        {
            /// <summary>
            /// Json.NET fills these public fields from matching JSON properties, and any count
            /// absent inside them stays 0.
            /// </summary>
            public MousePointerTest Actual;
            public MousePointerTest Expected;
            public int ComputeResult()
            {
                // Compares with the overloaded operator, so equal counts in every field pass even
                // when the two objects differ. If either is null this returns 1.
                if (this.Actual is null || this.Actual != this.Expected)
                {
                    return 1;
                }
                return 0;
            }

            public string ShowActual()
            {
                // A null Actual serializes as the text null.
                return JsonConvert.SerializeObject(Actual);
            }

            public string ShowExpected()
            {
                return JsonConvert.SerializeObject(Expected);
            }

            public class MousePointerTest
            {
                public int Cursor;
                public int Left;
                public int Right;
                public int Center;

                public override int GetHashCode()
                {
                    return base.GetHashCode();
                }
                public override bool Equals(object obj)
                {
                    // Delegates to the operator so that Equals and == agree on field-by-field
                    // equality.
                    return obj is MousePointerTest other && other == this;
                }
                public static bool operator ==(MousePointerTest obj1, MousePointerTest obj2)
                {
                    // This also covers two nulls, which compare equal.
                    if (ReferenceEquals(obj1, obj2)) { return true; }
                    if (obj1 is null || obj2 is null) { return false; }
                    return
                        (obj1.Cursor == obj2.Cursor)
                        && (obj1.Left == obj2.Left)
                        && (obj1.Right== obj2.Right)
                        && (obj1.Center == obj2.Center);
                }
                public static bool operator !=(MousePointerTest obj1, MousePointerTest obj2)
                {
                    return !(obj1 == obj2);
                }

            }

        }
    }

    internal interface IPointerTestGuiResultData
    {
        int ComputeResult();
        string ShowActual();

        string ShowExpected();
    }

}
