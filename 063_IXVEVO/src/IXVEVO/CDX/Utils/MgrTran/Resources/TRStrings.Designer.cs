namespace IXVEVO.CDX.Utils.MgrTran.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class TRStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal TRStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IXVEVO.CDX.Utils.MgrTran.Resources.TRStrings", typeof(TRStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string About_License_MIT_0 {
            get {
                return ResourceManager.GetString("About-License-MIT-0", resourceCulture);
            }
        }
        
        public static string About_License_MIT_1 {
            get {
                return ResourceManager.GetString("About-License-MIT-1", resourceCulture);
            }
        }
        
        public static string About_License_MIT_2 {
            get {
                return ResourceManager.GetString("About-License-MIT-2", resourceCulture);
            }
        }
        
        public static string About_License_MIT_3 {
            get {
                return ResourceManager.GetString("About-License-MIT-3", resourceCulture);
            }
        }
        
        public static string AboutTitle_License_MIT_0 {
            get {
                return ResourceManager.GetString("AboutTitle-License-MIT-0", resourceCulture);
            }
        }
        
        public static string BIOS_FLASH_Bitlocker {
            get {
                return ResourceManager.GetString("BIOS_FLASH_Bitlocker", resourceCulture);
            }
        }
        
        public static string BIOS_FLASH_Fail {
            get {
                return ResourceManager.GetString("BIOS_FLASH_Fail", resourceCulture);
            }
        }
        
        public static string BIOS_FLASH_Finished {
            get {
                return ResourceManager.GetString("BIOS_FLASH_Finished", resourceCulture);
            }
        }
        
        public static string BIOS_FLASH_Query {
            get {
                return ResourceManager.GetString("BIOS_FLASH_Query", resourceCulture);
            }
        }
        
        public static string DeviceContext_Generic_Device {
            get {
                return ResourceManager.GetString("DeviceContext_Generic_Device", resourceCulture);
            }
        }
        
        public static string Help_General_Card_0 {
            get {
                return ResourceManager.GetString("Help-General-Card-0", resourceCulture);
            }
        }
        
        public static string Help_General_Features_0 {
            get {
                return ResourceManager.GetString("Help-General-Features-0", resourceCulture);
            }
        }
        
        public static string Help_General_Features_1 {
            get {
                return ResourceManager.GetString("Help-General-Features-1", resourceCulture);
            }
        }
        
        public static string Help_General_HamburgerMenu_0 {
            get {
                return ResourceManager.GetString("Help-General-HamburgerMenu-0", resourceCulture);
            }
        }
        
        public static string Help_General_HamburgerMenu_1 {
            get {
                return ResourceManager.GetString("Help-General-HamburgerMenu-1", resourceCulture);
            }
        }
        
        public static string Help_General_Introduction_0 {
            get {
                return ResourceManager.GetString("Help-General-Introduction-0", resourceCulture);
            }
        }
        
        public static string Help_General_Rescan_0 {
            get {
                return ResourceManager.GetString("Help-General-Rescan-0", resourceCulture);
            }
        }
        
        public static string Help_General_Rescan_1 {
            get {
                return ResourceManager.GetString("Help-General-Rescan-1", resourceCulture);
            }
        }
        
        public static string Help_General_Rescan_2 {
            get {
                return ResourceManager.GetString("Help-General-Rescan-2", resourceCulture);
            }
        }
        
        public static string Help_General_SupportedItems_0 {
            get {
                return ResourceManager.GetString("Help-General-SupportedItems-0", resourceCulture);
            }
        }
        
        public static string Help_General_SupportedItems_1 {
            get {
                return ResourceManager.GetString("Help-General-SupportedItems-1", resourceCulture);
            }
        }
        
        public static string Help_Infobox_0 {
            get {
                return ResourceManager.GetString("Help-Infobox-0", resourceCulture);
            }
        }
        
        public static string Help_Infobox_Information_0 {
            get {
                return ResourceManager.GetString("Help-Infobox-Information-0", resourceCulture);
            }
        }
        
        public static string Help_Infobox_Information_1 {
            get {
                return ResourceManager.GetString("Help-Infobox-Information-1", resourceCulture);
            }
        }
        
        public static string Help_Infobox_Troubleshooting_0 {
            get {
                return ResourceManager.GetString("Help-Infobox-Troubleshooting-0", resourceCulture);
            }
        }
        
        public static string Help_Infobox_Troubleshooting_1 {
            get {
                return ResourceManager.GetString("Help-Infobox-Troubleshooting-1", resourceCulture);
            }
        }
        
        public static string Help_Infobox_Troubleshooting_2 {
            get {
                return ResourceManager.GetString("Help-Infobox-Troubleshooting-2", resourceCulture);
            }
        }
        
        public static string Help_Infobox_Troubleshooting_AdvisoryActions_1 {
            get {
                return ResourceManager.GetString("Help-Infobox-Troubleshooting-AdvisoryActions-1", resourceCulture);
            }
        }
        
        public static string Help_Infobox_Troubleshooting_DisableDevice_1 {
            get {
                return ResourceManager.GetString("Help-Infobox-Troubleshooting-DisableDevice-1", resourceCulture);
            }
        }
        
        public static string Help_Infobox_Troubleshooting_DisableDevice_2 {
            get {
                return ResourceManager.GetString("Help-Infobox-Troubleshooting-DisableDevice-2", resourceCulture);
            }
        }
        
        public static string Help_Infobox_Troubleshooting_EnableDevice_1 {
            get {
                return ResourceManager.GetString("Help-Infobox-Troubleshooting-EnableDevice-1", resourceCulture);
            }
        }
        
        public static string Help_Infobox_Troubleshooting_FullSystemScan_1 {
            get {
                return ResourceManager.GetString("Help-Infobox-Troubleshooting-FullSystemScan-1", resourceCulture);
            }
        }
        
        public static string Help_Infobox_Troubleshooting_HealthCheck_1 {
            get {
                return ResourceManager.GetString("Help-Infobox-Troubleshooting-HealthCheck-1", resourceCulture);
            }
        }
        
        public static string Help_Infobox_Troubleshooting_StandardActions_0 {
            get {
                return ResourceManager.GetString("Help-Infobox-Troubleshooting-StandardActions-0", resourceCulture);
            }
        }
        
        public static string Help_Infobox_Updates_0 {
            get {
                return ResourceManager.GetString("Help-Infobox-Updates-0", resourceCulture);
            }
        }
        
        public static string Help_Infobox_Updates_1 {
            get {
                return ResourceManager.GetString("Help-Infobox-Updates-1", resourceCulture);
            }
        }
        
        public static string Help_Infobox_Updates_DockFirmwareFlash_1 {
            get {
                return ResourceManager.GetString("Help-Infobox-Updates-DockFirmwareFlash-1", resourceCulture);
            }
        }
        
        public static string Help_Page_About_0 {
            get {
                return ResourceManager.GetString("Help-Page-About-0", resourceCulture);
            }
        }
        
        public static string Help_Page_About_1 {
            get {
                return ResourceManager.GetString("Help-Page-About-1", resourceCulture);
            }
        }
        
        public static string Help_Page_Dock_0 {
            get {
                return ResourceManager.GetString("Help-Page-Dock-0", resourceCulture);
            }
        }
        
        public static string Help_Page_Dock_1 {
            get {
                return ResourceManager.GetString("Help-Page-Dock-1", resourceCulture);
            }
        }
        
        public static string Help_Page_Dock_2 {
            get {
                return ResourceManager.GetString("Help-Page-Dock-2", resourceCulture);
            }
        }
        
        public static string Help_Page_Dock_3 {
            get {
                return ResourceManager.GetString("Help-Page-Dock-3", resourceCulture);
            }
        }
        
        public static string Help_Page_LanguageSettings_0 {
            get {
                return ResourceManager.GetString("Help-Page-LanguageSettings-0", resourceCulture);
            }
        }
        
        public static string Help_Page_LanguageSettings_1 {
            get {
                return ResourceManager.GetString("Help-Page-LanguageSettings-1", resourceCulture);
            }
        }
        
        public static string Help_Page_Monitors_0 {
            get {
                return ResourceManager.GetString("Help-Page-Monitors-0", resourceCulture);
            }
        }
        
        public static string Help_Page_Monitors_1 {
            get {
                return ResourceManager.GetString("Help-Page-Monitors-1", resourceCulture);
            }
        }
        
        public static string Help_Page_Monitors_2 {
            get {
                return ResourceManager.GetString("Help-Page-Monitors-2", resourceCulture);
            }
        }
        
        public static string Help_Page_Monitors_3 {
            get {
                return ResourceManager.GetString("Help-Page-Monitors-3", resourceCulture);
            }
        }
        
        public static string Help_Page_Support_0 {
            get {
                return ResourceManager.GetString("Help-Page-Support-0", resourceCulture);
            }
        }
        
        public static string Help_Page_Support_1 {
            get {
                return ResourceManager.GetString("Help-Page-Support-1", resourceCulture);
            }
        }
        
        public static string Help_Page_System_0 {
            get {
                return ResourceManager.GetString("Help-Page-System-0", resourceCulture);
            }
        }
        
        public static string Help_Page_System_1 {
            get {
                return ResourceManager.GetString("Help-Page-System-1", resourceCulture);
            }
        }
        
        public static string HelpContext_AboutPage_AppTitle {
            get {
                return ResourceManager.GetString("HelpContext_AboutPage_AppTitle", resourceCulture);
            }
        }
        
        public static string HelpContext_Dock_Back {
            get {
                return ResourceManager.GetString("HelpContext_Dock_Back", resourceCulture);
            }
        }
        
        public static string HelpContext_Dock_Front {
            get {
                return ResourceManager.GetString("HelpContext_Dock_Front", resourceCulture);
            }
        }
        
        public static string HelpContext_Dock_Side {
            get {
                return ResourceManager.GetString("HelpContext_Dock_Side", resourceCulture);
            }
        }
        
        public static string HelpContext_Dock_Top {
            get {
                return ResourceManager.GetString("HelpContext_Dock_Top", resourceCulture);
            }
        }
        
        public static string HelpContext_Header {
            get {
                return ResourceManager.GetString("HelpContext_Header", resourceCulture);
            }
        }
        
        public static string HelpContext_HelpPage_HelpTopics {
            get {
                return ResourceManager.GetString("HelpContext_HelpPage_HelpTopics", resourceCulture);
            }
        }
        
        public static string HelpContext_Menu_About {
            get {
                return ResourceManager.GetString("HelpContext_Menu_About", resourceCulture);
            }
        }
        
        public static string HelpContext_Menu_Help {
            get {
                return ResourceManager.GetString("HelpContext_Menu_Help", resourceCulture);
            }
        }
        
        public static string HelpContext_Menu_Monitors {
            get {
                return ResourceManager.GetString("HelpContext_Menu_Monitors", resourceCulture);
            }
        }
        
        public static string HelpContext_Menu_Rescan {
            get {
                return ResourceManager.GetString("HelpContext_Menu_Rescan", resourceCulture);
            }
        }
        
        public static string HelpContext_Menu_Support {
            get {
                return ResourceManager.GetString("HelpContext_Menu_Support", resourceCulture);
            }
        }
        
        public static string HelpContext_Menu_System {
            get {
                return ResourceManager.GetString("HelpContext_Menu_System", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_BIOSVersion___10 {
            get {
                return ResourceManager.GetString("HelpContext_Property_BIOSVersion___10", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_Caption_2 {
            get {
                return ResourceManager.GetString("HelpContext_Property_Caption_2", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_Description_3 {
            get {
                return ResourceManager.GetString("HelpContext_Property_Description_3", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_DeviceID_4 {
            get {
                return ResourceManager.GetString("HelpContext_Property_DeviceID_4", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_DeviceInstanceID_5 {
            get {
                return ResourceManager.GetString("HelpContext_Property_DeviceInstanceID_5", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_DeviceName_15 {
            get {
                return ResourceManager.GetString("HelpContext_Property_DeviceName_15", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_FirmwarePackageVersion_7 {
            get {
                return ResourceManager.GetString("HelpContext_Property_FirmwarePackageVersion_7", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_FirmwareRevision_8 {
            get {
                return ResourceManager.GetString("HelpContext_Property_FirmwareRevision_8", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_FWVersion_9 {
            get {
                return ResourceManager.GetString("HelpContext_Property_FWVersion_9", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_MACAddress_11 {
            get {
                return ResourceManager.GetString("HelpContext_Property_MACAddress_11", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_Manufacturer_14 {
            get {
                return ResourceManager.GetString("HelpContext_Property_Manufacturer_14", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_Model_0 {
            get {
                return ResourceManager.GetString("HelpContext_Property_Model_0", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_Name_1 {
            get {
                return ResourceManager.GetString("HelpContext_Property_Name_1", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_PNPClass_16 {
            get {
                return ResourceManager.GetString("HelpContext_Property_PNPClass_16", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_PortID_12 {
            get {
                return ResourceManager.GetString("HelpContext_Property_PortID_12", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_SerialNumber_13 {
            get {
                return ResourceManager.GetString("HelpContext_Property_SerialNumber_13", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_Status_6 {
            get {
                return ResourceManager.GetString("HelpContext_Property_Status_6", resourceCulture);
            }
        }
        
        public static string HelpContext_Property_VideoOutputTechnology_17 {
            get {
                return ResourceManager.GetString("HelpContext_Property_VideoOutputTechnology_17", resourceCulture);
            }
        }
        
        public static string HelpContext_SupportPage_0 {
            get {
                return ResourceManager.GetString("HelpContext_SupportPage_0", resourceCulture);
            }
        }
        
        public static string HelpContext_SupportPage_1 {
            get {
                return ResourceManager.GetString("HelpContext_SupportPage_1", resourceCulture);
            }
        }
        
        public static string HelpContext_SupportPage_2 {
            get {
                return ResourceManager.GetString("HelpContext_SupportPage_2", resourceCulture);
            }
        }
        
        public static string HelpContext_SupportPage_3 {
            get {
                return ResourceManager.GetString("HelpContext_SupportPage_3", resourceCulture);
            }
        }
        
        public static string HelpContext_SupportPage_4 {
            get {
                return ResourceManager.GetString("HelpContext_SupportPage_4", resourceCulture);
            }
        }
        
        public static string HelpContext_SupportPage_5 {
            get {
                return ResourceManager.GetString("HelpContext_SupportPage_5", resourceCulture);
            }
        }
        
        public static string HelpContext_SupportPage_6 {
            get {
                return ResourceManager.GetString("HelpContext_SupportPage_6", resourceCulture);
            }
        }
        
        public static string HelpContext_SupportPage_7 {
            get {
                return ResourceManager.GetString("HelpContext_SupportPage_7", resourceCulture);
            }
        }
        
        public static string HelpContext_SupportPage_SaveLog {
            get {
                return ResourceManager.GetString("HelpContext_SupportPage_SaveLog", resourceCulture);
            }
        }
        
        public static string HelpContext_Tab_Info {
            get {
                return ResourceManager.GetString("HelpContext_Tab_Info", resourceCulture);
            }
        }
        
        public static string HelpContext_Tab_Troubleshooting {
            get {
                return ResourceManager.GetString("HelpContext_Tab_Troubleshooting", resourceCulture);
            }
        }
        
        public static string HelpContext_Tab_Updates {
            get {
                return ResourceManager.GetString("HelpContext_Tab_Updates", resourceCulture);
            }
        }
        
        public static string HelpTitle_General_Card_5 {
            get {
                return ResourceManager.GetString("HelpTitle-General-Card-5", resourceCulture);
            }
        }
        
        public static string HelpTitle_General_Features_1 {
            get {
                return ResourceManager.GetString("HelpTitle-General-Features-1", resourceCulture);
            }
        }
        
        public static string HelpTitle_General_HamburgerMenu_3 {
            get {
                return ResourceManager.GetString("HelpTitle-General-HamburgerMenu-3", resourceCulture);
            }
        }
        
        public static string HelpTitle_General_Introduction_0 {
            get {
                return ResourceManager.GetString("HelpTitle-General-Introduction-0", resourceCulture);
            }
        }
        
        public static string HelpTitle_General_Rescan_4 {
            get {
                return ResourceManager.GetString("HelpTitle-General-Rescan-4", resourceCulture);
            }
        }
        
        public static string HelpTitle_General_SupportedItems_2 {
            get {
                return ResourceManager.GetString("HelpTitle-General-SupportedItems-2", resourceCulture);
            }
        }
        
        public static string HelpTitle_Infobox_6 {
            get {
                return ResourceManager.GetString("HelpTitle-Infobox-6", resourceCulture);
            }
        }
        
        public static string HelpTitle_Infobox_Information_7 {
            get {
                return ResourceManager.GetString("HelpTitle-Infobox-Information-7", resourceCulture);
            }
        }
        
        public static string HelpTitle_Infobox_Troubleshooting_8 {
            get {
                return ResourceManager.GetString("HelpTitle-Infobox-Troubleshooting-8", resourceCulture);
            }
        }
        
        public static string HelpTitle_Infobox_Troubleshooting_AdvisoryActions_14 {
            get {
                return ResourceManager.GetString("HelpTitle-Infobox-Troubleshooting-AdvisoryActions-14", resourceCulture);
            }
        }
        
        public static string HelpTitle_Infobox_Troubleshooting_DisableDevice_11 {
            get {
                return ResourceManager.GetString("HelpTitle-Infobox-Troubleshooting-DisableDevice-11", resourceCulture);
            }
        }
        
        public static string HelpTitle_Infobox_Troubleshooting_EnableDevice_12 {
            get {
                return ResourceManager.GetString("HelpTitle-Infobox-Troubleshooting-EnableDevice-12", resourceCulture);
            }
        }
        
        public static string HelpTitle_Infobox_Troubleshooting_FullSystemScan_10 {
            get {
                return ResourceManager.GetString("HelpTitle-Infobox-Troubleshooting-FullSystemScan-10", resourceCulture);
            }
        }
        
        public static string HelpTitle_Infobox_Troubleshooting_HealthCheck_13 {
            get {
                return ResourceManager.GetString("HelpTitle-Infobox-Troubleshooting-HealthCheck-13", resourceCulture);
            }
        }
        
        public static string HelpTitle_Infobox_Troubleshooting_StandardActions_9 {
            get {
                return ResourceManager.GetString("HelpTitle-Infobox-Troubleshooting-StandardActions-9", resourceCulture);
            }
        }
        
        public static string HelpTitle_Infobox_Updates_15 {
            get {
                return ResourceManager.GetString("HelpTitle-Infobox-Updates-15", resourceCulture);
            }
        }
        
        public static string HelpTitle_Infobox_Updates_DockFirmwareFlash_16 {
            get {
                return ResourceManager.GetString("HelpTitle-Infobox-Updates-DockFirmwareFlash-16", resourceCulture);
            }
        }
        
        public static string HelpTitle_Page_About_21 {
            get {
                return ResourceManager.GetString("HelpTitle-Page-About-21", resourceCulture);
            }
        }
        
        public static string HelpTitle_Page_Dock_19 {
            get {
                return ResourceManager.GetString("HelpTitle-Page-Dock-19", resourceCulture);
            }
        }
        
        public static string HelpTitle_Page_LanguageSettings_22 {
            get {
                return ResourceManager.GetString("HelpTitle-Page-LanguageSettings-22", resourceCulture);
            }
        }
        
        public static string HelpTitle_Page_Monitors_18 {
            get {
                return ResourceManager.GetString("HelpTitle-Page-Monitors-18", resourceCulture);
            }
        }
        
        public static string HelpTitle_Page_Support_20 {
            get {
                return ResourceManager.GetString("HelpTitle-Page-Support-20", resourceCulture);
            }
        }
        
        public static string HelpTitle_Page_System_17 {
            get {
                return ResourceManager.GetString("HelpTitle-Page-System-17", resourceCulture);
            }
        }
        
        public static string Hover_Force {
            get {
                return ResourceManager.GetString("Hover_Force", resourceCulture);
            }
        }
        
        public static string Hover_Update_Now {
            get {
                return ResourceManager.GetString("Hover_Update_Now", resourceCulture);
            }
        }
        
        public static string Hover_Update_Offline {
            get {
                return ResourceManager.GetString("Hover_Update_Offline", resourceCulture);
            }
        }
        
        public static string Info__Firmware_Name {
            get {
                return ResourceManager.GetString("Info__Firmware_Name", resourceCulture);
            }
        }
        
        public static string Info__New_Version {
            get {
                return ResourceManager.GetString("Info__New_Version", resourceCulture);
            }
        }
        
        public static string Info__Status {
            get {
                return ResourceManager.GetString("Info__Status", resourceCulture);
            }
        }
        
        public static string Info_2nd_List_Collected {
            get {
                return ResourceManager.GetString("Info_2nd_List_Collected", resourceCulture);
            }
        }
        
        public static string Info_Adding_Dock_Sub_Device {
            get {
                return ResourceManager.GetString("Info_Adding_Dock_Sub_Device", resourceCulture);
            }
        }
        
        public static string Info_Agree {
            get {
                return ResourceManager.GetString("Info_Agree", resourceCulture);
            }
        }
        
        public static string Info_Assign_Type_Completed {
            get {
                return ResourceManager.GetString("Info_Assign_Type_Completed", resourceCulture);
            }
        }
        
        public static string Info_Assign_Type_to {
            get {
                return ResourceManager.GetString("Info_Assign_Type_to", resourceCulture);
            }
        }
        
        public static string Info_Cancel {
            get {
                return ResourceManager.GetString("Info_Cancel", resourceCulture);
            }
        }
        
        public static string Info_Collect_2nd_List {
            get {
                return ResourceManager.GetString("Info_Collect_2nd_List", resourceCulture);
            }
        }
        
        public static string Info_Current_Version {
            get {
                return ResourceManager.GetString("Info_Current_Version", resourceCulture);
            }
        }
        
        public static string Info_DB_Request_Complete {
            get {
                return ResourceManager.GetString("Info_DB_Request_Complete", resourceCulture);
            }
        }
        
        public static string Info_Device_PID {
            get {
                return ResourceManager.GetString("Info_Device_PID", resourceCulture);
            }
        }
        
        public static string Info_Disagree {
            get {
                return ResourceManager.GetString("Info_Disagree", resourceCulture);
            }
        }
        
        public static string Info_Error_2nd_Config_Not_Existed {
            get {
                return ResourceManager.GetString("Info_Error_2nd_Config_Not_Existed", resourceCulture);
            }
        }
        
        public static string Info_Error_Admin_Required {
            get {
                return ResourceManager.GetString("Info_Error_Admin_Required", resourceCulture);
            }
        }
        
        public static string Info_Error_Check_Update_Capacity_Failed {
            get {
                return ResourceManager.GetString("Info_Error_Check_Update_Capacity_Failed", resourceCulture);
            }
        }
        
        public static string Info_Error_Device_Not_find {
            get {
                return ResourceManager.GetString("Info_Error_Device_Not_find", resourceCulture);
            }
        }
        
        public static string Info_Error_Exception_Building_Date {
            get {
                return ResourceManager.GetString("Info_Error_Exception_Building_Date", resourceCulture);
            }
        }
        
        public static string Info_Error_Exception_Building_Version {
            get {
                return ResourceManager.GetString("Info_Error_Exception_Building_Version", resourceCulture);
            }
        }
        
        public static string Info_Error_Flash_Incomplete {
            get {
                return ResourceManager.GetString("Info_Error_Flash_Incomplete", resourceCulture);
            }
        }
        
        public static string Info_Error_FW_Failed_Get_HPFI_Pointer {
            get {
                return ResourceManager.GetString("Info_Error_FW_Failed_Get_HPFI_Pointer", resourceCulture);
            }
        }
        
        public static string Info_Error_FW_Failed_Get_HPFI_Proc_Address {
            get {
                return ResourceManager.GetString("Info_Error_FW_Failed_Get_HPFI_Proc_Address", resourceCulture);
            }
        }
        
        public static string Info_Error_FW_Not_Support_Get_Chassis_Type_Address {
            get {
                return ResourceManager.GetString("Info_Error_FW_Not_Support_Get_Chassis_Type_Address", resourceCulture);
            }
        }
        
        public static string Info_Error_FW_Not_Support_Get_Chassis_Type_Pointer {
            get {
                return ResourceManager.GetString("Info_Error_FW_Not_Support_Get_Chassis_Type_Pointer", resourceCulture);
            }
        }
        
        public static string Info_Error_FW_Not_Support_Set_Chassis_Type_Address {
            get {
                return ResourceManager.GetString("Info_Error_FW_Not_Support_Set_Chassis_Type_Address", resourceCulture);
            }
        }
        
        public static string Info_Error_FW_Not_Support_Set_Chassis_Type_Pointer {
            get {
                return ResourceManager.GetString("Info_Error_FW_Not_Support_Set_Chassis_Type_Pointer", resourceCulture);
            }
        }
        
        public static string Info_Error_FW_Not_Support_Set_Power_Sensitivity_Address {
            get {
                return ResourceManager.GetString("Info_Error_FW_Not_Support_Set_Power_Sensitivity_Address", resourceCulture);
            }
        }
        
        public static string Info_Error_FW_Not_Support_Set_Power_Sensitivity_Pointer {
            get {
                return ResourceManager.GetString("Info_Error_FW_Not_Support_Set_Power_Sensitivity_Pointer", resourceCulture);
            }
        }
        
        public static string Info_Error_Get_Chassis_Type_Failed {
            get {
                return ResourceManager.GetString("Info_Error_Get_Chassis_Type_Failed", resourceCulture);
            }
        }
        
        public static string Info_Error_Get_HPFI_Check_Update_Capacity_Address_Failed {
            get {
                return ResourceManager.GetString("Info_Error_Get_HPFI_Check_Update_Capacity_Address_Failed", resourceCulture);
            }
        }
        
        public static string Info_Error_Get_HPFI_Check_Update_Capacity_Pointer_Failednfo_Error_Get_HPFI_Check_Update_Capacity_Address_Failed {
            get {
                return ResourceManager.GetString("Info_Error_Get_HPFI_Check_Update_Capacity_Pointer_Failednfo_Error_Get_HPFI_Check_Update" +
                        "_Capacity_Address_Failed", resourceCulture);
            }
        }
        
        public static string Info_Error_Get_HPFI_Set_DeviceID_Address_Failed {
            get {
                return ResourceManager.GetString("Info_Error_Get_HPFI_Set_DeviceID_Address_Failed", resourceCulture);
            }
        }
        
        public static string Info_Error_Get_Package_Failed {
            get {
                return ResourceManager.GetString("Info_Error_Get_Package_Failed", resourceCulture);
            }
        }
        
        public static string Info_Error_Get_PHPFI_SN_Address_Failed {
            get {
                return ResourceManager.GetString("Info_Error_Get_PHPFI_SN_Address_Failed", resourceCulture);
            }
        }
        
        public static string Info_Error_Install_Failed {
            get {
                return ResourceManager.GetString("Info_Error_Install_Failed", resourceCulture);
            }
        }
        
        public static string Info_Error_Load_Firmware {
            get {
                return ResourceManager.GetString("Info_Error_Load_Firmware", resourceCulture);
            }
        }
        
        public static string Info_Error_Log_Failed_Save {
            get {
                return ResourceManager.GetString("Info_Error_Log_Failed_Save", resourceCulture);
            }
        }
        
        public static string Info_Error_Received_Version_Invalid {
            get {
                return ResourceManager.GetString("Info_Error_Received_Version_Invalid", resourceCulture);
            }
        }
        
        public static string Info_Error_Reset_Call_Failed {
            get {
                return ResourceManager.GetString("Info_Error_Reset_Call_Failed", resourceCulture);
            }
        }
        
        public static string Info_Error_Resolution_Not_Set {
            get {
                return ResourceManager.GetString("Info_Error_Resolution_Not_Set", resourceCulture);
            }
        }
        
        public static string Info_Error_Set_Chassis_Type_Failed {
            get {
                return ResourceManager.GetString("Info_Error_Set_Chassis_Type_Failed", resourceCulture);
            }
        }
        
        public static string Info_Error_Set_Package_Failed {
            get {
                return ResourceManager.GetString("Info_Error_Set_Package_Failed", resourceCulture);
            }
        }
        
        public static string Info_Error_Set_Power_Sensitivity_Failed {
            get {
                return ResourceManager.GetString("Info_Error_Set_Power_Sensitivity_Failed", resourceCulture);
            }
        }
        
        public static string Info_Error_Timeout {
            get {
                return ResourceManager.GetString("Info_Error_Timeout", resourceCulture);
            }
        }
        
        public static string Info_Error_Unconnected {
            get {
                return ResourceManager.GetString("Info_Error_Unconnected", resourceCulture);
            }
        }
        
        public static string Info_Error_Undetected {
            get {
                return ResourceManager.GetString("Info_Error_Undetected", resourceCulture);
            }
        }
        
        public static string Info_Error_UpdatePackageNotFound {
            get {
                return ResourceManager.GetString("Info_Error_UpdatePackageNotFound", resourceCulture);
            }
        }
        
        public static string Info_Filled_Device {
            get {
                return ResourceManager.GetString("Info_Filled_Device", resourceCulture);
            }
        }
        
        public static string Info_Flash {
            get {
                return ResourceManager.GetString("Info_Flash", resourceCulture);
            }
        }
        
        public static string Info_Forceall {
            get {
                return ResourceManager.GetString("Info_Forceall", resourceCulture);
            }
        }
        
        public static string Info_Init_Completed {
            get {
                return ResourceManager.GetString("Info_Init_Completed", resourceCulture);
            }
        }
        
        public static string Info_Init_Start {
            get {
                return ResourceManager.GetString("Info_Init_Start", resourceCulture);
            }
        }
        
        public static string Info_Initial_Scan_Complete {
            get {
                return ResourceManager.GetString("Info_Initial_Scan_Complete", resourceCulture);
            }
        }
        
        public static string Info_Install {
            get {
                return ResourceManager.GetString("Info_Install", resourceCulture);
            }
        }
        
        public static string Info_List_Created {
            get {
                return ResourceManager.GetString("Info_List_Created", resourceCulture);
            }
        }
        
        public static string Info_Loading {
            get {
                return ResourceManager.GetString("Info_Loading", resourceCulture);
            }
        }
        
        public static string Info_Message_Collecting_Monitor_Capabilities {
            get {
                return ResourceManager.GetString("Info_Message_Collecting_Monitor_Capabilities", resourceCulture);
            }
        }
        
        public static string Info_Message_Continue_Dock_Power_Cycle {
            get {
                return ResourceManager.GetString("Info_Message_Continue_Dock_Power_Cycle", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06018622 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06018622", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06040092 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06040092", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06054438 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06054438", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06061603 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06061603", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06069697 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06069697", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06101701 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06101701", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06140079 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06140079", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06175560 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06175560", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06177199 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06177199", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06180396 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06180396", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06201345 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06201345", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06201978 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06201978", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06202425 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06202425", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06202584 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06202584", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06203615 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06203615", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06214871 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06214871", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06227983 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06227983", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06365458 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06365458", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06383177 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06383177", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06408297 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06408297", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06433424 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06433424", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06448001 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06448001", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06471233 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06471233", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06488800 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06488800", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06541457 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06541457", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06561313 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06561313", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06572919 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06572919", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06575423 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06575423", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06599195 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06599195", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06606392 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06606392", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06655918 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06655918", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06677611 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06677611", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06704003 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06704003", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06954150 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06954150", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06975417 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06975417", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c06985989 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c06985989", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c07026212 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c07026212", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c07044269 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c07044269", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c07074199 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c07074199", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c07109711 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c07109711", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c07597389 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c07597389", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c07636296 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c07636296", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c08060575 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c08060575", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c08424713 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c08424713", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_c08430393 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_c08430393", resourceCulture);
            }
        }
        
        public static string Info_Message_Customer_Advisory_ish_7531705_7530566_16 {
            get {
                return ResourceManager.GetString("Info_Message_Customer_Advisory_ish_7531705_7530566_16", resourceCulture);
            }
        }
        
        public static string Info_Message_DB_Update_Checking {
            get {
                return ResourceManager.GetString("Info_Message_DB_Update_Checking", resourceCulture);
            }
        }
        
        public static string Info_Message_DB_Update_Complete {
            get {
                return ResourceManager.GetString("Info_Message_DB_Update_Complete", resourceCulture);
            }
        }
        
        public static string Info_Message_DB_Update_Failed {
            get {
                return ResourceManager.GetString("Info_Message_DB_Update_Failed", resourceCulture);
            }
        }
        
        public static string Info_Message_DB_Update_Not_Available {
            get {
                return ResourceManager.GetString("Info_Message_DB_Update_Not_Available", resourceCulture);
            }
        }
        
        public static string Info_Message_DB_Update_Performing {
            get {
                return ResourceManager.GetString("Info_Message_DB_Update_Performing", resourceCulture);
            }
        }
        
        public static string Info_Message_Device_Detection_Error {
            get {
                return ResourceManager.GetString("Info_Message_Device_Detection_Error", resourceCulture);
            }
        }
        
        public static string Info_Message_Device_Detection_Progress {
            get {
                return ResourceManager.GetString("Info_Message_Device_Detection_Progress", resourceCulture);
            }
        }
        
        public static string Info_Message_Device_Removal_Progress {
            get {
                return ResourceManager.GetString("Info_Message_Device_Removal_Progress", resourceCulture);
            }
        }
        
        public static string Info_Message_Device_Rescan_Completed {
            get {
                return ResourceManager.GetString("Info_Message_Device_Rescan_Completed", resourceCulture);
            }
        }
        
        public static string Info_Message_Disable_Called {
            get {
                return ResourceManager.GetString("Info_Message_Disable_Called", resourceCulture);
            }
        }
        
        public static string Info_Message_Disable_Complete {
            get {
                return ResourceManager.GetString("Info_Message_Disable_Complete", resourceCulture);
            }
        }
        
        public static string Info_Message_Display_Troubleshooting {
            get {
                return ResourceManager.GetString("Info_Message_Display_Troubleshooting", resourceCulture);
            }
        }
        
        public static string Info_Message_Dock_Flash {
            get {
                return ResourceManager.GetString("Info_Message_Dock_Flash", resourceCulture);
            }
        }
        
        public static string Info_Message_Dock_Power_Cycle_Skip {
            get {
                return ResourceManager.GetString("Info_Message_Dock_Power_Cycle_Skip", resourceCulture);
            }
        }
        
        public static string Info_Message_DSC_Compatible {
            get {
                return ResourceManager.GetString("Info_Message_DSC_Compatible", resourceCulture);
            }
        }
        
        public static string Info_Message_DSC_Connectivity_Error {
            get {
                return ResourceManager.GetString("Info_Message_DSC_Connectivity_Error", resourceCulture);
            }
        }
        
        public static string Info_Message_DSC_Detection {
            get {
                return ResourceManager.GetString("Info_Message_DSC_Detection", resourceCulture);
            }
        }
        
        public static string Info_Message_DSC_Incompatible {
            get {
                return ResourceManager.GetString("Info_Message_DSC_Incompatible", resourceCulture);
            }
        }
        
        public static string Info_Message_DSC_Internal_Server_Error {
            get {
                return ResourceManager.GetString("Info_Message_DSC_Internal_Server_Error", resourceCulture);
            }
        }
        
        public static string Info_Message_DSC_Loop {
            get {
                return ResourceManager.GetString("Info_Message_DSC_Loop", resourceCulture);
            }
        }
        
        public static string Info_Message_DSC_Server_Timeout_Error {
            get {
                return ResourceManager.GetString("Info_Message_DSC_Server_Timeout_Error", resourceCulture);
            }
        }
        
        public static string Info_Message_Enable_Called {
            get {
                return ResourceManager.GetString("Info_Message_Enable_Called", resourceCulture);
            }
        }
        
        public static string Info_Message_Enable_Complete {
            get {
                return ResourceManager.GetString("Info_Message_Enable_Complete", resourceCulture);
            }
        }
        
        public static string Info_Message_Filling_Device_Solutions {
            get {
                return ResourceManager.GetString("Info_Message_Filling_Device_Solutions", resourceCulture);
            }
        }
        
        public static string Info_Message_Healthcheck_Completed {
            get {
                return ResourceManager.GetString("Info_Message_Healthcheck_Completed", resourceCulture);
            }
        }
        
        public static string Info_Message_Healthcheck_Failed {
            get {
                return ResourceManager.GetString("Info_Message_Healthcheck_Failed", resourceCulture);
            }
        }
        
        public static string Info_Message_Log_Compiling {
            get {
                return ResourceManager.GetString("Info_Message_Log_Compiling", resourceCulture);
            }
        }
        
        public static string Info_Message_Log_Saved {
            get {
                return ResourceManager.GetString("Info_Message_Log_Saved", resourceCulture);
            }
        }
        
        public static string Info_Message_Monitor_Config_Fail {
            get {
                return ResourceManager.GetString("Info_Message_Monitor_Config_Fail", resourceCulture);
            }
        }
        
        public static string Info_Message_Monitor_Config_NA {
            get {
                return ResourceManager.GetString("Info_Message_Monitor_Config_NA", resourceCulture);
            }
        }
        
        public static string Info_Message_Monitor_Config_No_Dock {
            get {
                return ResourceManager.GetString("Info_Message_Monitor_Config_No_Dock", resourceCulture);
            }
        }
        
        public static string Info_Message_Monitor_Config_Pass {
            get {
                return ResourceManager.GetString("Info_Message_Monitor_Config_Pass", resourceCulture);
            }
        }
        
        public static string Info_Message_Network_Connection_Checking {
            get {
                return ResourceManager.GetString("Info_Message_Network_Connection_Checking", resourceCulture);
            }
        }
        
        public static string Info_Message_Performing_Device_Healthcheck {
            get {
                return ResourceManager.GetString("Info_Message_Performing_Device_Healthcheck", resourceCulture);
            }
        }
        
        public static string Info_Message_Request_VBT {
            get {
                return ResourceManager.GetString("Info_Message_Request_VBT", resourceCulture);
            }
        }
        
        public static string Info_Message_Request_VCT {
            get {
                return ResourceManager.GetString("Info_Message_Request_VCT", resourceCulture);
            }
        }
        
        public static string Info_Message_Request_Windows_Device_Merge {
            get {
                return ResourceManager.GetString("Info_Message_Request_Windows_Device_Merge", resourceCulture);
            }
        }
        
        public static string Info_Message_Request_Windows_Health {
            get {
                return ResourceManager.GetString("Info_Message_Request_Windows_Health", resourceCulture);
            }
        }
        
        public static string Info_Message_Send_Initial_Device_To_UI_Rendering {
            get {
                return ResourceManager.GetString("Info_Message_Send_Initial_Device_To_UI_Rendering", resourceCulture);
            }
        }
        
        public static string Info_Message_Setting_Device_USB_Paths {
            get {
                return ResourceManager.GetString("Info_Message_Setting_Device_USB_Paths", resourceCulture);
            }
        }
        
        public static string Info_Message_Setting_Primary_Connected_Devices_PortIDs {
            get {
                return ResourceManager.GetString("Info_Message_Setting_Primary_Connected_Devices_PortIDs", resourceCulture);
            }
        }
        
        public static string Info_Message_System_Rescan_Completed {
            get {
                return ResourceManager.GetString("Info_Message_System_Rescan_Completed", resourceCulture);
            }
        }
        
        public static string Info_Message_VBT_Complete {
            get {
                return ResourceManager.GetString("Info_Message_VBT_Complete", resourceCulture);
            }
        }
        
        public static string Info_Message_VBT_Error {
            get {
                return ResourceManager.GetString("Info_Message_VBT_Error", resourceCulture);
            }
        }
        
        public static string Info_Message_VBT_Loop {
            get {
                return ResourceManager.GetString("Info_Message_VBT_Loop", resourceCulture);
            }
        }
        
        public static string Info_Message_VBT_NoDock_Error {
            get {
                return ResourceManager.GetString("Info_Message_VBT_NoDock_Error", resourceCulture);
            }
        }
        
        public static string Info_Message_VBT_Total_Bandwidth {
            get {
                return ResourceManager.GetString("Info_Message_VBT_Total_Bandwidth", resourceCulture);
            }
        }
        
        public static string Info_Message_VCT_Complete {
            get {
                return ResourceManager.GetString("Info_Message_VCT_Complete", resourceCulture);
            }
        }
        
        public static string Info_Message_VCT_Error {
            get {
                return ResourceManager.GetString("Info_Message_VCT_Error", resourceCulture);
            }
        }
        
        public static string Info_Message_VCT_Loop {
            get {
                return ResourceManager.GetString("Info_Message_VCT_Loop", resourceCulture);
            }
        }
        
        public static string Info_Message_VCT_NoDock_Error {
            get {
                return ResourceManager.GetString("Info_Message_VCT_NoDock_Error", resourceCulture);
            }
        }
        
        public static string Info_Message_Wait_Device_Disable {
            get {
                return ResourceManager.GetString("Info_Message_Wait_Device_Disable", resourceCulture);
            }
        }
        
        public static string Info_Message_Wait_Device_Enable {
            get {
                return ResourceManager.GetString("Info_Message_Wait_Device_Enable", resourceCulture);
            }
        }
        
        public static string Info_Message_Wait_Device_Property_Collection {
            get {
                return ResourceManager.GetString("Info_Message_Wait_Device_Property_Collection", resourceCulture);
            }
        }
        
        public static string Info_Message_Wait_Dock_Power_Cycle {
            get {
                return ResourceManager.GetString("Info_Message_Wait_Dock_Power_Cycle", resourceCulture);
            }
        }
        
        public static string Info_Message_Wait_Dynamic_DB_Creation {
            get {
                return ResourceManager.GetString("Info_Message_Wait_Dynamic_DB_Creation", resourceCulture);
            }
        }
        
        public static string Info_Message_Wait_For_Translations {
            get {
                return ResourceManager.GetString("Info_Message_Wait_For_Translations", resourceCulture);
            }
        }
        
        public static string Info_Message_Wait_Recommended_Devices_Tests {
            get {
                return ResourceManager.GetString("Info_Message_Wait_Recommended_Devices_Tests", resourceCulture);
            }
        }
        
        public static string Info_Message_Wait_Video_Tests {
            get {
                return ResourceManager.GetString("Info_Message_Wait_Video_Tests", resourceCulture);
            }
        }
        
        public static string Info_New_Update {
            get {
                return ResourceManager.GetString("Info_New_Update", resourceCulture);
            }
        }
        
        public static string Info_No {
            get {
                return ResourceManager.GetString("Info_No", resourceCulture);
            }
        }
        
        public static string Info_NotApplicable {
            get {
                return ResourceManager.GetString("Info_NotApplicable", resourceCulture);
            }
        }
        
        public static string Info_OK {
            get {
                return ResourceManager.GetString("Info_OK", resourceCulture);
            }
        }
        
        public static string Info_Out_Of_Date {
            get {
                return ResourceManager.GetString("Info_Out_Of_Date", resourceCulture);
            }
        }
        
        public static string Info_Port_ID_Set {
            get {
                return ResourceManager.GetString("Info_Port_ID_Set", resourceCulture);
            }
        }
        
        public static string Info_Restart {
            get {
                return ResourceManager.GetString("Info_Restart", resourceCulture);
            }
        }
        
        public static string Info_Setting_Up {
            get {
                return ResourceManager.GetString("Info_Setting_Up", resourceCulture);
            }
        }
        
        public static string Info_Shutdown {
            get {
                return ResourceManager.GetString("Info_Shutdown", resourceCulture);
            }
        }
        
        public static string Info_Solutions_Added_Device {
            get {
                return ResourceManager.GetString("Info_Solutions_Added_Device", resourceCulture);
            }
        }
        
        public static string Info_Update_Offline {
            get {
                return ResourceManager.GetString("Info_Update_Offline", resourceCulture);
            }
        }
        
        public static string Info_Updating_DB {
            get {
                return ResourceManager.GetString("Info_Updating_DB", resourceCulture);
            }
        }
        
        public static string Info_UpToDate {
            get {
                return ResourceManager.GetString("Info_UpToDate", resourceCulture);
            }
        }
        
        public static string Info_Version_Unavailable {
            get {
                return ResourceManager.GetString("Info_Version_Unavailable", resourceCulture);
            }
        }
        
        public static string Info_Waring_No_Update {
            get {
                return ResourceManager.GetString("Info_Waring_No_Update", resourceCulture);
            }
        }
        
        public static string Info_Warn_Device_Node_No_OID {
            get {
                return ResourceManager.GetString("Info_Warn_Device_Node_No_OID", resourceCulture);
            }
        }
        
        public static string Info_Warn_No_Detect_Platform_Update_Node {
            get {
                return ResourceManager.GetString("Info_Warn_No_Detect_Platform_Update_Node", resourceCulture);
            }
        }
        
        public static string Info_Warn_No_Device_Node_Found_2nd_Config {
            get {
                return ResourceManager.GetString("Info_Warn_No_Device_Node_Found_2nd_Config", resourceCulture);
            }
        }
        
        public static string Info_Warn_No_FW_Update_Node {
            get {
                return ResourceManager.GetString("Info_Warn_No_FW_Update_Node", resourceCulture);
            }
        }
        
        public static string Info_Warn_No_PID_Match_2nd_Config {
            get {
                return ResourceManager.GetString("Info_Warn_No_PID_Match_2nd_Config", resourceCulture);
            }
        }
        
        public static string Info_Warn_No_PID_Node {
            get {
                return ResourceManager.GetString("Info_Warn_No_PID_Node", resourceCulture);
            }
        }
        
        public static string Info_Warn_Not_Stage_Radio {
            get {
                return ResourceManager.GetString("Info_Warn_Not_Stage_Radio", resourceCulture);
            }
        }
        
        public static string Info_Warn_Reset_Not_Allowed {
            get {
                return ResourceManager.GetString("Info_Warn_Reset_Not_Allowed", resourceCulture);
            }
        }
        
        public static string Info_Warn_Set_Package_Not_Allowed {
            get {
                return ResourceManager.GetString("Info_Warn_Set_Package_Not_Allowed", resourceCulture);
            }
        }
        
        public static string Info_Warning_Device {
            get {
                return ResourceManager.GetString("Info_Warning_Device", resourceCulture);
            }
        }
        
        public static string Info_Warning_Display {
            get {
                return ResourceManager.GetString("Info_Warning_Display", resourceCulture);
            }
        }
        
        public static string Info_Warning_Display_FW_Update {
            get {
                return ResourceManager.GetString("Info_Warning_Display_FW_Update", resourceCulture);
            }
        }
        
        public static string Info_Warning_Display2 {
            get {
                return ResourceManager.GetString("Info_Warning_Display2", resourceCulture);
            }
        }
        
        public static string Info_Warning_Dock {
            get {
                return ResourceManager.GetString("Info_Warning_Dock", resourceCulture);
            }
        }
        
        public static string Info_Warning_Dock_FW_Update {
            get {
                return ResourceManager.GetString("Info_Warning_Dock_FW_Update", resourceCulture);
            }
        }
        
        public static string Info_Warning_Msg_Display_Shutdown_Update {
            get {
                return ResourceManager.GetString("Info_Warning_Msg_Display_Shutdown_Update", resourceCulture);
            }
        }
        
        public static string Info_Yes {
            get {
                return ResourceManager.GetString("Info_Yes", resourceCulture);
            }
        }
        
        public static string Label_AboutPage_AppTitle {
            get {
                return ResourceManager.GetString("Label_AboutPage_AppTitle", resourceCulture);
            }
        }
        
        public static string Label_Cancel {
            get {
                return ResourceManager.GetString("Label_Cancel", resourceCulture);
            }
        }
        
        public static string Label_Close {
            get {
                return ResourceManager.GetString("Label_Close", resourceCulture);
            }
        }
        
        public static string Label_Current_Language_Header {
            get {
                return ResourceManager.GetString("Label_Current_Language_Header", resourceCulture);
            }
        }
        
        public static string Label_Dock_Back {
            get {
                return ResourceManager.GetString("Label_Dock_Back", resourceCulture);
            }
        }
        
        public static string Label_Dock_Front {
            get {
                return ResourceManager.GetString("Label_Dock_Front", resourceCulture);
            }
        }
        
        public static string Label_Dock_Left_Side {
            get {
                return ResourceManager.GetString("Label_Dock_Left_Side", resourceCulture);
            }
        }
        
        public static string Label_Dock_Rear_Bottom {
            get {
                return ResourceManager.GetString("Label_Dock_Rear_Bottom", resourceCulture);
            }
        }
        
        public static string Label_Dock_Rear_Left {
            get {
                return ResourceManager.GetString("Label_Dock_Rear_Left", resourceCulture);
            }
        }
        
        public static string Label_Dock_Rear_Right {
            get {
                return ResourceManager.GetString("Label_Dock_Rear_Right", resourceCulture);
            }
        }
        
        public static string Label_Dock_Right_Side {
            get {
                return ResourceManager.GetString("Label_Dock_Right_Side", resourceCulture);
            }
        }
        
        public static string Label_Dock_Side {
            get {
                return ResourceManager.GetString("Label_Dock_Side", resourceCulture);
            }
        }
        
        public static string Label_Dock_Top {
            get {
                return ResourceManager.GetString("Label_Dock_Top", resourceCulture);
            }
        }
        
        public static string Label_Fail {
            get {
                return ResourceManager.GetString("Label_Fail", resourceCulture);
            }
        }
        
        public static string Label_Header {
            get {
                return ResourceManager.GetString("Label_Header", resourceCulture);
            }
        }
        
        public static string Label_Help_Topics_Language {
            get {
                return ResourceManager.GetString("Label_Help_Topics_Language", resourceCulture);
            }
        }
        
        public static string Label_HelpPage_HelpTopics {
            get {
                return ResourceManager.GetString("Label_HelpPage_HelpTopics", resourceCulture);
            }
        }
        
        public static string Label_Language_Change {
            get {
                return ResourceManager.GetString("Label_Language_Change", resourceCulture);
            }
        }
        
        public static string Label_Language_Data_Error_Message {
            get {
                return ResourceManager.GetString("Label_Language_Data_Error_Message", resourceCulture);
            }
        }
        
        public static string Label_Language_Modal_Message {
            get {
                return ResourceManager.GetString("Label_Language_Modal_Message", resourceCulture);
            }
        }
        
        public static string Label_Language_Selection_Disclaimer {
            get {
                return ResourceManager.GetString("Label_Language_Selection_Disclaimer", resourceCulture);
            }
        }
        
        public static string Label_Language_Selection_Header {
            get {
                return ResourceManager.GetString("Label_Language_Selection_Header", resourceCulture);
            }
        }
        
        public static string Label_Menu_About {
            get {
                return ResourceManager.GetString("Label_Menu_About", resourceCulture);
            }
        }
        
        public static string Label_Menu_Help {
            get {
                return ResourceManager.GetString("Label_Menu_Help", resourceCulture);
            }
        }
        
        public static string Label_Menu_Language_Settings {
            get {
                return ResourceManager.GetString("Label_Menu_Language_Settings", resourceCulture);
            }
        }
        
        public static string Label_Menu_Monitors {
            get {
                return ResourceManager.GetString("Label_Menu_Monitors", resourceCulture);
            }
        }
        
        public static string Label_Menu_Rescan {
            get {
                return ResourceManager.GetString("Label_Menu_Rescan", resourceCulture);
            }
        }
        
        public static string Label_Menu_Support {
            get {
                return ResourceManager.GetString("Label_Menu_Support", resourceCulture);
            }
        }
        
        public static string Label_Menu_System {
            get {
                return ResourceManager.GetString("Label_Menu_System", resourceCulture);
            }
        }
        
        public static string Label_Message_Scan_Change_No_HW {
            get {
                return ResourceManager.GetString("Label_Message_Scan_Change_No_HW", resourceCulture);
            }
        }
        
        public static string Label_No {
            get {
                return ResourceManager.GetString("Label_No", resourceCulture);
            }
        }
        
        public static string Label_OK {
            get {
                return ResourceManager.GetString("Label_OK", resourceCulture);
            }
        }
        
        public static string Label_Pass {
            get {
                return ResourceManager.GetString("Label_Pass", resourceCulture);
            }
        }
        
        public static string Label_Property_BIOSVersion___10 {
            get {
                return ResourceManager.GetString("Label_Property_BIOSVersion___10", resourceCulture);
            }
        }
        
        public static string Label_Property_Caption_2 {
            get {
                return ResourceManager.GetString("Label_Property_Caption_2", resourceCulture);
            }
        }
        
        public static string Label_Property_CurrentResolution_18 {
            get {
                return ResourceManager.GetString("Label_Property_CurrentResolution_18", resourceCulture);
            }
        }
        
        public static string Label_Property_Description_3 {
            get {
                return ResourceManager.GetString("Label_Property_Description_3", resourceCulture);
            }
        }
        
        public static string Label_Property_DeviceID_4 {
            get {
                return ResourceManager.GetString("Label_Property_DeviceID_4", resourceCulture);
            }
        }
        
        public static string Label_Property_DeviceInstanceID_5 {
            get {
                return ResourceManager.GetString("Label_Property_DeviceInstanceID_5", resourceCulture);
            }
        }
        
        public static string Label_Property_DeviceName_15 {
            get {
                return ResourceManager.GetString("Label_Property_DeviceName_15", resourceCulture);
            }
        }
        
        public static string Label_Property_FirmwarePackageVersion_7 {
            get {
                return ResourceManager.GetString("Label_Property_FirmwarePackageVersion_7", resourceCulture);
            }
        }
        
        public static string Label_Property_FirmwareRevision_8 {
            get {
                return ResourceManager.GetString("Label_Property_FirmwareRevision_8", resourceCulture);
            }
        }
        
        public static string Label_Property_FWVersion_9 {
            get {
                return ResourceManager.GetString("Label_Property_FWVersion_9", resourceCulture);
            }
        }
        
        public static string Label_Property_MACAddress_11 {
            get {
                return ResourceManager.GetString("Label_Property_MACAddress_11", resourceCulture);
            }
        }
        
        public static string Label_Property_Manufacturer_14 {
            get {
                return ResourceManager.GetString("Label_Property_Manufacturer_14", resourceCulture);
            }
        }
        
        public static string Label_Property_Model_0 {
            get {
                return ResourceManager.GetString("Label_Property_Model_0", resourceCulture);
            }
        }
        
        public static string Label_Property_MonitorFirmwareVersion_19 {
            get {
                return ResourceManager.GetString("Label_Property_MonitorFirmwareVersion_19", resourceCulture);
            }
        }
        
        public static string Label_Property_Name_1 {
            get {
                return ResourceManager.GetString("Label_Property_Name_1", resourceCulture);
            }
        }
        
        public static string Label_Property_PNPClass_16 {
            get {
                return ResourceManager.GetString("Label_Property_PNPClass_16", resourceCulture);
            }
        }
        
        public static string Label_Property_PortID_12 {
            get {
                return ResourceManager.GetString("Label_Property_PortID_12", resourceCulture);
            }
        }
        
        public static string Label_Property_SerialNumber_13 {
            get {
                return ResourceManager.GetString("Label_Property_SerialNumber_13", resourceCulture);
            }
        }
        
        public static string Label_Property_Status_6 {
            get {
                return ResourceManager.GetString("Label_Property_Status_6", resourceCulture);
            }
        }
        
        public static string Label_Property_VideoOutputTechnology_17 {
            get {
                return ResourceManager.GetString("Label_Property_VideoOutputTechnology_17", resourceCulture);
            }
        }
        
        public static string Label_Reset {
            get {
                return ResourceManager.GetString("Label_Reset", resourceCulture);
            }
        }
        
        public static string Label_SupportPage_0 {
            get {
                return ResourceManager.GetString("Label_SupportPage_0", resourceCulture);
            }
        }
        
        public static string Label_SupportPage_1 {
            get {
                return ResourceManager.GetString("Label_SupportPage_1", resourceCulture);
            }
        }
        
        public static string Label_SupportPage_10 {
            get {
                return ResourceManager.GetString("Label_SupportPage_10", resourceCulture);
            }
        }
        
        public static string Label_SupportPage_11 {
            get {
                return ResourceManager.GetString("Label_SupportPage_11", resourceCulture);
            }
        }
        
        public static string Label_SupportPage_2 {
            get {
                return ResourceManager.GetString("Label_SupportPage_2", resourceCulture);
            }
        }
        
        public static string Label_SupportPage_3 {
            get {
                return ResourceManager.GetString("Label_SupportPage_3", resourceCulture);
            }
        }
        
        public static string Label_SupportPage_4 {
            get {
                return ResourceManager.GetString("Label_SupportPage_4", resourceCulture);
            }
        }
        
        public static string Label_SupportPage_5 {
            get {
                return ResourceManager.GetString("Label_SupportPage_5", resourceCulture);
            }
        }
        
        public static string Label_SupportPage_6 {
            get {
                return ResourceManager.GetString("Label_SupportPage_6", resourceCulture);
            }
        }
        
        public static string Label_SupportPage_7 {
            get {
                return ResourceManager.GetString("Label_SupportPage_7", resourceCulture);
            }
        }
        
        public static string Label_SupportPage_8 {
            get {
                return ResourceManager.GetString("Label_SupportPage_8", resourceCulture);
            }
        }
        
        public static string Label_SupportPage_9 {
            get {
                return ResourceManager.GetString("Label_SupportPage_9", resourceCulture);
            }
        }
        
        public static string Label_SupportPage_SaveLog {
            get {
                return ResourceManager.GetString("Label_SupportPage_SaveLog", resourceCulture);
            }
        }
        
        public static string Label_Tab_Info {
            get {
                return ResourceManager.GetString("Label_Tab_Info", resourceCulture);
            }
        }
        
        public static string Label_Tab_Troubleshooting {
            get {
                return ResourceManager.GetString("Label_Tab_Troubleshooting", resourceCulture);
            }
        }
        
        public static string Label_Tab_Updates {
            get {
                return ResourceManager.GetString("Label_Tab_Updates", resourceCulture);
            }
        }
        
        public static string Label_Thunderbolt_Dock {
            get {
                return ResourceManager.GetString("Label_Thunderbolt_Dock", resourceCulture);
            }
        }
        
        public static string Link_CA_c06018622 {
            get {
                return ResourceManager.GetString("Link_CA_c06018622", resourceCulture);
            }
        }
        
        public static string Link_CA_c06040092 {
            get {
                return ResourceManager.GetString("Link_CA_c06040092", resourceCulture);
            }
        }
        
        public static string Link_CA_c06054438 {
            get {
                return ResourceManager.GetString("Link_CA_c06054438", resourceCulture);
            }
        }
        
        public static string Link_CA_c06061603 {
            get {
                return ResourceManager.GetString("Link_CA_c06061603", resourceCulture);
            }
        }
        
        public static string Link_CA_c06069697 {
            get {
                return ResourceManager.GetString("Link_CA_c06069697", resourceCulture);
            }
        }
        
        public static string Link_CA_c06101701 {
            get {
                return ResourceManager.GetString("Link_CA_c06101701", resourceCulture);
            }
        }
        
        public static string Link_CA_c06140079 {
            get {
                return ResourceManager.GetString("Link_CA_c06140079", resourceCulture);
            }
        }
        
        public static string Link_CA_c06175560 {
            get {
                return ResourceManager.GetString("Link_CA_c06175560", resourceCulture);
            }
        }
        
        public static string Link_CA_c06177199 {
            get {
                return ResourceManager.GetString("Link_CA_c06177199", resourceCulture);
            }
        }
        
        public static string Link_CA_c06180396 {
            get {
                return ResourceManager.GetString("Link_CA_c06180396", resourceCulture);
            }
        }
        
        public static string Link_CA_c06201345 {
            get {
                return ResourceManager.GetString("Link_CA_c06201345", resourceCulture);
            }
        }
        
        public static string Link_CA_c06201978 {
            get {
                return ResourceManager.GetString("Link_CA_c06201978", resourceCulture);
            }
        }
        
        public static string Link_CA_c06202425 {
            get {
                return ResourceManager.GetString("Link_CA_c06202425", resourceCulture);
            }
        }
        
        public static string Link_CA_c06202584 {
            get {
                return ResourceManager.GetString("Link_CA_c06202584", resourceCulture);
            }
        }
        
        public static string Link_CA_c06203615 {
            get {
                return ResourceManager.GetString("Link_CA_c06203615", resourceCulture);
            }
        }
        
        public static string Link_CA_c06214871 {
            get {
                return ResourceManager.GetString("Link_CA_c06214871", resourceCulture);
            }
        }
        
        public static string Link_CA_c06227983 {
            get {
                return ResourceManager.GetString("Link_CA_c06227983", resourceCulture);
            }
        }
        
        public static string Link_CA_c06365458 {
            get {
                return ResourceManager.GetString("Link_CA_c06365458", resourceCulture);
            }
        }
        
        public static string Link_CA_c06383177 {
            get {
                return ResourceManager.GetString("Link_CA_c06383177", resourceCulture);
            }
        }
        
        public static string Link_CA_c06408297 {
            get {
                return ResourceManager.GetString("Link_CA_c06408297", resourceCulture);
            }
        }
        
        public static string Link_CA_c06433424 {
            get {
                return ResourceManager.GetString("Link_CA_c06433424", resourceCulture);
            }
        }
        
        public static string Link_CA_c06448001 {
            get {
                return ResourceManager.GetString("Link_CA_c06448001", resourceCulture);
            }
        }
        
        public static string Link_CA_c06471233 {
            get {
                return ResourceManager.GetString("Link_CA_c06471233", resourceCulture);
            }
        }
        
        public static string Link_CA_c06488800 {
            get {
                return ResourceManager.GetString("Link_CA_c06488800", resourceCulture);
            }
        }
        
        public static string Link_CA_c06541457 {
            get {
                return ResourceManager.GetString("Link_CA_c06541457", resourceCulture);
            }
        }
        
        public static string Link_CA_c06561313 {
            get {
                return ResourceManager.GetString("Link_CA_c06561313", resourceCulture);
            }
        }
        
        public static string Link_CA_c06572919 {
            get {
                return ResourceManager.GetString("Link_CA_c06572919", resourceCulture);
            }
        }
        
        public static string Link_CA_c06575423 {
            get {
                return ResourceManager.GetString("Link_CA_c06575423", resourceCulture);
            }
        }
        
        public static string Link_CA_c06585886 {
            get {
                return ResourceManager.GetString("Link_CA_c06585886", resourceCulture);
            }
        }
        
        public static string Link_CA_c06599195 {
            get {
                return ResourceManager.GetString("Link_CA_c06599195", resourceCulture);
            }
        }
        
        public static string Link_CA_c06606392 {
            get {
                return ResourceManager.GetString("Link_CA_c06606392", resourceCulture);
            }
        }
        
        public static string Link_CA_c06655918 {
            get {
                return ResourceManager.GetString("Link_CA_c06655918", resourceCulture);
            }
        }
        
        public static string Link_CA_c06677611 {
            get {
                return ResourceManager.GetString("Link_CA_c06677611", resourceCulture);
            }
        }
        
        public static string Link_CA_c06704003 {
            get {
                return ResourceManager.GetString("Link_CA_c06704003", resourceCulture);
            }
        }
        
        public static string Link_CA_c06954150 {
            get {
                return ResourceManager.GetString("Link_CA_c06954150", resourceCulture);
            }
        }
        
        public static string Link_CA_c06975417 {
            get {
                return ResourceManager.GetString("Link_CA_c06975417", resourceCulture);
            }
        }
        
        public static string Link_CA_c06985989 {
            get {
                return ResourceManager.GetString("Link_CA_c06985989", resourceCulture);
            }
        }
        
        public static string Link_CA_c07026212 {
            get {
                return ResourceManager.GetString("Link_CA_c07026212", resourceCulture);
            }
        }
        
        public static string Link_CA_c07044269 {
            get {
                return ResourceManager.GetString("Link_CA_c07044269", resourceCulture);
            }
        }
        
        public static string Link_CA_c07074199 {
            get {
                return ResourceManager.GetString("Link_CA_c07074199", resourceCulture);
            }
        }
        
        public static string Link_CA_c07109711 {
            get {
                return ResourceManager.GetString("Link_CA_c07109711", resourceCulture);
            }
        }
        
        public static string Link_CA_c07597389 {
            get {
                return ResourceManager.GetString("Link_CA_c07597389", resourceCulture);
            }
        }
        
        public static string Link_CA_c07636296 {
            get {
                return ResourceManager.GetString("Link_CA_c07636296", resourceCulture);
            }
        }
        
        public static string Link_CA_c08060575 {
            get {
                return ResourceManager.GetString("Link_CA_c08060575", resourceCulture);
            }
        }
        
        public static string Link_CA_c08424713 {
            get {
                return ResourceManager.GetString("Link_CA_c08424713", resourceCulture);
            }
        }
        
        public static string Link_CA_c08430393 {
            get {
                return ResourceManager.GetString("Link_CA_c08430393", resourceCulture);
            }
        }
        
        public static string Link_CA_ish_7531705_7530566_16 {
            get {
                return ResourceManager.GetString("Link_CA_ish_7531705_7530566_16", resourceCulture);
            }
        }
        
        public static string Link_Display_Center_Tool {
            get {
                return ResourceManager.GetString("Link_Display_Center_Tool", resourceCulture);
            }
        }
        
        public static string Link_Display_Center_User_Guide {
            get {
                return ResourceManager.GetString("Link_Display_Center_User_Guide", resourceCulture);
            }
        }
        
        public static string Link_Display_Manager_Tool {
            get {
                return ResourceManager.GetString("Link_Display_Manager_Tool", resourceCulture);
            }
        }
        
        public static string Link_Display_Manager_User_Guide {
            get {
                return ResourceManager.GetString("Link_Display_Manager_User_Guide", resourceCulture);
            }
        }
        
        public static string Link_HP_PC_Hardware_Diagnostics {
            get {
                return ResourceManager.GetString("Link_HP_PC_Hardware_Diagnostics", resourceCulture);
            }
        }
        
        public static string Link_HP_Support_Main {
            get {
                return ResourceManager.GetString("Link_HP_Support_Main", resourceCulture);
            }
        }
        
        public static string Promp_NoFirmware {
            get {
                return ResourceManager.GetString("Promp_NoFirmware", resourceCulture);
            }
        }
        
        public static string Promp_NotConnected {
            get {
                return ResourceManager.GetString("Promp_NotConnected", resourceCulture);
            }
        }
        
        public static string Promp_NotSupported {
            get {
                return ResourceManager.GetString("Promp_NotSupported", resourceCulture);
            }
        }
        
        public static string Promp_Postpone {
            get {
                return ResourceManager.GetString("Promp_Postpone", resourceCulture);
            }
        }
        
        public static string Promp_PressInstall {
            get {
                return ResourceManager.GetString("Promp_PressInstall", resourceCulture);
            }
        }
        
        public static string Promp_Reading {
            get {
                return ResourceManager.GetString("Promp_Reading", resourceCulture);
            }
        }
        
        public static string Prompt__Cancel {
            get {
                return ResourceManager.GetString("Prompt__Cancel", resourceCulture);
            }
        }
        
        public static string Prompt_Accept {
            get {
                return ResourceManager.GetString("Prompt_Accept", resourceCulture);
            }
        }
        
        public static string Prompt_Detect_Device {
            get {
                return ResourceManager.GetString("Prompt_Detect_Device", resourceCulture);
            }
        }
        
        public static string Prompt_DeviceNotDetected {
            get {
                return ResourceManager.GetString("Prompt_DeviceNotDetected", resourceCulture);
            }
        }
        
        public static string Prompt_Download_Update {
            get {
                return ResourceManager.GetString("Prompt_Download_Update", resourceCulture);
            }
        }
        
        public static string Prompt_Health_Check {
            get {
                return ResourceManager.GetString("Prompt_Health_Check", resourceCulture);
            }
        }
        
        public static string Prompt_Install_Complete {
            get {
                return ResourceManager.GetString("Prompt_Install_Complete", resourceCulture);
            }
        }
        
        public static string Prompt_Install_Failed {
            get {
                return ResourceManager.GetString("Prompt_Install_Failed", resourceCulture);
            }
        }
        
        public static string Prompt_Installed {
            get {
                return ResourceManager.GetString("Prompt_Installed", resourceCulture);
            }
        }
        
        public static string Prompt_Installing {
            get {
                return ResourceManager.GetString("Prompt_Installing", resourceCulture);
            }
        }
        
        public static string Prompt_intitialize_status {
            get {
                return ResourceManager.GetString("Prompt_intitialize_status", resourceCulture);
            }
        }
        
        public static string Prompt_Set_Resolution {
            get {
                return ResourceManager.GetString("Prompt_Set_Resolution", resourceCulture);
            }
        }
        
        public static string Solution__Advisory_c07636296 {
            get {
                return ResourceManager.GetString("Solution__Advisory_c07636296", resourceCulture);
            }
        }
        
        public static string Solution__Check_recommended_device_for_system {
            get {
                return ResourceManager.GetString("Solution__Check_recommended_device_for_system", resourceCulture);
            }
        }
        
        public static string Solution__Disable_a_device_automatically {
            get {
                return ResourceManager.GetString("Solution__Disable_a_device_automatically", resourceCulture);
            }
        }
        
        public static string Solution__Discovery_ALL {
            get {
                return ResourceManager.GetString("Solution__Discovery_ALL", resourceCulture);
            }
        }
        
        public static string Solution__Display_Troubleshooting {
            get {
                return ResourceManager.GetString("Solution__Display_Troubleshooting", resourceCulture);
            }
        }
        
        public static string Solution__Enable_a_device_automatically {
            get {
                return ResourceManager.GetString("Solution__Enable_a_device_automatically", resourceCulture);
            }
        }
        
        public static string Solution__HealthCheck_Status {
            get {
                return ResourceManager.GetString("Solution__HealthCheck_Status", resourceCulture);
            }
        }
        
        public static string Solution__HP_Display_Flash_FW {
            get {
                return ResourceManager.GetString("Solution__HP_Display_Flash_FW", resourceCulture);
            }
        }
        
        public static string Solution__HP_Dock_Flash_FW {
            get {
                return ResourceManager.GetString("Solution__HP_Dock_Flash_FW", resourceCulture);
            }
        }
        
        public static string Solution__HP_Dock_Flash_FW_skipNotification {
            get {
                return ResourceManager.GetString("Solution__HP_Dock_Flash_FW_skipNotification", resourceCulture);
            }
        }
        
        public static string Solution__Identify_Monitor {
            get {
                return ResourceManager.GetString("Solution__Identify_Monitor", resourceCulture);
            }
        }
        
        public static string Solution__Monitor_Configuration_Check {
            get {
                return ResourceManager.GetString("Solution__Monitor_Configuration_Check", resourceCulture);
            }
        }
        
        public static string Solution__Power_Cycle_Dock {
            get {
                return ResourceManager.GetString("Solution__Power_Cycle_Dock", resourceCulture);
            }
        }
        
        public static string Solution__Thunderbolt_Diagnostic {
            get {
                return ResourceManager.GetString("Solution__Thunderbolt_Diagnostic", resourceCulture);
            }
        }
        
        public static string Solution__Video_Resolution_Bandwidth_Test {
            get {
                return ResourceManager.GetString("Solution__Video_Resolution_Bandwidth_Test", resourceCulture);
            }
        }
        
        public static string Solution__Video_Resolution_Cycle_Test {
            get {
                return ResourceManager.GetString("Solution__Video_Resolution_Cycle_Test", resourceCulture);
            }
        }
        
        public static string Thunderbolt_Approval_Guide {
            get {
                return ResourceManager.GetString("Thunderbolt_Approval_Guide", resourceCulture);
            }
        }
        
        public static string Thunderbolt_BIOS_Enabled {
            get {
                return ResourceManager.GetString("Thunderbolt_BIOS_Enabled", resourceCulture);
            }
        }
        
        public static string Thunderbolt_BIOS_Enabling {
            get {
                return ResourceManager.GetString("Thunderbolt_BIOS_Enabling", resourceCulture);
            }
        }
        
        public static string Thunderbolt_BIOS_Guide {
            get {
                return ResourceManager.GetString("Thunderbolt_BIOS_Guide", resourceCulture);
            }
        }
        
        public static string Thunderbolt_BIOS_Prompt {
            get {
                return ResourceManager.GetString("Thunderbolt_BIOS_Prompt", resourceCulture);
            }
        }
        
        public static string Thunderbolt_Check_BIOS {
            get {
                return ResourceManager.GetString("Thunderbolt_Check_BIOS", resourceCulture);
            }
        }
        
        public static string Thunderbolt_Check_Driver {
            get {
                return ResourceManager.GetString("Thunderbolt_Check_Driver", resourceCulture);
            }
        }
        
        public static string Thunderbolt_Check_System {
            get {
                return ResourceManager.GetString("Thunderbolt_Check_System", resourceCulture);
            }
        }
        
        public static string Thunderbolt_Close {
            get {
                return ResourceManager.GetString("Thunderbolt_Close", resourceCulture);
            }
        }
        
        public static string Thunderbolt_Dock_Prompt {
            get {
                return ResourceManager.GetString("Thunderbolt_Dock_Prompt", resourceCulture);
            }
        }
        
        public static string Thunderbolt_Done {
            get {
                return ResourceManager.GetString("Thunderbolt_Done", resourceCulture);
            }
        }
        
        public static string Thunderbolt_Driver_Prompt {
            get {
                return ResourceManager.GetString("Thunderbolt_Driver_Prompt", resourceCulture);
            }
        }
        
        public static string Thunderbolt_Driver_Restart {
            get {
                return ResourceManager.GetString("Thunderbolt_Driver_Restart", resourceCulture);
            }
        }
        
        public static string Thunderbolt_List {
            get {
                return ResourceManager.GetString("Thunderbolt_List", resourceCulture);
            }
        }
        
        public static string Thunderbolt_List_Approve {
            get {
                return ResourceManager.GetString("Thunderbolt_List_Approve", resourceCulture);
            }
        }
        
        public static string Thunderbolt_List_Next {
            get {
                return ResourceManager.GetString("Thunderbolt_List_Next", resourceCulture);
            }
        }
        
        public static string Thunderbolt_Manual_Connection {
            get {
                return ResourceManager.GetString("Thunderbolt_Manual_Connection", resourceCulture);
            }
        }
        
        public static string Thunderbolt_Manual_Instructions {
            get {
                return ResourceManager.GetString("Thunderbolt_Manual_Instructions", resourceCulture);
            }
        }
        
        public static string Thunderbolt_Manual_Power_Cycle {
            get {
                return ResourceManager.GetString("Thunderbolt_Manual_Power_Cycle", resourceCulture);
            }
        }
        
        public static string Thunderbolt_Manual_Refresh {
            get {
                return ResourceManager.GetString("Thunderbolt_Manual_Refresh", resourceCulture);
            }
        }
        
        public static string Thunderbolt_Manual_Support {
            get {
                return ResourceManager.GetString("Thunderbolt_Manual_Support", resourceCulture);
            }
        }
        
        public static string Thunderbolt_Support {
            get {
                return ResourceManager.GetString("Thunderbolt_Support", resourceCulture);
            }
        }
        
        public static string Thunderbolt_Unsupported {
            get {
                return ResourceManager.GetString("Thunderbolt_Unsupported", resourceCulture);
            }
        }
    }
}
