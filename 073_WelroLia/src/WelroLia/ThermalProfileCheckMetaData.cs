/*
 * Holds the outcome of a thermal profile check. Cancellation, the error code and the text are all
 * derived from Profiles on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class ThermalProfileCheckMetaData : ResultMetaData
    {
        public List<ThermalProfile> Profiles { get; set; } = new List<ThermalProfile>();

        public override bool IsCancelled 
        {
            get 
            {
                return Profiles.Count() == 0;
            }

            set
            {
// The assigned value is dropped, so IsCancelled stays true exactly when Profiles is empty.
;                // Do nothing 
            }
        }
    
        public override bool ForceCancelToPass
        {
            get 
            {
                return false;
            }
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, Profiles.Select(t => Text.StringTable.TextEntry628() + t.ThermalMode.ToString() + Text.StringTable.TextEntry629() + t.Status.ToString()));
        }

        public override int ToolError
        {
            get
            {
                // One failed profile is enough to give 1, however many others passed.
                return Profiles.Where(t => t.Status == ThermalProfileChangeStateEnumerator.Fail).Any() ? 1 : 0;
            }
        }
    }
}
