// Missing core-audio interop of the ToolFrameworkPackage (namespace WelroLia.Audio.Interop, beside
// 076 PropertyKey): the Windows multimedia device API (MMDevice API) as 076 AudioWrapper,
// AudioDevices and AudioDeviceNotifications call it - render endpoints, their names, form factor,
// default sampling rate, volume and jack descriptions, and endpoint notifications. Only the
// members called are declared. Off Windows creating the device enumerator fails at run time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AudioDevices;

namespace WelroLia.Audio.Interop
{
    internal enum DataFlow
    {
        Render,
        Capture,
        All,
    }

    [Flags]
    internal enum DeviceState
    {
        Active = 0x1,
        Disabled = 0x2,
        NotPresent = 0x4,
        Unplugged = 0x8,
        All = 0xF,
    }

    internal enum Role
    {
        Console,
        Multimedia,
        Communications,
    }

    [Flags]
    internal enum ClassContext
    {
        INPROC_SERVER = 0x1,
        INPROC_HANDLER = 0x2,
        LOCAL_SERVER = 0x4,
        REMOTE_SERVER = 0x10,
        ALL = INPROC_SERVER | INPROC_HANDLER | LOCAL_SERVER | REMOTE_SERVER,
    }

    internal enum EndpointFormFactor
    {
        RemoteNetworkDevice,
        Speakers,
        LineLevel,
        Headphones,
        Microphone,
        Headset,
        Handset,
        UnknownDigitalPassthrough,
        SPDIF,
        DigitalAudioDisplayDevice,
        UnknownFormFactor,
    }

    internal enum EnumChannelMapping
    {
        ePcxChanMap_FL_FR,
        ePcxChanMap_FC_LFE,
        ePcxChanMap_BL_BR,
        ePcxChanMap_FLC_FRC,
        ePcxChanMap_SL_SR,
        ePcxChanMap_Unknown,
    }

    internal enum EnumConnectionType
    {
        eConnTypeUnknown,
        eConnType3Point5mm,
        eConnTypeQuarter,
        eConnTypeAtapiInternal,
        eConnTypeRCA,
        eConnTypeOptical,
        eConnTypeOtherDigital,
        eConnTypeOtherAnalog,
        eConnTypeMultichannelAnalogDIN,
        eConnTypeXlrProfessional,
        eConnTypeRJ11Modem,
        eConnTypeCombination,
    }

    internal enum EPcxGeoLocation
    {
        eGeoLocRear = 1,
        eGeoLocFront,
        eGeoLocLeft,
        eGeoLocRight,
        eGeoLocTop,
        eGeoLocBottom,
        eGeoLocRearPanel,
        eGeoLocRiser,
        eGeoLocInsideMobileLid,
        eGeoLocDrivebay,
        eGeoLocHDMI,
        eGeoLocOutsideMobileLid,
        eGeoLocATAPI,
        eGeoLocNotApplicable,
        eGeoLocReserved6,
    }

    internal enum EPcxGenLocation
    {
        eGenLocPrimaryBox,
        eGenLocInternal,
        eGenLocSeparate,
        eGenLocOther,
    }

    internal enum EPxcPortConnection
    {
        ePortConnJack,
        ePortConnIntegratedDevice,
        ePortConnBothIntegratedAndJack,
        ePortConnUnknown,
    }

    /// <summary>
    /// One jack of an endpoint as the audio driver describes it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct KSJACK_DESCRIPTION
    {
        public EnumChannelMapping channelMapping;
        public int color;
        public EnumConnectionType connectionType;
        public EPcxGeoLocation geoLocation;
        public EPcxGenLocation genLocation;
        public EPxcPortConnection portConnection;
        [MarshalAs(UnmanagedType.Bool)]
        public bool isConnected;
    }

    [ComImport, Guid("A95664D2-9614-4F35-A746-DE8DB63617E6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMMDeviceEnumerator
    {
        [PreserveSig]
        int EnumAudioEndpoints(DataFlow dataFlow, DeviceState stateMask, out IMMDeviceCollection devices);

        [PreserveSig]
        int GetDefaultAudioEndpoint(DataFlow dataFlow, Role role, out IMMDevice endpoint);

        [PreserveSig]
        int GetDevice([MarshalAs(UnmanagedType.LPWStr)] string id, out IMMDevice device);

        [PreserveSig]
        int RegisterEndpointNotificationCallback(IMMNotificationClient client);

        [PreserveSig]
        int UnregisterEndpointNotificationCallback(IMMNotificationClient client);
    }

    [ComImport, Guid("0BD7A1BE-7A1A-44DB-8397-CC5392387B5E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMMDeviceCollection
    {
        [PreserveSig]
        int GetCount(out int count);

        [PreserveSig]
        int Item(int index, out IMMDevice device);
    }

    [ComImport, Guid("D666063F-1587-4E43-81F1-B948E807363F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMMDevice
    {
        [PreserveSig]
        int Activate(ref Guid iid, ClassContext context, IntPtr activationParams, [MarshalAs(UnmanagedType.IUnknown)] out object result);

        [PreserveSig]
        int OpenPropertyStore(int storageAccessMode, out IPropertyStore properties);

        [PreserveSig]
        int GetId([MarshalAs(UnmanagedType.LPWStr)] out string id);

        [PreserveSig]
        int GetState(out DeviceState state);
    }

    [ComImport, Guid("886D8EEB-8CF2-4446-8D02-CDBA1DBDCF99"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IPropertyStore
    {
        [PreserveSig]
        int GetCount(out int count);

        [PreserveSig]
        int GetAt(int index, out PropertyKey key);

        [PreserveSig]
        int GetValue(ref PropertyKey key, out PropVariant value);
    }

    [ComImport, Guid("5CDF2C82-841E-4546-9722-0CF74078229A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IAudioEndpointVolume
    {
        [PreserveSig] int RegisterControlChangeNotify(IntPtr notify);
        [PreserveSig] int UnregisterControlChangeNotify(IntPtr notify);
        [PreserveSig] int GetChannelCount(out int channelCount);
        [PreserveSig] int SetMasterVolumeLevel(float levelDB, IntPtr eventContext);
        [PreserveSig] int SetMasterVolumeLevelScalar(float level, IntPtr eventContext);
        [PreserveSig] int GetMasterVolumeLevel(out float levelDB);
        [PreserveSig] int GetMasterVolumeLevelScalar(out float level);
        [PreserveSig] int SetChannelVolumeLevel(int channel, float levelDB, IntPtr eventContext);
        [PreserveSig] int SetChannelVolumeLevelScalar(int channel, float level, IntPtr eventContext);
        [PreserveSig] int GetChannelVolumeLevel(int channel, out float levelDB);
        [PreserveSig] int GetChannelVolumeLevelScalar(int channel, out float level);
        [PreserveSig] int SetMute([MarshalAs(UnmanagedType.Bool)] bool mute, IntPtr eventContext);
        [PreserveSig] int GetMute([MarshalAs(UnmanagedType.Bool)] out bool mute);
    }

    [ComImport, Guid("4509F757-2D46-4637-8E62-CE7DB944F57B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IKsJackDescription
    {
        [PreserveSig]
        int GetJackCount(out int jacks);

        [PreserveSig]
        int GetJackDescription(int jack, out KSJACK_DESCRIPTION description);
    }

    /// <summary>
    /// Endpoint notifications; implemented by 076 AudioDeviceNotificationClient.
    /// </summary>
    [ComImport, Guid("7991EEC9-7E89-4D85-8390-6C703CEC60C0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMMNotificationClient
    {
        void OnDeviceStateChanged([MarshalAs(UnmanagedType.LPWStr)] string deviceId, [MarshalAs(UnmanagedType.I4)] DeviceState newState);

        void OnDeviceAdded([MarshalAs(UnmanagedType.LPWStr)] string deviceId);

        void OnDeviceRemoved([MarshalAs(UnmanagedType.LPWStr)] string deviceId);

        void OnDefaultDeviceChanged(DataFlow flow, Role role, [MarshalAs(UnmanagedType.LPWStr)] string deviceId);

        void OnPropertyValueChanged([MarshalAs(UnmanagedType.LPWStr)] string deviceId, PropertyKey key);
    }

    /// <summary>
    /// A property value: text (VT_LPWSTR), a number (VT_UI4) or a byte block (VT_BLOB).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct PropVariant
    {
        private const ushort VT_UI4 = 19;
        private const ushort VT_LPWSTR = 31;
        private const ushort VT_BLOB = 65;

        public ushort vt;
        private ushort reserved1;
        private ushort reserved2;
        private ushort reserved3;
        private IntPtr value;
        private IntPtr blobData;

        public string? String => vt == VT_LPWSTR ? Marshal.PtrToStringUni(value) : null;

        public uint? UInt => vt == VT_UI4 ? unchecked((uint)value.ToInt64()) : null;

        public byte[]? Blob
        {
            get
            {
                if (vt != VT_BLOB || blobData == IntPtr.Zero)
                {
                    return null;
                }

                var bytes = new byte[unchecked((uint)value.ToInt64())];
                Marshal.Copy(blobData, bytes, 0, bytes.Length);
                return bytes;
            }
        }

        [DllImport("ole32.dll")]
        public static extern int PropVariantClear(ref PropVariant value);
    }

    [ComImport, Guid("BCDE0395-E52F-467C-8E3D-C4579291692E")]
    internal class MMDeviceEnumeratorComObject
    {
    }

    internal static class MMDeviceInterfaceExtensions
    {
        /// <summary>
        /// Activates an interface of the device (IMMDevice::Activate without activation parameters).
        /// </summary>
        public static int Activate(this IMMDevice device, ClassContext context, ref Guid iid, out object result)
        {
            return device.Activate(ref iid, context, IntPtr.Zero, out result);
        }
    }

    internal class MMDeviceEnumerator : IDisposable
    {
        private IMMDeviceEnumerator? enumerator;

        public MMDeviceEnumerator()
        {
            enumerator = (IMMDeviceEnumerator)new MMDeviceEnumeratorComObject();
        }

        public MMDeviceCollection EnumerateAudioEndPoints(DataFlow dataFlow, DeviceState stateMask)
        {
            Marshal.ThrowExceptionForHR(enumerator!.EnumAudioEndpoints(dataFlow, stateMask, out var devices));
            return new MMDeviceCollection(devices);
        }

        public void RegisterEndpointNotificationCallback(IMMNotificationClient client)
        {
            Marshal.ThrowExceptionForHR(enumerator!.RegisterEndpointNotificationCallback(client));
        }

        public void UnregisterEndpointNotificationCallback(IMMNotificationClient client)
        {
            Marshal.ThrowExceptionForHR(enumerator!.UnregisterEndpointNotificationCallback(client));
        }

        public void Dispose()
        {
            if (enumerator != null)
            {
                Marshal.ReleaseComObject(enumerator);
                enumerator = null;
            }
        }
    }

    internal class MMDeviceCollection : IEnumerable<MMDevice>, IDisposable
    {
        private IMMDeviceCollection? collection;

        public MMDeviceCollection(IMMDeviceCollection collection)
        {
            this.collection = collection;
        }

        public IEnumerator<MMDevice> GetEnumerator()
        {
            Marshal.ThrowExceptionForHR(collection!.GetCount(out var count));
            for (int index = 0; index < count; index++)
            {
                Marshal.ThrowExceptionForHR(collection.Item(index, out var device));
                yield return new MMDevice(device);
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
            if (collection != null)
            {
                Marshal.ReleaseComObject(collection);
                collection = null;
            }
        }
    }

    internal class MMDevice
    {
        private static readonly PropertyKey FriendlyNameKey = new PropertyKey(new Guid("A45C254E-DF1C-4EFD-8020-67D146A850E0"), 14);
        private static readonly PropertyKey FormFactorKey = new PropertyKey(new Guid("1DA5D803-D492-4EDD-8C23-E0C0FFEE7F0E"), 0);
        private static readonly PropertyKey DeviceFormatKey = new PropertyKey(new Guid("F19F064D-082C-4E27-BC73-6882A1BB8E4C"), 0);
        private static Guid IID_IAudioEndpointVolume = new Guid("5CDF2C82-841E-4546-9722-0CF74078229A");

        private readonly IMMDevice device;

        public MMDevice(IMMDevice device)
        {
            this.device = device;
        }

        public string ID
        {
            get
            {
                Marshal.ThrowExceptionForHR(device.GetId(out var id));
                return id;
            }
        }

        public DeviceState State
        {
            get
            {
                Marshal.ThrowExceptionForHR(device.GetState(out var state));
                return state;
            }
        }

        public string FriendlyName => ReadProperty(FriendlyNameKey, v => v.String) ?? string.Empty;

        public EndpointFormFactor FormFactor =>
            ReadProperty(FormFactorKey, v => v.UInt) is uint formFactor ? (EndpointFormFactor)formFactor : EndpointFormFactor.UnknownFormFactor;

        /// <summary>
        /// Samples per second of the endpoint's shared-mode format (WAVEFORMATEX.nSamplesPerSec).
        /// </summary>
        public string DefaultSamplingRate =>
            ReadProperty(DeviceFormatKey, v => v.Blob) is byte[] format && format.Length >= 8 ? BitConverter.ToUInt32(format, 4).ToString() : string.Empty;

        /// <summary>
        /// The endpoint's volume control, or null when the device has none.
        /// </summary>
        public AudioEndpointVolume? AudioEndpointVolume =>
            device.Activate(ClassContext.ALL, ref IID_IAudioEndpointVolume, out var volume) == 0 && volume is IAudioEndpointVolume endpointVolume
                ? new AudioEndpointVolume(endpointVolume)
                : null;

        public List<KSJACK_DESCRIPTION> GetJacks()
        {
            return new JackDescriptionReader(device).ReadJackDescriptions();
        }

        private T? ReadProperty<T>(PropertyKey key, Func<PropVariant, T?> read)
        {
            Marshal.ThrowExceptionForHR(device.OpenPropertyStore(0, out var store));
            try
            {
                if (store.GetValue(ref key, out var value) != 0)
                {
                    return default;
                }

                try
                {
                    return read(value);
                }
                finally
                {
                    PropVariant.PropVariantClear(ref value);
                }
            }
            finally
            {
                Marshal.ReleaseComObject(store);
            }
        }
    }

    internal class AudioEndpointVolume : IDisposable
    {
        private IAudioEndpointVolume? volume;

        public AudioEndpointVolume(IAudioEndpointVolume volume)
        {
            this.volume = volume;
        }

        public bool Mute
        {
            get
            {
                Marshal.ThrowExceptionForHR(volume!.GetMute(out var mute));
                return mute;
            }
            set
            {
                Marshal.ThrowExceptionForHR(volume!.SetMute(value, IntPtr.Zero));
            }
        }

        public float MasterVolumeLevelScalar
        {
            get
            {
                Marshal.ThrowExceptionForHR(volume!.GetMasterVolumeLevelScalar(out var level));
                return level;
            }
        }

        public void Dispose()
        {
            if (volume != null)
            {
                Marshal.ReleaseComObject(volume);
                volume = null;
            }
        }
    }
}

namespace App.Interop
{
    using WelroLia.Audio.Interop;

    /// <summary>
    /// Owns a jack-description interface of a device (076 JackDescriptionReader); A() reads every
    /// jack.
    /// </summary>
    internal class KsJackDescriptionHandle : IDisposable
    {
        private IKsJackDescription? jackDescription;

        public KsJackDescriptionHandle(IKsJackDescription jackDescription)
        {
            this.jackDescription = jackDescription;
        }

        public List<KSJACK_DESCRIPTION> GetJackDescriptions()
        {
            var jacks = new List<KSJACK_DESCRIPTION>();
            if (jackDescription == null)
            {
                return jacks;
            }

            Marshal.ThrowExceptionForHR(jackDescription.GetJackCount(out var count));
            for (int jack = 0; jack < count; jack++)
            {
                Marshal.ThrowExceptionForHR(jackDescription.GetJackDescription(jack, out var description));
                jacks.Add(description);
            }

            return jacks;
        }

        public void Dispose()
        {
            if (jackDescription != null)
            {
                Marshal.ReleaseComObject(jackDescription);
                jackDescription = null;
            }
        }
    }
}
