namespace WMI
{
    /// <summary>
    /// The connector kind WmiMonitorConnectionParams.VideoOutputTechnology reports (the display
    /// driver model's video output technology values).
    /// </summary>
    public enum D3DKMDT_VIDEO_OUTPUT_TECHNOLOGY : uint
    {
        D3DKMDT_VOT_HD15 = 0,
        D3DKMDT_VOT_SVIDEO = 1,
        D3DKMDT_VOT_COMPOSITE_VIDEO = 2,
        D3DKMDT_VOT_COMPONENT_VIDEO = 3,
        D3DKMDT_VOT_DVI = 4,
        D3DKMDT_VOT_HDMI = 5,
        D3DKMDT_VOT_LVDS = 6,
        D3DKMDT_VOT_D_JPN = 8,
        D3DKMDT_VOT_SDI = 9,
        D3DKMDT_VOT_DISPLAYPORT_EXTERNAL = 10,
        D3DKMDT_VOT_DISPLAYPORT_EMBEDDED = 11,
        D3DKMDT_VOT_UDI_EXTERNAL = 12,
        D3DKMDT_VOT_UDI_EMBEDDED = 13,
        D3DKMDT_VOT_SDTVDONGLE = 14,
        D3DKMDT_VOT_MIRACAST = 15,
        D3DKMDT_VOT_INDIRECT_WIRED = 16,
        D3DKMDT_VOT_INDIRECT_VIRTUAL = 17,
        D3DKMDT_VOT_INTERNAL = 0x80000000,
        D3DKMDT_VOT_OTHER = 0xFFFFFFFF,
    }
}
