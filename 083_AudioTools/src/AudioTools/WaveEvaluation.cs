/*
 * Scans a wave file once in the constructor. It reads the file as 4-byte float samples, keeps the
 * smallest and largest, and flags the recording as low or silent when both peaks stay inside fixed
 * bounds. The file is opened with up to ten attempts, and any failure while opening or reading
 * sets both flags.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using WelroLia.Audio.Interop;

namespace AudioTools
{
    /// <summary>
    /// Class representing soundwave analysis.
    /// </summary>
    public class WaveEvaluation
    {
        /// <summary>
        /// Public properties.
        /// </summary>
        public bool LowSound;
        public bool NoSound;
        /// <summary>
        /// Start values lie far outside the sample range. If no samples are read they stay as they
        /// are, and both flags come out true because Max stays below and Min above every bound.
        /// </summary>
        public float Min = 1000000f;
        public float Max = -1000000f;

        /// <summary>
        /// Constructs an evaluation object.
        /// </summary>
        /// <param name="file"></param>
        public WaveEvaluation(string file)
        {
            try
            {
                // If the file cannot be opened, the reader throws on the null stream and the outer
                // catch reports the recording as holding no sound.
                using (Stream stream = GetFileStream(file))
                {
                    using (WaveFileReader reader = new WaveFileReader(stream))
                    {
                        using (WaveChannel32 str = new WaveChannel32(reader))
                        {
                            // Switched off before the loop, which ends when Position reaches
                            // Length or a read returns zero bytes.
                            str.PadWithZeroes = false;
                            // 16384 bytes per read, which is 4096 four-byte samples.
                            byte[] buffer = new byte[2048 * 8];
                            while (str.Position < str.Length)
                            {
                                int bytesRead = str.Read(buffer, 0, 2048 * 8);
                                if (bytesRead == 0)
                                {
                                    break;
                                }
                                // Only whole 4-byte samples are evaluated; a trailing partial
                                // sample in a read is ignored.
                                for (int sampleIndex = 0; sampleIndex < bytesRead / 4; sampleIndex++)
                                {
                                    var sample32 = BitConverter.ToSingle(buffer, sampleIndex * 4);
                                    if (sample32 > Max)
                                    {
                                        Max = sample32;
                                    }
                                    if (sample32 < Min)
                                    {
                                        Min = sample32;
                                    }
                                }
                            }
                            // Both peaks must stay inside each band. Max 0.01 with Min -0.015
                            // gives LowSound true but NoSound false, and a single sample at 0.03
                            // clears LowSound.
                            LowSound = Max < 0.02f && Min > -0.02f;
                            NoSound = Max <= 3.0517578E-05f && Min >= -3.0517578E-05f;
                        }
                    }
                }
            }
            catch { LowSound = NoSound = true; }
        }
        /// <summary>
        /// Returns properties as string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("Max: " + Max);
            stringBuilder.AppendLine("Min: " + Min);
            stringBuilder.AppendLine("Low Sound: " + LowSound);
            stringBuilder.Append("No Sound: " + NoSound);
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Gets a file stream.
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        private Stream? GetFileStream(string file)
        {
            // Makes ten attempts, waiting 200 ms after each failure, so the caller can block for
            // about two seconds. File.Open with only a mode requests read-write access and no
            // sharing, so a file still held open elsewhere fails and is retried.
            int attempts = 10;
            while (0 < attempts--)
            {
                try
                {
                    return File.Open(file, FileMode.Open);
                }
                catch { }
                Task.Delay(200).Wait();
            }
            // Returns null after the last failed attempt; the constructor's catch turns that into
            // both flags being set.
            return null;
        }
    }
}
