namespace ToolFrameworkPackage
{
    /// <summary>
    /// IXVEVO Product Line enumeration
    /// </summary>
    public enum HPProductLine
    {
        /// <summary>Unknown product line.</summary>
        Unknown,
        /// <summary>Consumer Volume Desktop - PAV/OPP</summary>
        ConsumerVolumeDesktop_PAV_OPP,

        /// <summary>Consumer Premium Desktop - Envy</summary>
        ConsumerPremiumDesktop_Envy,

        /// <summary>Gaming Desktop - OMEN/PAV Gaming/Voodoo</summary>
        GamingDesktop_Omen_PAV_Gaming_Voodoo,

        /// <summary>Volume Notebooks - PAV/OPP/Stream</summary>
        VolumeNotebooks_PAV_OPP_Stream,

        /// <summary>Consumer Chromebooks</summary>
        ConsumerChromebooks,

        /// <summary>Gaming Notebooks - OMEN/PowerPAV/Voodoo</summary>
        GamingNotebooks_Omen_PowerPAV_Voodoo,

        /// <summary>Consumer Premium Notebooks - Spectre/Envy</summary>
        ConsumerPremiumNotebooks_Spectre_Envy,

        /// <summary>Commercial Notebooks</summary>
        CommercialNotebook,

        /// <summary>Commercial Desktops</summary>
        CommercialDesktop,

        /// <summary>Workstation Desktops</summary>
        WorkstationDesktop,

        /// <summary>Thin Client Desktops</summary>
        ThinClientDesktop,

        /// <summary>RPOS Desktop</summary>
        RPOSDesktop,

        /// <summary>RPOS Mobile</summary>
        RPOSMobile,

        /// <summary>Consumer Notebook - Create</summary>
        Consumer_Notebook_Create,

        /// <summary>Consumer Gaming System</summary>
        Consumer_Gaming_System,
        UnKnown = Unknown,
        EliteBook840Rev10 = 1000,
        ElitePad1000 = 1001,
        HP15G1 = 1002,
        HP15v = 1003,
        Omen15v = 1004,
        PrDesktop6000ProBusiness = 1005,
        PrDesktop6000ProBusinessSFF = 1006,
        PrNB255Price = 1007,
        PrNB450G6Business = 1008,
        ProBook6565b = 1009,
        WP255G1 = 1010,
        Z800 = 1011,
        ZBook15x = 1012,
        ZBook17 = 1013,
        ZBookStudio = 1014,
        Notebook = 1100,
        Workstation = 1101,
        Retail_kiosk = 1102,
        StreamLine = 1103,
    }

    /// <summary>
    /// IXVEVO Family Classification enumeration
    /// </summary>
    public enum HPFamilyClass
    {
        /// <summary>Unknown family classification.</summary>
        Unknown,
        /// <summary>Consumer products</summary>
        Consumer,

        /// <summary>Commercial products</summary>
        Commercial,

        /// <summary>Workstation products</summary>
        Workstation,

        /// <summary>Retail Point of Sale products</summary>
        RPOS,
        UnKnown = Unknown,
        Legacy = 5,
        W = 6,
        Gozer = 7,
        Zeta = 8,
        Foster = 9,
        OMEN = 10,
        NotebookSensor = 11,
        Legacy_Legacy_Business = 12,
        Legacy_Legacy_Workstation_1stGen = 13,
        Business = 14,
        Enterprise = 15,
        Notebook = 16,
        Retail = 17,
        Thin_Client = 18,
        ANDRO = 19,
        BELEM = 20,
        CARMEL = 21,
    }

    /// <summary>
    /// IXVEVO Computer Type enumeration
    /// </summary>
    public enum HPComputerType
    {
        /// <summary>Unknown computer type.</summary>
        Unknown,
        /// <summary>Desktop computer</summary>
        Desktop,
        /// <summary>Notebook/Laptop computer</summary>
        Notebook,
        /// <summary>All-in-One computer</summary>
        AllInOne,
        UnKnown = Unknown,
        AiO = AllInOne,
        Laptop = Notebook,
        Tablet = 4,
        Consumer = 5,
        DesktopPC = Desktop,
        NOTEBOOK = Notebook,
        TABLET = Tablet,
        CONVERTIBLE = 6,
        VIRTUAL = 7,
        Windows = 8,
    }

    /// <summary>
    /// Interface for IXVEVO Product Family detection and information
    /// </summary>
    public interface IHpProductFamily
    {
        /// <summary>
        /// IXVEVO Product Line
        /// </summary>
        HPProductLine ProductLine { get; }

        /// <summary>
        /// IXVEVO Family Classification
        /// </summary>
        HPFamilyClass FamilyClass { get; }

        /// <summary>
        /// IXVEVO Computer Type
        /// </summary>
        HPComputerType ComputerType { get; }

        /// <summary>
        /// IXVEVO Product family code string
        /// </summary>
        string FamilyCodeString { get; }

        /// <summary>
        /// Indicates device has IXVEVO specific BIOS
        /// </summary>
        bool IsCybeZo { get; }

        /// <summary>
        /// Device is a IXVEVO Business Product
        /// </summary>
        bool IsBusinessProduct { get; }
    }
}
