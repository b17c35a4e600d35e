namespace SureCheckComServer.Packets
{
    /// <summary>
    /// Write Operation for UserAgreedToPrivacyStatement
    /// into Windows Registry
    /// </summary>
    public class WindowsRegistry : Interfaces.IWindowsRegistry
    {
        /// <summary>
        /// UserAgreedToPrivacyStatement - DWORD
        /// 0 - User did not agree to privacy statement
        /// 1 - User has agreed to privacy statement
        /// </summary>
        public bool UserAgreedToPrivacyStatement
        {
            get
            {
                // Any stored value other than the agree code, including the disagree code, reads
                // as false.
                return SureCheckApi.Packets.DorlabexRegistry.GetUserAgreedToPrivacyStatement() ==
                                                        (int)PrivacyStatement.AgreePrivacyStatement;
            }

            // The two ifs are exclusive, so exactly one code is written on every set, even when
            // unchanged.
            set
            {
                if (value == true)
                {
                    SureCheckApi.Packets.DorlabexRegistry.SetUserAgreedToPrivacyStatement((int)PrivacyStatement.AgreePrivacyStatement);
                }

                if (value == false)
                {
                    SureCheckApi.Packets.DorlabexRegistry.SetUserAgreedToPrivacyStatement((int)PrivacyStatement.NotAgreePrivacyStatement);
                }
            }
        }
    }
}
