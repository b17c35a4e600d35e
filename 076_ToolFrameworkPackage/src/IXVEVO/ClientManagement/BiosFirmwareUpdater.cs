using System;

namespace IXVEVO.ClientManagement
{
    /// <summary>
    /// Class that handles all BIOS update related functions
    /// </summary>
    public class BiosFirmwareUpdater
    {
        /// <summary>
        /// Class to describe current or latest BIOS information
        /// </summary>
        public class BiosInformation
        {
            // Expose public strings because they make more sense
            public string Ver { get; set; }
            /// <summary>
            /// Holds the date text exactly as matched, in either yyyy-MM-dd or MM/dd/yyyy form, so
            /// it is not normalised.
            /// </summary>
            public string Date { get; set; }
            private string Raw { get; set; }
            
            // So we can see the BIOS via Console.WriteLine() easily
            public override string ToString()
            {
                // Null for instances built by the parameterless constructor, because the JSON path
                // never sets Raw.
                return Raw;
            }
            
            // Needed for JSON Deserialization
            public BiosInformation()
            {
            }

            // Map CM_BiosVersion to this class (internal)
            internal BiosInformation(CM_BiosVersion bios)
            {
                Ver = bios.Ver;
                Date = bios.DateAsString;
                Raw = bios.ToString();
            }
        }

        /// <summary>
        /// Convenience function to get current BIOS Version and latest BIOS version and some other important info we need
        /// </summary>
        /// <returns>BiosFirmwareUpdater instance that has all the information we might need</returns>
        static public BiosFirmwareUpdater Get()
        {
            BiosFirmwareUpdater updater = new BiosFirmwareUpdater();

            try
            {
                using (var client = new ClientManagement())
                {
                    // Get Current BIOS
                    CM_BiosVersion CurrentBios = client.GetSetting<CM_BiosVersion>(ClientManagement.CM_Name.CybeZoVersion);
                    // A failure here or below is caught as a whole, so CurrentBios and LatestBios
                    // may stay null when CanUpdate is false.
                    updater.CurrentBios = new BiosInformation(CurrentBios);

                    // Get Latest BIOS
                    CM_BiosVersion LatestBios;
                    // LatestBios is the entry with the latest release date, while NeedsUpdate
                    // comes from a separate check, so the two may disagree.
                    updater.NeedsUpdate = client.NeedBiosUpdate(out LatestBios);
                    updater.LatestBios = new BiosInformation(LatestBios);
                    
                    // Unsupported scenario #1: Do not support if BIOS password is set
                    // as of CMSL 1.3 we cannot set BIOS update password
                    if (client.GetCYBEZOSetupPasswordIsSet())
                    {
                        // Thrown on purpose so the catch below records the message as Reason
                        // instead of failing the caller.
                        throw new Exception("BIOS setup password is set. Cannot continue. You need to remove BIOS password  prior to flashing using this tool.");
                    }

                    // Reached only after both versions were read and no setup password was found.
                    updater.CanUpdate = true;
                    updater.Reason = "No problem found.";
                }
            }
            catch (Exception ex)
            {
                updater.CanUpdate = false;
                // Any failure in reading or checking turns into CanUpdate false with the message
                // kept for the caller.
                updater.Reason = ex.Message ?? "";
            }
        
            return updater;
        }

        static public BiosFirmwareUpdater FlashLatest(BiosFirmwareUpdater biosUpdater)
        {
            using (var client = new ClientManagement())
            {
                // Returns unchanged if Get found a blocker, so flashing is never tried in that
                // case.
                if (!biosUpdater.CanUpdate)
                    return biosUpdater;

                try
                {
                    // Flash the latest BIOS
                    client.FlashLatest();

                    // Set only when the flash command returns without throwing.
                    biosUpdater.NeedRestart = true;
                }
                catch (Exception ex)
                {
                    // Remember the reason of failure
                    biosUpdater.CanUpdate = false;
                    biosUpdater.Reason = ex.Message;
                }
                return biosUpdater;
            }
        }

        public BiosInformation CurrentBios { get; set; }
        public BiosInformation LatestBios { get; set; }
        public bool NeedsUpdate { get; set; }
        public bool CanUpdate { get; set; }
        /// <summary>
        /// Defaults to false, and is set to true only after a flash completes.
        /// </summary>
        public bool NeedRestart { get; set; } = false;
        public string Reason { get; set; }
    }
}
