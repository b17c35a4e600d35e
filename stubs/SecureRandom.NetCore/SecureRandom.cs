// Stands in for SecureRandom.NetCore.SecureRandom (package not served here): random doubles drawn
// from the system's cryptographic generator. Only the members the CPU stressor (005) calls.
using System;
using System.Security.Cryptography;

namespace SecureRandom.NetCore
{
    public class SecureRandom
    {
        private readonly byte[] buffer;

        private int position;

        /// <summary>
        /// bufferSize: random numbers fetched per refill; the flag is kept for the callers' form.
        /// </summary>
        public SecureRandom(int bufferSize, bool threadSafe)
        {
            buffer = new byte[Math.Max(1, bufferSize) * sizeof(ulong)];
            position = buffer.Length;
        }

        /// <summary>
        /// A random number in [0, 1).
        /// </summary>
        public double NextDouble()
        {
            if (position + sizeof(ulong) > buffer.Length)
            {
                RandomNumberGenerator.Fill(buffer);
                position = 0;
            }

            var value = BitConverter.ToUInt64(buffer, position) >> 11;
            position += sizeof(ulong);
            return value * (1.0 / (1UL << 53));
        }
    }
}
