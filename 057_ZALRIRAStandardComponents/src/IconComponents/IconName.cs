/*
 * Maps each icon to a fixed integer and, through the IconInfo attribute on every member, to an SVG
 * file name, a CSS class name and a component type from the Icons namespace. The enum holds no
 * logic. The three values sit in attribute metadata on each enum field, so code that needs them
 * has to read the attribute from the member's field by reflection. Members 1–63 and 70–142 each
 * run in alphabetical order, 64–69 form a separate group, and 143–152 use lower-case names.
 */
using ZALRIRA.StandardComponents.IconComponents.Icons;
using Annotations;

namespace ZALRIRA.StandardComponents.IconComponents;

/// <summary>
/// Every member has an explicit value, so a member's integer doesn't depend on where its line sits.
/// Moving a line changes nothing, but changing a number changes which member a cast such as
/// (IconName)21 yields. A new member needs an unused value; the highest in use is 152.
/// </summary>
public enum IconName
{
    /// <summary>
    /// None is value 0, which is also default(IconName). An unset field or property of this type
    /// therefore resolves to "empty.svg", class "empty" and the Missing component, not to any real
    /// icon.
    /// </summary>
    [IconInfo(FileName = "empty.svg", CssClassName = "empty", IconComponent = typeof(Missing))]
    None = 0,

    /// <summary>
    /// Most members follow the pattern shown here. The CSS class is the file name without ".svg"
    /// ("add.svg" gives "add"), the file name is the member name in lower-case hyphenated form, and
    /// the component type has the member's name (Add). Members 45, 65–68 and 143–152 depart from it
    /// as noted at those lines.
    /// </summary>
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

    [IconInfo(FileName = "copilot-fill.svg", CssClassName = "copilot-fill", IconComponent = typeof(CopilotFill))]
    CopilotFill = 17,

    [IconInfo(FileName = "copilot-line.svg", CssClassName = "copilot-line", IconComponent = typeof(CopilotLine))]
    CopilotLine = 18,

    [IconInfo(FileName = "customer-support.svg", CssClassName = "customer-support", IconComponent = typeof(CustomerSupport))]
    CustomerSupport = 19,

    [IconInfo(FileName = "customer-support-sb.svg", CssClassName = "customer-support-sb", IconComponent = typeof(CustomerSupportSb))]
    CustomerSupportSb = 20,

    /// <summary>
    /// Desktop (21) and desktop (145) share "desktop.svg" and class "desktop" but name different
    /// component types, Desktop and DesktopIcon, so a lookup from file or class name back to a
    /// member finds both.
    /// </summary>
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

    /// <summary>
    /// Home (33), HomeFill (34) and HomePage (108) are three separate files and classes, not
    /// variants of one file.
    /// </summary>
    [IconInfo(FileName = "home.svg", CssClassName = "home", IconComponent = typeof(Home))]
    Home = 33,

    [IconInfo(FileName = "home-fill.svg", CssClassName = "home-fill", IconComponent = typeof(HomeFill))]
    HomeFill = 34,

    /// <summary>
    /// Member 35 and member 146 hold the same FileName and CssClassName; they differ only in
    /// component type, the later one using the type with the Icon suffix.
    /// </summary>
    [IconInfo(FileName = "hp-logo.svg", CssClassName = "hp-logo", IconComponent = typeof(HpLogo))]
    HpLogo = 35,

    /// <summary>
    /// Information (36) and Info (110) are distinct members with distinct files, "information.svg"
    /// and "info.svg", and distinct classes.
    /// </summary>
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

    /// <summary>
    /// Member 42 and member 148 pair up the same way as 35 and 146: same file and class, different
    /// component type.
    /// </summary>
    [IconInfo(FileName = "omen-logo.svg", CssClassName = "omen-logo", IconComponent = typeof(OmenLogo))]
    OmenLogo = 42,

    [IconInfo(FileName = "performance.svg", CssClassName = "performance", IconComponent = typeof(Performance))]
    Performance = 43,

    [IconInfo(FileName = "person.svg", CssClassName = "person", IconComponent = typeof(Person))]
    Person = 44,

    /// <summary>
    /// The CSS class here is camel-case "personFilled", not hyphenated like the rest, and the file
    /// is "personFilled.svg" to match. CSS class selectors are case-sensitive, so a stylesheet must
    /// spell it exactly this way.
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

    [IconInfo(FileName = "warranty-expired-nr.svg", CssClassName = "warranty-expired-nr", IconComponent = typeof(WarrantyExpiredNr))]
    WarrantyExpiredNr = 61,

    [IconInfo(FileName = "warranty-expired-r.svg", CssClassName = "warranty-expired-r", IconComponent = typeof(WarrantyExpiredR))]
    WarrantyExpiredR = 62,

    [IconInfo(FileName = "wireless.svg", CssClassName = "wireless", IconComponent = typeof(Wireless))]
    Wireless = 63,

    /// <summary>
    /// RelatedProducts (64) keeps the usual pattern, but the four members after it add an "-icon"
    /// suffix to the CSS class that the file name lacks.
    /// </summary>
    [IconInfo(FileName = "related-products.svg", CssClassName = "related-products", IconComponent = typeof(RelatedProducts))]
    RelatedProducts = 64,

    /// <summary>
    /// File "related-products-accessories.svg" but class "related-products-accessories-icon", so
    /// stripping ".svg" from this member's file name does not give its class.
    /// </summary>
    [IconInfo(FileName = "related-products-accessories.svg", CssClassName = "related-products-accessories-icon", IconComponent = typeof(RelatedProductsAccessories))]
    RelatedProductsAccessories = 65,

    /// <summary>
    /// The attribute arguments wrap onto a second line here and for member 67; they are the same
    /// three named arguments, and the class again ends in "-icon".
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
    /// OfferArrowRight (69) closes the group begun at 64 and sits outside both alphabetical runs;
    /// ArrowRight (73) is a separate file, "arrow-right.svg".
    /// </summary>
    [IconInfo(FileName = "offer-arrow-right.svg", CssClassName = "offer-arrow-right", IconComponent = typeof(OfferArrowRight))]
    OfferArrowRight = 69,

    /// <summary>
    /// Accessories (70) begins the second alphabetical run, which ends at YouTube (142). Its file
    /// and class are separate from RelatedProductsAccessories (65), and its class has no suffix.
    /// </summary>
    [IconInfo(FileName = "accessories.svg", CssClassName = "accessories", IconComponent = typeof(Accessories))]
    Accessories = 70,

    [IconInfo(FileName = "alert-triangle.svg", CssClassName = "alert-triangle", IconComponent = typeof(AlertTriangle))]
    AlertTriangle = 71,

    [IconInfo(FileName = "arrow-left.svg", CssClassName = "arrow-left", IconComponent = typeof(ArrowLeft))]
    ArrowLeft = 72,

    [IconInfo(FileName = "arrow-right.svg", CssClassName = "arrow-right", IconComponent = typeof(ArrowRight))]
    ArrowRight = 73,

    [IconInfo(FileName = "assistance.svg", CssClassName = "assistance", IconComponent = typeof(Assistance))]
    Assistance = 74,

    [IconInfo(FileName = "audio.svg", CssClassName = "audio", IconComponent = typeof(Audio))]
    Audio = 75,

    [IconInfo(FileName = "battery-bolt.svg", CssClassName = "battery-bolt", IconComponent = typeof(BatteryBolt))]
    BatteryBolt = 76,

    [IconInfo(FileName = "brand-logo.svg", CssClassName = "brand-logo", IconComponent = typeof(BrandLogo))]
    BrandLogo = 77,

    [IconInfo(FileName = "bug-report.svg", CssClassName = "bug-report", IconComponent = typeof(BugReport))]
    BugReport = 78,

    [IconInfo(FileName = "camera.svg", CssClassName = "camera", IconComponent = typeof(Camera))]
    Camera = 79,

    /// <summary>
    /// CareAndServices (80) and RelatedProductsCareAndServices (66) use different files; only 66's
    /// class carries the "-icon" suffix.
    /// </summary>
    [IconInfo(FileName = "care-and-services.svg", CssClassName = "care-and-services", IconComponent = typeof(CareAndServices))]
    CareAndServices = 80,

    [IconInfo(FileName = "caret-left.svg", CssClassName = "caret-left", IconComponent = typeof(CaretLeft))]
    CaretLeft = 81,

    [IconInfo(FileName = "caret-left-fill.svg", CssClassName = "caret-left-fill", IconComponent = typeof(CaretLeftFill))]
    CaretLeftFill = 82,

    [IconInfo(FileName = "caret-right.svg", CssClassName = "caret-right", IconComponent = typeof(CaretRight))]
    CaretRight = 83,

    [IconInfo(FileName = "caret-right-fill.svg", CssClassName = "caret-right-fill", IconComponent = typeof(CaretRightFill))]
    CaretRightFill = 84,

    [IconInfo(FileName = "caret-up.svg", CssClassName = "caret-up", IconComponent = typeof(CaretUp))]
    CaretUp = 85,

    /// <summary>
    /// Check (11), CheckCircle (86), CheckMark (87) and check2 (143) are four separate files and
    /// classes.
    /// </summary>
    [IconInfo(FileName = "check-circle.svg", CssClassName = "check-circle", IconComponent = typeof(CheckCircle))]
    CheckCircle = 86,

    [IconInfo(FileName = "check-mark.svg", CssClassName = "check-mark", IconComponent = typeof(CheckMark))]
    CheckMark = 87,

    [IconInfo(FileName = "clean-hands.svg", CssClassName = "clean-hands", IconComponent = typeof(CleanHands))]
    CleanHands = 88,

    [IconInfo(FileName = "clock.svg", CssClassName = "clock", IconComponent = typeof(Clock))]
    Clock = 89,

    [IconInfo(FileName = "close.svg", CssClassName = "close", IconComponent = typeof(Close))]
    Close = 90,

    [IconInfo(FileName = "computer.svg", CssClassName = "computer", IconComponent = typeof(Computer))]
    Computer = 91,

    [IconInfo(FileName = "contact-info.svg", CssClassName = "contact-info", IconComponent = typeof(ContactInfo))]
    ContactInfo = 92,

    /// <summary>
    /// The Icons. qualifier makes typeof resolve to the Core type in the Icons namespace even if
    /// another type or namespace named Core is visible here. Removing it can change which type the
    /// attribute records, or stop the enum from compiling.
    /// </summary>
    [IconInfo(FileName = "core.svg", CssClassName = "core", IconComponent = typeof(Icons.Core))]
    Core = 93,

    [IconInfo(FileName = "description-circle.svg", CssClassName = "description-circle", IconComponent = typeof(DescriptionCircle))]
    DescriptionCircle = 94,

    [IconInfo(FileName = "diagnostics.svg", CssClassName = "diagnostics", IconComponent = typeof(Diagnostics))]
    Diagnostics = 95,

    [IconInfo(FileName = "display.svg", CssClassName = "display", IconComponent = typeof(Display))]
    Display = 96,

    [IconInfo(FileName = "driver.svg", CssClassName = "driver", IconComponent = typeof(Driver))]
    Driver = 97,

    [IconInfo(FileName = "edit.svg", CssClassName = "edit", IconComponent = typeof(Edit))]
    Edit = 98,

    [IconInfo(FileName = "email-filled.svg", CssClassName = "email-filled", IconComponent = typeof(EmailFilled))]
    EmailFilled = 99,

    [IconInfo(FileName = "error.svg", CssClassName = "error", IconComponent = typeof(Error))]
    Error = 100,

    [IconInfo(FileName = "exclamation-circle-fill.svg", CssClassName = "exclamation-circle-fill", IconComponent = typeof(ExclamationCircleFill))]
    ExclamationCircleFill = 101,

    [IconInfo(FileName = "eye.svg", CssClassName = "eye", IconComponent = typeof(Eye))]
    Eye = 102,

    [IconInfo(FileName = "floppy.svg", CssClassName = "floppy", IconComponent = typeof(Floppy))]
    Floppy = 103,

    [IconInfo(FileName = "gift.svg", CssClassName = "gift", IconComponent = typeof(Gift))]
    Gift = 104,

    [IconInfo(FileName = "hard-drive.svg", CssClassName = "hard-drive", IconComponent = typeof(HardDrive))]
    HardDrive = 105,

    [IconInfo(FileName = "hard-drive-outline.svg", CssClassName = "hard-drive-outline", IconComponent = typeof(HardDriveOutline))]
    HardDriveOutline = 106,

    [IconInfo(FileName = "heart.svg", CssClassName = "heart", IconComponent = typeof(Heart))]
    Heart = 107,

    [IconInfo(FileName = "home-page.svg", CssClassName = "home-page", IconComponent = typeof(HomePage))]
    HomePage = 108,

    [IconInfo(FileName = "hourglass-empty.svg", CssClassName = "hourglass-empty", IconComponent = typeof(HourglassEmpty))]
    HourglassEmpty = 109,

    [IconInfo(FileName = "info.svg", CssClassName = "info", IconComponent = typeof(Info))]
    Info = 110,

    [IconInfo(FileName = "laptop.svg", CssClassName = "laptop", IconComponent = typeof(Laptop))]
    Laptop = 111,

    [IconInfo(FileName = "lightning.svg", CssClassName = "lightning", IconComponent = typeof(Lightning))]
    Lightning = 112,

    [IconInfo(FileName = "location.svg", CssClassName = "location", IconComponent = typeof(Location))]
    Location = 113,

    [IconInfo(FileName = "offers.svg", CssClassName = "offers", IconComponent = typeof(Offers))]
    Offers = 114,

    [IconInfo(FileName = "packaging-sealed.svg", CssClassName = "packaging-sealed", IconComponent = typeof(PackagingSealed))]
    PackagingSealed = 115,

    /// <summary>
    /// Parts (116) and RelatedProductsParts (67) are unrelated entries; 67's class ends in "-icon",
    /// and this one's does not.
    /// </summary>
    [IconInfo(FileName = "parts.svg", CssClassName = "parts", IconComponent = typeof(Parts))]
    Parts = 116,

    [IconInfo(FileName = "pc.svg", CssClassName = "pc", IconComponent = typeof(Pc))]
    Pc = 117,

    [IconInfo(FileName = "phone.svg", CssClassName = "phone", IconComponent = typeof(Phone))]
    Phone = 118,

    [IconInfo(FileName = "power-supply.svg", CssClassName = "power-supply", IconComponent = typeof(PowerSupply))]
    PowerSupply = 119,

    [IconInfo(FileName = "pricing-and-procurement.svg", CssClassName = "pricing-and-procurement", IconComponent = typeof(PricingAndProcurement))]
    PricingAndProcurement = 120,

    [IconInfo(FileName = "question.svg", CssClassName = "question", IconComponent = typeof(Question))]
    Question = 121,

    [IconInfo(FileName = "queue-play-next.svg", CssClassName = "queue-play-next", IconComponent = typeof(QueuePlayNext))]
    QueuePlayNext = 122,

    [IconInfo(FileName = "reference.svg", CssClassName = "reference", IconComponent = typeof(Reference))]
    Reference = 123,

    [IconInfo(FileName = "replay.svg", CssClassName = "replay", IconComponent = typeof(Replay))]
    Replay = 124,

    [IconInfo(FileName = "shield-check.svg", CssClassName = "shield-check", IconComponent = typeof(ShieldCheck))]
    ShieldCheck = 125,

    [IconInfo(FileName = "shopping-bag.svg", CssClassName = "shopping-bag", IconComponent = typeof(ShoppingBag))]
    ShoppingBag = 126,

    [IconInfo(FileName = "smart-cpu.svg", CssClassName = "smart-cpu", IconComponent = typeof(SmartCpu))]
    SmartCpu = 127,

    [IconInfo(FileName = "speed.svg", CssClassName = "speed", IconComponent = typeof(Speed))]
    Speed = 128,

    [IconInfo(FileName = "standard-angle-bracket-left.svg", CssClassName = "standard-angle-bracket-left", IconComponent = typeof(StandardAngleBracketLeft))]
    StandardAngleBracketLeft = 129,

    [IconInfo(FileName = "standard-angle-bracket-right.svg", CssClassName = "standard-angle-bracket-right", IconComponent = typeof(StandardAngleBracketRight))]
    StandardAngleBracketRight = 130,

    [IconInfo(FileName = "standard-edit.svg", CssClassName = "standard-edit", IconComponent = typeof(StandardEdit))]
    StandardEdit = 131,

    [IconInfo(FileName = "standard-menu.svg", CssClassName = "standard-menu", IconComponent = typeof(StandardMenu))]
    StandardMenu = 132,

    [IconInfo(FileName = "status-good.svg", CssClassName = "status-good", IconComponent = typeof(StatusGood))]
    StatusGood = 133,

    [IconInfo(FileName = "system-info.svg", CssClassName = "system-info", IconComponent = typeof(SystemInfo))]
    SystemInfo = 134,

    /// <summary>
    /// Timer is qualified the same way as Core, so the attribute records the Icons type and not any
    /// other Timer visible under that simple name.
    /// </summary>
    [IconInfo(FileName = "timer.svg", CssClassName = "timer", IconComponent = typeof(Icons.Timer))]
    Timer = 135,

    [IconInfo(FileName = "transform.svg", CssClassName = "transform", IconComponent = typeof(Transform))]
    Transform = 136,

    [IconInfo(FileName = "translate.svg", CssClassName = "translate", IconComponent = typeof(Translate))]
    Translate = 137,

    [IconInfo(FileName = "trending-up.svg", CssClassName = "trending-up", IconComponent = typeof(TrendingUp))]
    TrendingUp = 138,

    [IconInfo(FileName = "triple-dots.svg", CssClassName = "triple-dots", IconComponent = typeof(TripleDots))]
    TripleDots = 139,

    [IconInfo(FileName = "warning.svg", CssClassName = "warning", IconComponent = typeof(Warning))]
    Warning = 140,

    [IconInfo(FileName = "wifi-alt.svg", CssClassName = "wifi-alt", IconComponent = typeof(WifiAlt))]
    WifiAlt = 141,

    [IconInfo(FileName = "you-tube.svg", CssClassName = "you-tube", IconComponent = typeof(YouTube))]
    YouTube = 142,

    /// <summary>
    /// Members 143–152 use lower-case names, with underscores where their files use hyphens, and
    /// their component types carry an "Icon" suffix. For example, triangle_exclamation maps to
    /// "triangle-exclamation.svg" and TriangleExclamationIcon. Their ToString() returns the
    /// underscore form, which differs from the class name wherever a hyphen occurs.
    /// </summary>
    [IconInfo(FileName = "check2.svg", CssClassName = "check2", IconComponent = typeof(Check2Icon))]
    check2 = 143,

    [IconInfo(FileName = "cloud.svg", CssClassName = "cloud", IconComponent = typeof(CloudIcon))]
    cloud = 144,

    /// <summary>
    /// desktop differs from Desktop (21) only in case, so telling them apart by name needs a
    /// case-sensitive comparison. Both resolve to the same file and class.
    /// </summary>
    [IconInfo(FileName = "desktop.svg", CssClassName = "desktop", IconComponent = typeof(DesktopIcon))]
    desktop = 145,

    /// <summary>
    /// Same file and class as member 35; only the component type, with its Icon suffix, differs.
    /// </summary>
    [IconInfo(FileName = "hp-logo.svg", CssClassName = "hp-logo", IconComponent = typeof(HpLogoIcon))]
    hp_logo = 146,

    /// <summary>
    /// laptop (147) and Laptop (111) pair up like desktop and Desktop: same "laptop.svg" and class
    /// "laptop", different component types.
    /// </summary>
    [IconInfo(FileName = "laptop.svg", CssClassName = "laptop", IconComponent = typeof(LaptopIcon))]
    laptop = 147,

    /// <summary>
    /// Same file and class as member 42; only the component type differs.
    /// </summary>
    [IconInfo(FileName = "omen-logo.svg", CssClassName = "omen-logo", IconComponent = typeof(OmenLogoIcon))]
    omen_logo = 148,

    [IconInfo(FileName = "tablet.svg", CssClassName = "tablet", IconComponent = typeof(TabletIcon))]
    tablet = 149,

    /// <summary>
    /// triangle_exclamation (150) is its own file, separate from AlertTriangle (71),
    /// ExclamationCircleFill (101) and Warning (140).
    /// </summary>
    [IconInfo(FileName = "triangle-exclamation.svg", CssClassName = "triangle-exclamation", IconComponent = typeof(TriangleExclamationIcon))]
    triangle_exclamation = 150,

    /// <summary>
    /// unknown (151) is not a synonym for None (0). It has its own "unknown.svg", class "unknown"
    /// and UnknownIcon type, and only None is the enum's default.
    /// </summary>
    [IconInfo(FileName = "unknown.svg", CssClassName = "unknown", IconComponent = typeof(UnknownIcon))]
    unknown = 151,

    /// <summary>
    /// xmark (152) uses "xmark.svg", separate from Close (90) and "close.svg". Its value is the
    /// highest in use, so the next new member would take 153.
    /// </summary>
    [IconInfo(FileName = "xmark.svg", CssClassName = "xmark", IconComponent = typeof(XmarkIcon))]
    xmark = 152,
}
