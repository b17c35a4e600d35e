using System;
using System.Text;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
    /// <summary>
    /// Encodes a pass ID: the diagnostics type, the test date, the test type and id and the four
    /// version parts, as upper-case hex fields in groups of six separated by dashes.
    /// </summary>
    public static class PassIDHelper
    {
        public static string EncodePassID(PassIDDecodedInformation passInfo)
        {
            var raw = new StringBuilder();
            raw.Append(passInfo.DiagsType);
            raw.Append(passInfo.Year.ToString("X3"));
            raw.Append(passInfo.Month.ToString("X1"));
            raw.Append(passInfo.Day.ToString("X2"));
            raw.Append(passInfo.TestType.ToString("X2"));
            raw.Append(passInfo.TestID.ToString("X2"));
            foreach (string part in passInfo.DiagsVersionArray ?? Array.Empty<string>())
            {
                raw.Append(int.TryParse(part, out int number) ? number.ToString("X2") : "00");
            }

            var grouped = new StringBuilder();
            for (int i = 0; i < raw.Length; i++)
            {
                if (i > 0 && i % 6 == 0)
                {
                    grouped.Append('-');
                }
                grouped.Append(char.ToUpperInvariant(raw[i]));
            }
            return grouped.ToString();
        }
    }
}
