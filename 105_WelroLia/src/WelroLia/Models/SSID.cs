using CommunityToolkit.Mvvm.ComponentModel;
using ToolFrameworkPackage;

namespace WelroLia.Models;

/// <summary>
/// Observable Wi-Fi network entry for the UI; each setter raises change notification only when the
/// value actually differs.
/// </summary>
public class SSID : ObservableObject
{
    private string m_SSID;
    private bool m_SecurityEnabled;
    private bool m_IsConnecting;
    private byte m_WifiSignalStrength;
    private bool m_IsConnected;
    private WifiAuthenticationType m_WifiAuthenticationType;

    public string Ssid
    {
        get => m_SSID;
        set => SetProperty(ref m_SSID, value);
    }
    
    public bool SecurityEnabled
    {
        get => m_SecurityEnabled;
        set => SetProperty(ref m_SecurityEnabled, value);
    }
    
    public bool IsConnecting
    {
        get => m_IsConnecting;
        set => SetProperty(ref m_IsConnecting, value);
    }
    
    /// <summary>
    /// A byte, so strength is limited to 0 to 255.
    /// </summary>
    public byte WifiSignalStrength
    {
        get => m_WifiSignalStrength;
        set => SetProperty(ref m_WifiSignalStrength, value);
    }
    
    public bool IsConnected
    {
        get => m_IsConnected;
        set => SetProperty(ref m_IsConnected, value);
    }

    public WifiAuthenticationType WifiAuthenticationType
    {
        get => m_WifiAuthenticationType;
        set => SetProperty(ref m_WifiAuthenticationType, value);
    }
}
