// Stands in for the Windows Forms part of NAudio (NAudio.WinForms): the static members of WaveIn
// and WaveOut that list the winmm wave devices. Where winmm.dll is missing (any machine but
// Windows) there are no wave devices.
using System;
using System.Runtime.InteropServices;

namespace NAudio.Wave
{
    public class WaveIn
    {
        public static int DeviceCount
        {
            get
            {
                try
                {
                    return WaveInEvent.DeviceCount;
                }
                catch (DllNotFoundException)
                {
                    return 0;
                }
            }
        }

        public static WaveInCapabilities GetCapabilities(int devNumber) => WaveInEvent.GetCapabilities(devNumber);
    }

    public class WaveOut
    {
        [DllImport("winmm.dll")]
        private static extern int waveOutGetNumDevs();

        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        private static extern int waveOutGetDevCaps(IntPtr deviceID, out WaveOutCapabilities waveOutCaps, int waveOutCapsSize);

        public static int DeviceCount
        {
            get
            {
                try
                {
                    return waveOutGetNumDevs();
                }
                catch (DllNotFoundException)
                {
                    return 0;
                }
            }
        }

        public static WaveOutCapabilities GetCapabilities(int devNumber)
        {
            int result = waveOutGetDevCaps((IntPtr)devNumber, out WaveOutCapabilities caps, Marshal.SizeOf(typeof(WaveOutCapabilities)));
            if (result != 0)
            {
                throw new InvalidOperationException($"waveOutGetDevCaps returned {result}");
            }
            return caps;
        }
    }
}
