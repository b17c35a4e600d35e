/*
 * Checks the format of a failure ID and returns either a fixed parameter string or an error
 * message.
 */
using System.Text.RegularExpressions;

namespace SureCheck
{
    internal class WarrantyCode
    {
        public string GetWarrantyCodeParams(string failurId)
        {
            string ret = string.Empty;
            if (IsValidFailureIdFormat(failurId)) {
                ret = "{failureId:xxxx-xxxx-xxxx-xxxx,productName:123ProductName,origin:CymeTors}";
            } else {
                ret = "Error: Invalid Failure ID";
            }

            return ret;
        }

        /// <summary>
        /// The pattern is not anchored, so four hyphen-joined groups of lowercase letters or digits
        /// anywhere in the text match. For example, ab12-cd34-ef56-7890 passes and
        /// AB12-CD34-EF56-7890 fails.
        /// </summary>
        private bool IsValidFailureIdFormat(string failureId)
        {
            string fragment = @"[a-z\d]{4,4}";
            Regex regex = new Regex(string.Format(@"{0}-{0}-{0}-{0}", fragment));
            return regex.Match(failureId).Success;
        }
    }
}
