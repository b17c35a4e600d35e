namespace SureCheckComServer.Packets
{
    /// <summary>
    /// Values stored in the registry for the user's answer to the privacy statement.
    /// </summary>
    public enum PrivacyStatement
    {
        NotAgreePrivacyStatement = 0,
        AgreePrivacyStatement = 1
    }
}
