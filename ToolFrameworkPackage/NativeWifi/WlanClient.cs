// Missing managed WLAN client of ToolFrameworkPackage.NativeWifi: opens wlanapi.dll, lists the
// wireless interfaces and forwards the connection/reason notifications to each interface.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace ToolFrameworkPackage.NativeWifi
{
    public class WlanClient : IDisposable
    {
        private IntPtr clientHandle;

        private readonly Wlan.WlanNotificationCallbackDelegate notificationCallback;

        private readonly Dictionary<Guid, WlanInterface> interfaces = new Dictionary<Guid, WlanInterface>();

        /// <summary>
        /// Opens the WLAN service; throws where the service or wlanapi.dll is not there.
        /// </summary>
        public WlanClient()
        {
            Wlan.ThrowIfError(Wlan.WlanOpenHandle(Wlan.WLAN_CLIENT_VERSION_LONGHORN, IntPtr.Zero, out _, out clientHandle));
            try
            {
                notificationCallback = OnWlanNotification;
                Wlan.ThrowIfError(Wlan.WlanRegisterNotification(clientHandle, Wlan.WlanNotificationSource.All, false, notificationCallback, IntPtr.Zero, IntPtr.Zero, out _));
            }
            catch
            {
                Wlan.WlanCloseHandle(clientHandle, IntPtr.Zero);
                clientHandle = IntPtr.Zero;
                throw;
            }
        }

        public WlanInterface[] Interfaces
        {
            get
            {
                Wlan.ThrowIfError(Wlan.WlanEnumInterfaces(clientHandle, IntPtr.Zero, out var listPtr));
                try
                {
                    var header = Marshal.PtrToStructure<Wlan.WlanInterfaceInfoListHeader>(listPtr);
                    var itemPtr = listPtr + Marshal.SizeOf<Wlan.WlanInterfaceInfoListHeader>();
                    var current = new List<WlanInterface>();
                    for (var i = 0; i < header.numberOfItems; i++)
                    {
                        var info = Marshal.PtrToStructure<Wlan.WlanInterfaceInfo>(itemPtr);
                        itemPtr += Marshal.SizeOf<Wlan.WlanInterfaceInfo>();
                        lock (interfaces)
                        {
                            if (!interfaces.TryGetValue(info.interfaceGuid, out var wlanInterface))
                            {
                                wlanInterface = new WlanInterface(this, info);
                                interfaces[info.interfaceGuid] = wlanInterface;
                            }

                            current.Add(wlanInterface);
                        }
                    }

                    lock (interfaces)
                    {
                        foreach (var gone in interfaces.Keys.Where(k => current.All(c => c.InterfaceGuid != k)).ToList())
                        {
                            interfaces.Remove(gone);
                        }
                    }

                    return current.ToArray();
                }
                finally
                {
                    Wlan.WlanFreeMemory(listPtr);
                }
            }
        }

        private void OnWlanNotification(ref Wlan.WlanNotificationData notifyData, IntPtr context)
        {
            WlanInterface wlanInterface;
            lock (interfaces)
            {
                interfaces.TryGetValue(notifyData.interfaceGuid, out wlanInterface);
            }

            if (wlanInterface == null)
            {
                return;
            }

            switch (notifyData.notificationSource)
            {
                case Wlan.WlanNotificationSource.ACM:
                    switch ((Wlan.WlanNotificationCodeAcm)notifyData.notificationCode)
                    {
                        case Wlan.WlanNotificationCodeAcm.ConnectionStart:
                        case Wlan.WlanNotificationCodeAcm.ConnectionComplete:
                        case Wlan.WlanNotificationCodeAcm.ConnectionAttemptFail:
                        case Wlan.WlanNotificationCodeAcm.Disconnecting:
                        case Wlan.WlanNotificationCodeAcm.Disconnected:
                            if (notifyData.dataSize >= Marshal.SizeOf<Wlan.WlanConnectionNotificationData>() - IntPtr.Size)
                            {
                                var connection = Marshal.PtrToStructure<Wlan.WlanConnectionNotificationData>(notifyData.dataPtr);
                                wlanInterface.OnWlanConnection(notifyData, connection);
                            }

                            break;
                        case Wlan.WlanNotificationCodeAcm.ScanFail:
                            if (notifyData.dataSize >= sizeof(int))
                            {
                                wlanInterface.OnWlanReason(notifyData, (Wlan.WlanReasonCode)Marshal.ReadInt32(notifyData.dataPtr));
                            }

                            break;
                    }

                    break;
            }

            wlanInterface.OnWlanNotification(notifyData);
        }

        public void Dispose()
        {
            if (clientHandle != IntPtr.Zero)
            {
                Wlan.WlanCloseHandle(clientHandle, IntPtr.Zero);
                clientHandle = IntPtr.Zero;
            }

            GC.SuppressFinalize(this);
        }

        ~WlanClient()
        {
            if (clientHandle != IntPtr.Zero)
            {
                Wlan.WlanCloseHandle(clientHandle, IntPtr.Zero);
            }
        }

        /// <summary>
        /// One wireless interface of the machine.
        /// </summary>
        public class WlanInterface
        {
            private readonly WlanClient client;

            private Wlan.WlanInterfaceInfo info;

            public delegate void WlanNotificationEventHandler(Wlan.WlanNotificationData notifyData);

            public delegate void WlanConnectionNotificationEventHandler(Wlan.WlanNotificationData notifyData, Wlan.WlanConnectionNotificationData connNotifyData);

            public delegate void WlanReasonNotificationEventHandler(Wlan.WlanNotificationData notifyData, Wlan.WlanReasonCode reasonCode);

            public event WlanNotificationEventHandler WlanNotification;

            public event WlanConnectionNotificationEventHandler WlanConnectionNotification;

            public event WlanReasonNotificationEventHandler WlanReasonNotification;

            internal WlanInterface(WlanClient client, Wlan.WlanInterfaceInfo info)
            {
                this.client = client;
                this.info = info;
                InterfaceNameCached = InterfaceName;
            }

            internal void OnWlanNotification(Wlan.WlanNotificationData notifyData) => WlanNotification?.Invoke(notifyData);

            internal void OnWlanConnection(Wlan.WlanNotificationData notifyData, Wlan.WlanConnectionNotificationData connNotifyData) =>
                WlanConnectionNotification?.Invoke(notifyData, connNotifyData);

            internal void OnWlanReason(Wlan.WlanNotificationData notifyData, Wlan.WlanReasonCode reasonCode) =>
                WlanReasonNotification?.Invoke(notifyData, reasonCode);

            public Guid InterfaceGuid => info.interfaceGuid;

            public string InterfaceDescription => info.interfaceDescription;

            /// <summary>
            /// The connection name the system shows for this interface (e.g. "Wi-Fi").
            /// </summary>
            public string InterfaceName =>
                NetworkInterface.GetAllNetworkInterfaces()
                    .FirstOrDefault(n => string.Equals(n.Id, InterfaceGuid.ToString("B"), StringComparison.OrdinalIgnoreCase))?.Name
                ?? InterfaceDescription;

            /// <summary>
            /// The interface name as read when the interface was first seen.
            /// </summary>
            public string InterfaceNameCached { get; }

            public Wlan.WlanInterfaceState InterfaceState
            {
                get
                {
                    var state = Query<int>(Wlan.WlanIntfOpcode.InterfaceState);
                    return (Wlan.WlanInterfaceState)state;
                }
            }

            public Wlan.WlanConnectionAttributes CurrentConnection
            {
                get
                {
                    Wlan.ThrowIfError(Wlan.WlanQueryInterface(client.clientHandle, InterfaceGuid, Wlan.WlanIntfOpcode.CurrentConnection, IntPtr.Zero, out _, out var valuePtr, out _));
                    try
                    {
                        return Marshal.PtrToStructure<Wlan.WlanConnectionAttributes>(valuePtr);
                    }
                    finally
                    {
                        Wlan.WlanFreeMemory(valuePtr);
                    }
                }
            }

            private T Query<T>(Wlan.WlanIntfOpcode opCode)
                where T : struct
            {
                Wlan.ThrowIfError(Wlan.WlanQueryInterface(client.clientHandle, InterfaceGuid, opCode, IntPtr.Zero, out _, out var valuePtr, out _));
                try
                {
                    return Marshal.PtrToStructure<T>(valuePtr);
                }
                finally
                {
                    Wlan.WlanFreeMemory(valuePtr);
                }
            }

            public Wlan.WlanAvailableNetwork[] GetAvailableNetworkList(Wlan.WlanGetAvailableNetworkFlags flags)
            {
                Wlan.ThrowIfError(Wlan.WlanGetAvailableNetworkList(client.clientHandle, InterfaceGuid, flags, IntPtr.Zero, out var listPtr));
                try
                {
                    var header = Marshal.PtrToStructure<Wlan.WlanAvailableNetworkListHeader>(listPtr);
                    var itemPtr = listPtr + Marshal.SizeOf<Wlan.WlanAvailableNetworkListHeader>();
                    var networks = new Wlan.WlanAvailableNetwork[header.numberOfItems];
                    for (var i = 0; i < header.numberOfItems; i++)
                    {
                        networks[i] = Marshal.PtrToStructure<Wlan.WlanAvailableNetwork>(itemPtr);
                        itemPtr += Marshal.SizeOf<Wlan.WlanAvailableNetwork>();
                    }

                    return networks;
                }
                finally
                {
                    Wlan.WlanFreeMemory(listPtr);
                }
            }

            public Wlan.WlanBssEntry[] GetNetworkBssList()
            {
                Wlan.ThrowIfError(Wlan.WlanGetNetworkBssList(client.clientHandle, InterfaceGuid, IntPtr.Zero, Wlan.Dot11BssType.Any, false, IntPtr.Zero, out var listPtr));
                try
                {
                    var header = Marshal.PtrToStructure<Wlan.WlanBssListHeader>(listPtr);
                    var itemPtr = listPtr + Marshal.SizeOf<Wlan.WlanBssListHeader>();
                    var entries = new Wlan.WlanBssEntry[header.numberOfItems];
                    for (var i = 0; i < header.numberOfItems; i++)
                    {
                        entries[i] = Marshal.PtrToStructure<Wlan.WlanBssEntry>(itemPtr);
                        itemPtr += Marshal.SizeOf<Wlan.WlanBssEntry>();
                    }

                    return entries;
                }
                finally
                {
                    Wlan.WlanFreeMemory(listPtr);
                }
            }

            /// <summary>
            /// Connects with a profile given as XML (temporary profile) or by name.
            /// </summary>
            public void Connect(Wlan.WlanConnectionMode connectionMode, Wlan.Dot11BssType bssType, string profile)
            {
                var parameters = new Wlan.WlanConnectionParameters
                {
                    wlanConnectionMode = connectionMode,
                    profile = profile,
                    dot11BssType = bssType,
                    flags = 0,
                };
                Wlan.ThrowIfError(Wlan.WlanConnect(client.clientHandle, InterfaceGuid, ref parameters, IntPtr.Zero));
            }

            public void Disconnect()
            {
                Wlan.ThrowIfError(Wlan.WlanDisconnect(client.clientHandle, InterfaceGuid, IntPtr.Zero));
            }

            /// <summary>
            /// Same interface: same GUID and description.
            /// </summary>
            public bool Compare(WlanInterface other) =>
                other != null && other.InterfaceGuid == InterfaceGuid && other.InterfaceDescription == InterfaceDescription;

            public override string ToString() => InterfaceNameCached;
        }
    }
}
