namespace WelroLia
{
    /// <summary>
    /// One monitor found by VideoIOTest.DetectControllers: the WMI instance name, the EDID monitor
    /// name, the EDID manufacturer code and the connector kind reported by WMI.
    /// </summary>
    public class DisplayTargetWithMonitor
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string ConnectionKind { get; set; }
        public string PhysicalConnector { get; set; }

        public override string ToString() => $"{Name} {DisplayName} {ConnectionKind} {PhysicalConnector}";
    }
}
