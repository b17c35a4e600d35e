/*
 * Maps link identifiers to fixed web addresses and opens them in a browser by starting a separate
 * process. PopWebPage looks a LinkName up in UrlMap and hands the address to StartBrowser, and
 * most public Pop methods are one-line wrappers around it. Two links need extra input and are
 * refused by PopWebPage: the product support template, which PopProductSupportPage fills with a
 * model number, and the virtual agent page, which PopWebPageVirtualAgent extends with a locale
 * after checking the code against AllowedVirtualAgentLanguages. Every launch is fire-and-forget,
 * so callers get no result or error back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using ZALRIRA.SharedLocalizer;

namespace ZALRIRA.SharedLib.Helpers
{
    /// <summary>
    /// Has no instance state: the language list and the link map are static, and the instance
    /// methods only read them.
    /// </summary>
    public class UrlHelper
    {
        /// <summary>
        /// PopWebPageVirtualAgent checks this array with exact, case-sensitive string equality, so
        /// a code that is absent or cased differently opens nothing. XX_XX yields the page with no
        /// locale parameter, and the bare "th" is accepted as well as TH_TH.
        /// </summary>
        public static string[] AllowedVirtualAgentLanguages { get; } =
        [
            Az.XX_XX,
            Az.EN_US,
            Az.ZH_CN,
            Az.ZH_TW,
            Az.TH_TH,
            Az.FR_FR,
            Az.FR_CA,
            Az.DE_DE,
            Az.IT_IT,
            Az.PL_PL,
            "th",
            Az.JA_JP,
            Az.PT_BR,
            Az.ES_ES,
            Az.ES_419,
            Az.KO_KR,
        ];
        /// <summary>
        /// Has an entry for each LinkName member, so a lookup with a defined member does not throw,
        /// while an undefined value cast to LinkName throws KeyNotFoundException. Some keys share
        /// one constant: the three privacy keys; BrowseIxtaRixWebsite and Pcdiags; and the two
        /// wireless keyboard keys. Changing a shared constant moves all of its keys. The indexer
        /// initializer overwrites a repeated key instead of throwing.
        /// </summary>
        public static IReadOnlyDictionary<LinkName, string> UrlMap { get; } = new Dictionary<LinkName, string>
        {
            [LinkName.BrowseIxtaRixWebsite] = Az.HTTPS_COLON_DOUBLESLASH_DORLABEX_CO_SLASH_EN_US_SLASH,
            [LinkName.BrowseHpSupportCommunity] = Az.HTTPS_COLON_DOUBLESLASH_COMMUNITY_DOT_HP_DOT_COM_SLASH_T5_SLASH_OPERATING_SYSTEMS_SUBJECT_SLASH_BD_SURFACE_DISPLAY_PC_OS_DISCUSSION_CRD_GROUPID_854,
            [LinkName.ChatNow] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_SLASH_CGI_BIN_ECARP_SLASH_NCP_SLASH_STANDARD_SLASH_INITIALIZE_CUSTOMER_CARE_SERVICE_SLASH_VENDOR_RV_HP,
            [LinkName.ContactHpSupport] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_SLASH_CONTACT_US_DOT_HTML,
            [LinkName.GalrirexDownload] = Az.HTTPS_COLON_DOUBLESLASH_HP_SLASH_COM_SLASH_US_EN_SLASH_CONTACT_US_SLASH,
            [LinkName.HpidAccountPage] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_SLASH_VENDOR_HPID_USER_PROFILE_HTML,
            [LinkName.Pcdiags] = Az.HTTPS_COLON_DOUBLESLASH_DORLABEX_CO_SLASH_EN_US_SLASH,
            [LinkName.PopWebPageAudioMicrophoneProblems] = Az.HTTPS_COLON_DOUBLESLASH_SUPPORT_DOT_HP_DOT_COM_SLASH_US_EN_SEARCH_ALGO,
            [LinkName.PopWebPageAudioMicrophoneTroubleshooting] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_ONLINEESUPPORT_TROUBLESHOOTING_AUDIO_MICROPHONE_ISSUES_HTML,
            [LinkName.PopWebPageAudioNoSoundFromComputer] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_ONLINEESUPPORT_TROUBLESHOOTING_AUDIO_NO_OUTPUT_HTML,
            [LinkName.PopWebPageCustomerSupport] = Az.HTTPS_COLON_DOUBLESLASH_CTS_DOT_HPCONNECTED_DOT_COM_PORTAL_SLASH_,
            [LinkName.PopWebPageHPNotebookPCsUsingTheTouchPadOrClickPad] = Az.HTTPS_COLON_DOUBLESLASH_DOC_WITH_YOU_DOT_HP_DOT_COM_SLASH_PAGE_HP_NOTEBOOK_PCS_USING_THE_TOUCHPAD_SLASH_CLICK_PAD_,
            [LinkName.PopWebPageKbdTroubleshooting] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_ONLINEESUPPORT_TROUBLESHOOTING_KEYBOARD_ISSUES_HTML,
            [LinkName.PopWebPagePrivacyStatement] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SUPPORT_AP_PRIVACY,
            [LinkName.Privacy] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SUPPORT_AP_PRIVACY,
            [LinkName.PrivacySelectLanguage] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SUPPORT_AP_PRIVACY,
            [LinkName.PopWebPageSmartHealthSupport] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SHIS_SUPPORT,
            [LinkName.PopWebPageTroubleshootingMouseProblems] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_US_EN_ONLINEESUPPORT_TROUBLESHOOTING_MOUSE_ISSUES_HTML,
            [LinkName.PopWebPageTroubleshootingMouseProblem2] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_US_EN_SMB_COMPUTERS_WORK_PCS_EVOLUTION_TROUBLESHOOTING_WIRELESS_KEYBOARD_AND_MOUSE_CONNECTION_ISSUES_HTML,
            [LinkName.PopWebPageTroubleshootingMouseProblem3] = Az.HTTPS_COLON_DOUBLESLASH_SUPPORT_ACCESSORIES_HP_DOT_COM_EN_SOFTWARE_AND_DRIVERS_KBM_ONLINE_SUPPORT_TROUBLESHOOTING_WIRELESS_USB_MOUSES_HTML,
            [LinkName.PopWebPageVirtualAgent] = Az.HTTPS_COLON_DOUBLESLASH_STORE_DOT_HP_DOT_COM_SLASH_JOINTSUPPORT_HTML,
            [LinkName.PopWebPageWebcamDocuments] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_ONLINEESUPPORT_TROUBLESHOOTING_WEBCAM_ISSUES_HTML,
            [LinkName.PopWebPageWiredKbdTroubleshooting] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_ONLINEESUPPORT_TROUBLESHOOTING_WIRED_KEYBOARD_ISSUES_HTML,
            [LinkName.PopWebPageWirelessKbdTroubleshooting] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_SMB_COMPUTERS_WORK_PCS_EVOLUTION_TROUBLESHOOTING_WIRELESS_KEYBOARD_AND_MOUSE_CONNECTION_ISSUES_HTML,
            [LinkName.PopWebPageWirelessKeyboardAndMouseConnectionIssues] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_SMB_COMPUTERS_WORK_PCS_EVOLUTION_TROUBLESHOOTING_WIRELESS_KEYBOARD_AND_MOUSE_CONNECTION_ISSUES_HTML,
            [LinkName.ProductSupportPageTemplate] = Az.HTTPS_COLON_DOUBLESLASH_STORE_DOT_HP_DOT_COM_US_EN_SEARCH_Q_0B_1,
            [LinkName.ServiceCenterLocator] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_MY_DOT_COMPLIANT_DOT_CO_DOT_KR_SLASH_HP_SVCLOCATION_DO,
            [LinkName.PopWebPageUsbDocuments] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_ONLINEESUPPORT_TROUBLESHOOTING_USB_ISSUES_HTML,
            [LinkName.PopWebPageVideoIODocuments] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_US_EN_ONLINEESUPPORT_TROUBLESHOOTING_VIDEO_ISSUES_HTML,
            [LinkName.PopWebPageAdditionalResources] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_ONLINEESUPPORT_DEFAULT_HTML,
            [LinkName.RegisterProductPage] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_VENDOR_HPID_REGISTER_DEVICE_HTML,
            [LinkName.WarrantyStatusSupportPage] = Az.HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_US_EN_SEARCH_0B,
        };
        /// <summary>
        /// Runs the launch on a thread-pool thread so that a slow process start does not block the
        /// caller. The task yields the started Process, or null when starting fails or no new
        /// process is created. Callers in this class discard the task without awaiting it.
        /// </summary>
        public async Task<Process?> StartBrowser(string url)
        {
            return await Task.Run(() =>
            {
                try
                {
                    // The URL is placed unchanged between the argument prefix and suffix
                    // constants. CreateNoWindow asks that no console window be shown for the
                    // started program.
                    return Process.Start(new ProcessStartInfo(Az.START_BROWSER_FILE_NAME,
                        Az.START_BROWSER_ARGUMENTS_PREFIX + url + Az.START_BROWSER_ARGUMENTS_SUFFIX)
                    {
                        CreateNoWindow = true,
                    });
                }
                catch (Exception)
                {
                    // Every exception from the start is caught here, so the discarded task never
                    // faults.
                    return null;
                }
            });
        }
        /// <summary>
        /// Opens any link that needs no extra input. The virtual agent and product template
        /// addresses are completed elsewhere, so these two names are refused with a plain Exception
        /// whose message names the method to use. The method returns without waiting for the
        /// browser and reports no launch failure.
        /// </summary>
        public void PopWebPage(LinkName name)
        {
            if (name == LinkName.PopWebPageVirtualAgent)
                throw new Exception(Az.USE_METHOD_POP_WEB_PAGE_VIRTUAL_AGENT);
            if (name == LinkName.ProductSupportPageTemplate)
                throw new Exception(Az.USE_METHOD_POP_PRODUCT_SUPPORT_PAGE);
            // The lookup runs before StartBrowser, so a bad key throws synchronously here rather
            // than inside the task.
            _ = StartBrowser(UrlMap[name]);
        }
        public void PopGalrirexDownloadPage() => PopWebPage(LinkName.GalrirexDownload);
        public void PopHpidAccountPage() => PopWebPage(LinkName.HpidAccountPage);
        /// <summary>
        /// string.Format puts the model number into the template's {0} placeholder; a null model
        /// number becomes an empty string. Formatting runs before StartBrowser, so a
        /// FormatException from a malformed template reaches the caller, and a template without a
        /// placeholder drops the model number.
        /// </summary>
        public void PopProductSupportPage(string modelNumber)
        {
            _ = StartBrowser(string.Format(UrlMap[LinkName.ProductSupportPageTemplate], modelNumber));
        }
        public void PopWebPageHpSupportCommunity() => PopWebPage(LinkName.BrowseHpSupportCommunity);
        /// <summary>
        /// Uses the PrivacySelectLanguage key rather than PopWebPagePrivacyStatement; both, along
        /// with Privacy, map to the same constant, so the same address opens.
        /// </summary>
        public void PopWebPagePrivacyStatement() => PopWebPage(LinkName.PrivacySelectLanguage);
        public void PopWebPageAudioNoSoundFromComputer() => PopWebPage(LinkName.PopWebPageAudioNoSoundFromComputer);
        public void PopWebPageSmartHealthSupport() => PopWebPage(LinkName.PopWebPageSmartHealthSupport);
        public void PopWebPageCustomerSupport() => PopWebPage(LinkName.PopWebPageCustomerSupport);
        /// <summary>
        /// Returns the address that PopWebPageCustomerSupport opens, without starting a browser.
        /// </summary>
        public string WebPageCustomerSupport => UrlMap[LinkName.PopWebPageCustomerSupport];
        public void PopWebPageChatNow() => PopWebPage(LinkName.ChatNow);
        public void PopWebPageServiceCenterLocator() => PopWebPage(LinkName.ServiceCenterLocator);
        /// <summary>
        /// If languageCode is not in AllowedVirtualAgentLanguages, or is null, empty or whitespace,
        /// the method returns without opening anything or reporting why.
        /// </summary>
        public void PopWebPageVirtualAgent(string languageCode)
        {
            if (!AllowedVirtualAgentLanguages.Contains(languageCode) || string.IsNullOrWhiteSpace(languageCode))
                return;
            // Only the first and last hyphen-separated parts are used below, so any middle parts
            // of a longer code are dropped.
            var split = languageCode.Split('-');
            // Both parts are lower-cased and joined with the underscore constant: "pt-BR" gives
            // "pt" and "br". The bare "th" has one part, which serves as both, so it becomes
            // "th_th". XX_XX gets no parameter, so the base address opens.
            var parameter = languageCode == Az.XX_XX ? string.Empty :
                Az.QUESTION_MARK_LOCALE_EQUALS + split.First().ToLower() + Az.UNDERSCORE + split.Last().ToLower();
            // The parameter already starts with its own question-mark constant, so it is
            // appended as is.
            _ = StartBrowser(UrlMap[LinkName.PopWebPageVirtualAgent] + (string.IsNullOrWhiteSpace(parameter)
                ? string.Empty
                : parameter));
        }
        public void PopWebPageAudioMicrophoneProblems() => PopWebPage(LinkName.PopWebPageAudioMicrophoneProblems);
        public void PopWebPageAudioMicrophoneTroubleshooting() => PopWebPage(LinkName.PopWebPageAudioMicrophoneTroubleshooting);
        public void PopWebPageKbdTroubleshooting() => PopWebPage(LinkName.PopWebPageKbdTroubleshooting);
        public void PopWebPageWiredKbdTroubleshooting() => PopWebPage(LinkName.PopWebPageWiredKbdTroubleshooting);
        public void PopWebPageWirelessKbdTroubleshooting() => PopWebPage(LinkName.PopWebPageWirelessKbdTroubleshooting);
        public void PopBrowseIxtaRixWebsite() => PopWebPage(LinkName.BrowseIxtaRixWebsite);
        public void PopWebPageTroubleshootingMouseProblems() => PopWebPage(LinkName.PopWebPageTroubleshootingMouseProblems);
        public void PopWebPageTroubleshootingMouseProblem2() => PopWebPage(LinkName.PopWebPageTroubleshootingMouseProblem2);
        public void PopWebPageTroubleshootingMouseProblem3() => PopWebPage(LinkName.PopWebPageTroubleshootingMouseProblem3);
        public void PopWebPageHPNotebookPCsUsingTheTouchPadOrClickPad() => PopWebPage(LinkName.PopWebPageHPNotebookPCsUsingTheTouchPadOrClickPad);
        /// <summary>
        /// This key and PopWebPageWirelessKbdTroubleshooting map to one constant, so both methods
        /// open the same address.
        /// </summary>
        public void PopWebPageWirelessKeyboardAndMouseConnectionIssues() => PopWebPage(LinkName.PopWebPageWirelessKeyboardAndMouseConnectionIssues);
        public void PopWebPageWebcamDocuments() => PopWebPage(LinkName.PopWebPageWebcamDocuments);
        public void PopWebPageUsbDocuments() => PopWebPage(LinkName.PopWebPageUsbDocuments);
        public void PopWebPageVideoIODocuments() => PopWebPage(LinkName.PopWebPageVideoIODocuments);
        public void PopWebPageAdditionalResources() => PopWebPage(LinkName.PopWebPageAdditionalResources);
        public void PopRegisterProductPage() => PopWebPage(LinkName.RegisterProductPage);
        public void PopWarrantyStatusSupportPage() => PopWebPage(LinkName.WarrantyStatusSupportPage);
        /// <summary>
        /// These are the keys of UrlMap. Pcdiags, Privacy, PopWebPagePrivacyStatement and the
        /// contact-support member have no wrapper method and open only through PopWebPage. The
        /// values are implicit and counted from 0 in declaration order, so inserting a member
        /// renumbers every member after it.
        /// </summary>
        public enum LinkName
        {
            BrowseIxtaRixWebsite,
            BrowseHpSupportCommunity,
            ChatNow,
            ContactHpSupport,
            GalrirexDownload,
            HpidAccountPage,
            Pcdiags,
            PopWebPageAudioMicrophoneProblems,
            PopWebPageAudioMicrophoneTroubleshooting,
            PopWebPageAudioNoSoundFromComputer,
            PopWebPageCustomerSupport,
            PopWebPageHPNotebookPCsUsingTheTouchPadOrClickPad,
            PopWebPageKbdTroubleshooting,
            PopWebPagePrivacyStatement,
            PopWebPageSmartHealthSupport,
            PopWebPageTroubleshootingMouseProblems,
            PopWebPageTroubleshootingMouseProblem2,
            PopWebPageTroubleshootingMouseProblem3,
            /// <summary>
            /// PopWebPage refuses this member; open it through PopWebPageVirtualAgent.
            /// </summary>
            PopWebPageVirtualAgent,
            PopWebPageWebcamDocuments,
            PopWebPageWiredKbdTroubleshooting,
            PopWebPageWirelessKbdTroubleshooting,
            PopWebPageWirelessKeyboardAndMouseConnectionIssues,
            Privacy,
            PrivacySelectLanguage,
            /// <summary>
            /// PopWebPage refuses this member; its address is a format template that
            /// PopProductSupportPage fills in.
            /// </summary>
            ProductSupportPageTemplate,
            ServiceCenterLocator,
            PopWebPageUsbDocuments,
            PopWebPageVideoIODocuments,
            PopWebPageAdditionalResources,
            RegisterProductPage,
            WarrantyStatusSupportPage,
        }
    }
}
