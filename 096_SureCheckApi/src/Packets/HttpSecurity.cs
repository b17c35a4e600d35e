/*
 * SetUserAgent stores a new random GUID string through DorlabexRegistry. ChangeUserAgent reads the
 * stored value back and applies it to this process's urlmon session.
 */
using System;
using System.Runtime.InteropServices;

namespace SureCheckApi.Packets;
public static class HttpSecurity
{
    [DllImport("urlmon.dll", CharSet = CharSet.Ansi)]
    private static extern int UrlMkSetSessionOption(int dwOption, string pBuffer, int dwBufferLength, int dwReserved);

    private const int URLMON_OPTION_USERAGENT = 268435457;

    public static void SetUserAgent()
    {
        DorlabexRegistry.SetUserAgent(Guid.NewGuid().ToString());
    }

    public static void ChangeUserAgent()
    {
        string userAgent = DorlabexRegistry.GetUserAgent();
        // The length passed is the character count, which fits the ANSI marshalling of a GUID
        // string.
        UrlMkSetSessionOption(URLMON_OPTION_USERAGENT, userAgent, userAgent.Length, 0);
    }
}
#nullable enable
