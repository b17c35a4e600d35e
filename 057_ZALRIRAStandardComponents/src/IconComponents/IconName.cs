using ZALRIRA.StandardComponents.IconComponents.Icons;
using Annotations;

namespace ZALRIRA.StandardComponents.IconComponents;

/// <summary>
/// Each member ties an icon to three things through IconInfo: the SVG file name, the CSS class and
/// the component type rendered for it. Adding an icon means adding all three together. Values are
/// written out explicitly, so reordering members leaves each number unchanged. A new icon should
/// take the next free value, which is 70.
/// </summary>
public enum IconName
{
    /// <summary>
    /// None is zero, so a default or unset IconName resolves to the empty file and the Missing
    /// component rather than to a real icon.
    /// </summary>
    [IconInfo(FileName = "empty.svg", CssClassName = "empty", IconComponent = typeof(Missing))]
    None = 0,

    [IconInfo(FileName = "add.svg", CssClassName = "add", IconComponent = typeof(Add))]
    Add = 1,

    [IconInfo(FileName = "all-in-one.svg", CssClassName = "all-in-one", IconComponent = typeof(AllInOne))]
    AllInOne = 2,

    [IconInfo(FileName = "audio-sound.svg", CssClassName = "audio-sound", IconComponent = typeof(AudioSound))]
    AudioSound = 3,

    [IconInfo(FileName = "bad.svg", CssClassName = "bad", IconComponent = typeof(Bad))]
    Bad = 4,

    [IconInfo(FileName = "battery-needs-calibration.svg", CssClassName = "battery-needs-calibration", IconComponent = typeof(BatteryNeedsCalibration))]
    BatteryNeedsCalibration = 5,

    [IconInfo(FileName = "bios.svg", CssClassName = "bios", IconComponent = typeof(Bios))]
    Bios = 6,

    [IconInfo(FileName = "bullhorn.svg", CssClassName = "bullhorn", IconComponent = typeof(Bullhorn))]
    Bullhorn = 7,

    [IconInfo(FileName = "cable.svg", CssClassName = "cable", IconComponent = typeof(Cable))]
    Cable = 8,

    [IconInfo(FileName = "calendar.svg", CssClassName = "calendar", IconComponent = typeof(Calendar))]
    Calendar = 9,

    [IconInfo(FileName = "chat.svg", CssClassName = "chat", IconComponent = typeof(Chat))]
    Chat = 10,

    [IconInfo(FileName = "check.svg", CssClassName = "check", IconComponent = typeof(Check))]
    Check = 11,

    [IconInfo(FileName = "chevron-down.svg", CssClassName = "chevron-down", IconComponent = typeof(ChevronDown))]
    ChevronDown = 12,

    [IconInfo(FileName = "chevron-left.svg", CssClassName = "chevron-left", IconComponent = typeof(ChevronLeft))]
    ChevronLeft = 13,

    [IconInfo(FileName = "chevron-right.svg", CssClassName = "chevron-right", IconComponent = typeof(ChevronRight))]
    ChevronRight = 14,

    [IconInfo(FileName = "chevron-up.svg", CssClassName = "chevron-up", IconComponent = typeof(ChevronUp))]
    ChevronUp = 15,

    [IconInfo(FileName = "community.svg", CssClassName = "community", IconComponent = typeof(Community))]
    Community = 16,

    /// <summary>
    /// The fill and line looks are separate members with their own files and components, not a
    /// style switch on one icon. The same holds for Home and HomeFill.
    /// </summary>
    [IconInfo(FileName = "copilot-fill.svg", CssClassName = "copilot-fill", IconComponent = typeof(CopilotFill))]
    CopilotFill = 17,

    [IconInfo(FileName = "copilot-line.svg", CssClassName = "copilot-line", IconComponent = typeof(CopilotLine))]
    CopilotLine = 18,

    [IconInfo(FileName = "customer-support.svg", CssClassName = "customer-support", IconComponent = typeof(CustomerSupport))]
    CustomerSupport = 19,

    /// <summary>
    /// The Sb variant has its own file, class and component, so changing CustomerSupport leaves it
    /// as it is.
    /// </summary>
    [IconInfo(FileName = "customer-support-sb.svg", CssClassName = "customer-support-sb", IconComponent = typeof(CustomerSupportSb))]
    CustomerSupportSb = 20,

    [IconInfo(FileName = "desktop.svg", CssClassName = "desktop", IconComponent = typeof(Desktop))]
    Desktop = 21,

    [IconInfo(FileName = "devices.svg", CssClassName = "devices", IconComponent = typeof(Devices))]
    Devices = 22,

    [IconInfo(FileName = "diagnostics-heart.svg", CssClassName = "diagnostics-heart", IconComponent = typeof(DiagnosticsHeart))]
    DiagnosticsHeart = 23,

    [IconInfo(FileName = "document-search.svg", CssClassName = "document-search", IconComponent = typeof(DocumentSearch))]
    DocumentSearch = 24,

    [IconInfo(FileName = "edit-pencil.svg", CssClassName = "edit-pencil", IconComponent = typeof(EditPencil))]
    EditPencil = 25,

    [IconInfo(FileName = "fail.svg", CssClassName = "fail", IconComponent = typeof(Fail))]
    Fail = 26,

    [IconInfo(FileName = "feedback.svg", CssClassName = "feedback", IconComponent = typeof(Feedback))]
    Feedback = 27,

    [IconInfo(FileName = "firmware.svg", CssClassName = "firmware", IconComponent = typeof(Firmware))]
    Firmware = 28,

    [IconInfo(FileName = "flash.svg", CssClassName = "flash", IconComponent = typeof(Flash))]
    Flash = 29,

    [IconInfo(FileName = "hardware.svg", CssClassName = "hardware", IconComponent = typeof(Hardware))]
    Hardware = 30,

    [IconInfo(FileName = "health-heart.svg", CssClassName = "health-heart", IconComponent = typeof(HealthHeart))]
    HealthHeart = 31,

    [IconInfo(FileName = "help.svg", CssClassName = "help", IconComponent = typeof(Help))]
    Help = 32,

    [IconInfo(FileName = "home.svg", CssClassName = "home", IconComponent = typeof(Home))]
    Home = 33,

    [IconInfo(FileName = "home-fill.svg", CssClassName = "home-fill", IconComponent = typeof(HomeFill))]
    HomeFill = 34,

    [IconInfo(FileName = "hp-logo.svg", CssClassName = "hp-logo", IconComponent = typeof(HpLogo))]
    HpLogo = 35,

    [IconInfo(FileName = "information.svg", CssClassName = "information", IconComponent = typeof(Information))]
    Information = 36,

    [IconInfo(FileName = "language.svg", CssClassName = "language", IconComponent = typeof(Language))]
    Language = 37,

    [IconInfo(FileName = "memory-module.svg", CssClassName = "memory-module", IconComponent = typeof(MemoryModule))]
    MemoryModule = 38,

    [IconInfo(FileName = "menu.svg", CssClassName = "menu", IconComponent = typeof(Menu))]
    Menu = 39,

    [IconInfo(FileName = "network.svg", CssClassName = "network", IconComponent = typeof(Network))]
    Network = 40,

    [IconInfo(FileName = "notebook.svg", CssClassName = "notebook", IconComponent = typeof(Notebook))]
    Notebook = 41,

    [IconInfo(FileName = "omen-logo.svg", CssClassName = "omen-logo", IconComponent = typeof(OmenLogo))]
    OmenLogo = 42,

    [IconInfo(FileName = "performance.svg", CssClassName = "performance", IconComponent = typeof(Performance))]
    Performance = 43,

    [IconInfo(FileName = "person.svg", CssClassName = "person", IconComponent = typeof(Person))]
    Person = 44,

    /// <summary>
    /// The file and class names keep the camel case of PersonFilled, unlike the hyphenated names
    /// around them. Style rules must use this exact spelling.
    /// </summary>
    [IconInfo(FileName = "personFilled.svg", CssClassName = "personFilled", IconComponent = typeof(PersonFilled))]
    PersonFilled = 45,

    [IconInfo(FileName = "power.svg", CssClassName = "power", IconComponent = typeof(Power))]
    Power = 46,

    [IconInfo(FileName = "privacy.svg", CssClassName = "privacy", IconComponent = typeof(Privacy))]
    Privacy = 47,

    [IconInfo(FileName = "refresh.svg", CssClassName = "refresh", IconComponent = typeof(Refresh))]
    Refresh = 48,

    [IconInfo(FileName = "service-center.svg", CssClassName = "service-center", IconComponent = typeof(ServiceCenter))]
    ServiceCenter = 49,

    [IconInfo(FileName = "settings.svg", CssClassName = "settings", IconComponent = typeof(Settings))]
    Settings = 50,

    [IconInfo(FileName = "software.svg", CssClassName = "software", IconComponent = typeof(Software))]
    Software = 51,

    [IconInfo(FileName = "storage.svg", CssClassName = "storage", IconComponent = typeof(Storage))]
    Storage = 52,

    [IconInfo(FileName = "system-profile.svg", CssClassName = "system-profile", IconComponent = typeof(SystemProfile))]
    SystemProfile = 53,

    [IconInfo(FileName = "tools.svg", CssClassName = "tools", IconComponent = typeof(Tools))]
    Tools = 54,

    [IconInfo(FileName = "usb.svg", CssClassName = "usb", IconComponent = typeof(Usb))]
    Usb = 55,

    [IconInfo(FileName = "video.svg", CssClassName = "video", IconComponent = typeof(Video))]
    Video = 56,

    [IconInfo(FileName = "video-screen.svg", CssClassName = "video-screen", IconComponent = typeof(VideoScreen))]
    VideoScreen = 57,

    [IconInfo(FileName = "virtual-agent.svg", CssClassName = "virtual-agent", IconComponent = typeof(VirtualAgent))]
    VirtualAgent = 58,

    [IconInfo(FileName = "warranty-alert.svg", CssClassName = "warranty-alert", IconComponent = typeof(WarrantyAlert))]
    WarrantyAlert = 59,

    [IconInfo(FileName = "warranty-check.svg", CssClassName = "warranty-check", IconComponent = typeof(WarrantyCheck))]
    WarrantyCheck = 60,

    /// <summary>
    /// The Nr and R members are distinct, each with its own file and class. Keep each suffix
    /// exactly as written when referring to them.
    /// </summary>
    [IconInfo(FileName = "warranty-expired-nr.svg", CssClassName = "warranty-expired-nr", IconComponent = typeof(WarrantyExpiredNr))]
    WarrantyExpiredNr = 61,

    [IconInfo(FileName = "warranty-expired-r.svg", CssClassName = "warranty-expired-r", IconComponent = typeof(WarrantyExpiredR))]
    WarrantyExpiredR = 62,

    [IconInfo(FileName = "wireless.svg", CssClassName = "wireless", IconComponent = typeof(Wireless))]
    Wireless = 63,

    /// <summary>
    /// RelatedProducts keeps the plain class name. The four related-products members after it add
    /// an -icon suffix to the class name that the file name lacks, e.g. related-products-parts.svg
    /// pairs with related-products-parts-icon.
    /// </summary>
    [IconInfo(FileName = "related-products.svg", CssClassName = "related-products", IconComponent = typeof(RelatedProducts))]
    RelatedProducts = 64,

    [IconInfo(FileName = "related-products-accessories.svg", CssClassName = "related-products-accessories-icon", IconComponent = typeof(RelatedProductsAccessories))]
    RelatedProductsAccessories = 65,

    /// <summary>
    /// The attribute spans two lines only for length. Its values follow the same pattern as the
    /// single-line entries.
    /// </summary>
    [IconInfo(FileName = "related-products-care-and-services.svg", CssClassName = "related-products-care-and-services-icon",
        IconComponent = typeof(RelatedProductsCareAndServices))]
    RelatedProductsCareAndServices = 66,

    [IconInfo(FileName = "related-products-parts.svg", CssClassName = "related-products-parts-icon",
        IconComponent = typeof(RelatedProductsParts))]
    RelatedProductsParts = 67,

    [IconInfo(FileName = "related-products-upgrade-options.svg", CssClassName = "related-products-upgrade-options-icon", IconComponent = typeof(RelatedProductsUpgradeOptions))]
    RelatedProductsUpgradeOptions = 68,

    /// <summary>
    /// The highest value so far is 69. The trailing comma lets a new member go below without
    /// touching this line.
    /// </summary>
    [IconInfo(FileName = "offer-arrow-right.svg", CssClassName = "offer-arrow-right", IconComponent = typeof(OfferArrowRight))]
    OfferArrowRight = 69,
}
