/*
 * Describes one audio endpoint and its jacks as plain settable properties that the caller fills
 * in, and turns the endpoint into a RendererInfo. The DeviceType list is not stored but is rebuilt
 * on each read from FormFactor and, for speakers, from the Jacks list, so both must be set before
 * DeviceType or ToRendererInfo is used. Each entry in that list is the ToString name of a
 * ToolFrameworkPackage.AudioEndPoint value.
 */
using WelroLia.Audio.Interop;
using System.Collections.Generic;
using ToolFrameworkPackage;

namespace AudioDevices {
    internal class AudioEndpoint
    {
        public string FriendlyName { get; set; } = ResourceStrings.ax();
        public string ID { get; set; } = ResourceStrings.ax();
        public bool Mute { get; set; }
        public int VolumePercent { get; set; }

        public WelroLia.Audio.Interop.DeviceState State { get; set; }
        public WelroLia.Audio.Interop.DataFlow Flow { get; set; }
        public string DefaultSamplingRate { get; set; } = ResourceStrings.ax();
        /// <summary>
        /// Built fresh on every get, so changes to FormFactor or Jacks show up at once. Most form
        /// factors yield exactly one name, while Speakers can yield zero or several.
        /// </summary>
        public List<string> DeviceType
        {
            get {
                List<string> list = new List<string>();
                switch (FormFactor) {
                    case WelroLia.Audio.Interop.EndpointFormFactor.Headset:
                        list.Add(ToolFrameworkPackage.AudioEndPoint.eHeadphone.ToString());
                        break;
                    case WelroLia.Audio.Interop.EndpointFormFactor.DigitalAudioDisplayDevice:
                        list.Add(ToolFrameworkPackage.AudioEndPoint.eDigitalAudioDisplayDevice.ToString());
                        break;
                    // Handset shares the plural eHeadphones name with Headphones, whereas Headset
                    // above maps to the singular eHeadphone.
                    case WelroLia.Audio.Interop.EndpointFormFactor.Handset:
                    case WelroLia.Audio.Interop.EndpointFormFactor.Headphones:
                        list.Add(ToolFrameworkPackage.AudioEndPoint.eHeadphones.ToString());
                        break;
                    case WelroLia.Audio.Interop.EndpointFormFactor.RemoteNetworkDevice:
                        list.Add(ToolFrameworkPackage.AudioEndPoint.eRemoteNetworkDevice.ToString());
                        break;
                    case WelroLia.Audio.Interop.EndpointFormFactor.LineLevel:
                        list.Add(ToolFrameworkPackage.AudioEndPoint.eLineConnector.ToString());
                        break;
                    // Speakers are classified per connected jack: an integrated port adds
                    // eInternalSpeaker, a jack port adds eHeadphone, and a port that is both adds
                    // the two. Disconnected jacks and other port kinds add nothing, so an empty
                    // Jacks list gives an empty result. Duplicates are not removed, so two
                    // connected integrated jacks give eInternalSpeaker twice.
                    case WelroLia.Audio.Interop.EndpointFormFactor.Speakers: {
                            foreach (var jack in Jacks) {
                                if (jack.IsConnected) { // show Internal Speaker
                                    if (jack.PortConnection == WelroLia.Audio.Interop.EPxcPortConnection.ePortConnIntegratedDevice) {
                                        list.Add(ToolFrameworkPackage.AudioEndPoint.eInternalSpeaker.ToString());
                                    } else if (jack.PortConnection == WelroLia.Audio.Interop.EPxcPortConnection.ePortConnBothIntegratedAndJack) {
                                        list.Add(ToolFrameworkPackage.AudioEndPoint.eInternalSpeaker.ToString());
                                        list.Add(ToolFrameworkPackage.AudioEndPoint.eHeadphone.ToString());
                                    } else if (jack.PortConnection == WelroLia.Audio.Interop.EPxcPortConnection.ePortConnJack)
                                    {
                                        list.Add(ToolFrameworkPackage.AudioEndPoint.eHeadphone.ToString());
                                    }
                                }
                            }
                        }
                        break;
                    // Any form factor without its own case above, including values not named here,
                    // falls back to Unknown.
                    case WelroLia.Audio.Interop.EndpointFormFactor.UnknownFormFactor:
                    default:
                        list.Add(ToolFrameworkPackage.AudioEndPoint.Unknown.ToString());
                        break;
                }
                return list;
            }
        }

        /// <summary>
        /// Starts as an empty list rather than null, so the Speakers loop can run before any jacks
        /// are added.
        /// </summary>
        public List<JackInfo> Jacks { get; set; } = new List<JackInfo>();
        public WelroLia.Audio.Interop.EndpointFormFactor FormFactor { get; set; }
        /// <summary>
        /// DeviceType is read once here, so the RendererInfo keeps the names as of this call.
        /// IsOnPhone is set to false in every case.
        /// </summary>
        public ToolFrameworkPackage.RendererInfo ToRendererInfo() {
            return new ToolFrameworkPackage.RendererInfo() {
                VolumeRate = VolumePercent,
                DeviceId = ID,
                DeviceType = DeviceType,
                DeviceName = FriendlyName,
                IsMute = Mute,
                IsOnPhone = false
            };
        }
    }
    /// <summary>
    /// Holds the properties of one jack. AudioEndpoint.DeviceType reads only IsConnected and
    /// PortConnection from it.
    /// </summary>
    internal class JackInfo {

        public EnumChannelMapping ChannelMapping { get; set; }
        public EPcxGenLocation GenLocation { get; set; }

        public EPcxGeoLocation GeoLocation { get; set; }
        public EPxcPortConnection PortConnection { get; set; }

        public EnumConnectionType ConnectionType { get; set; }
        public bool IsConnected { get; set; }
        public int Color { get; set; }
    }
}
