using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Provides functionality to retrieve and analyze SMART attributes from vendor-specific disk data structures.
    /// </summary>
    public class SmartData
    {
        private readonly Dictionary<SmartAttributeType, SmartAttribute> attributes;
        private readonly ushort structureVersion;

        /// <summary>
        /// Initializes a new instance of the <see cref="SmartData"/> class by parsing vendor-specific SMART disk data.
        /// </summary>
        /// <param name="arrVendorSpecific">A byte array containing the vendor-specific SMART disk data structure.</param>
        public SmartData(byte[] arrVendorSpecific)
        {
            attributes = new Dictionary<SmartAttributeType, SmartAttribute>();

            // A null array gives no attributes and a StructureVersion of 0.
            if (arrVendorSpecific == null)
                return;

            // Bytes 0 and 1 hold the layout version, so entries start at byte 2 and take 12 bytes
            // each. At most 30 entries are read, and a trailing partial entry is not read.
            int index = 2;
            while (index + 12 <= arrVendorSpecific.Length && index < 2 + 30 * 12)
            {
                var attribute = GetStructure<SmartAttribute>(arrVendorSpecific, ref index, 12);

                // Type 0, FreeFallProtection and 255 are skipped. If a type repeats, the later
                // entry replaces the earlier one.
                if (!((byte) attribute.AttributeType == 0) &&
                    !(attribute.AttributeType == SmartAttributeType.FreeFallProtection) &&
                    !(attribute.AttributeType == (SmartAttributeType) 255))
                    attributes[attribute.AttributeType] = attribute;
            }

            // Big-endian: bytes 0x01, 0x02 give 258. A non-null array shorter than 2 bytes throws
            // here.
            structureVersion = (ushort) (arrVendorSpecific[0] * 256 + arrVendorSpecific[1]);
        }

        /// <summary>
        /// Gets the structure version of the SMART data.
        /// </summary>
        public ushort StructureVersion => structureVersion;

        /// <summary>
        /// Gets the SMART attribute for the specified attribute type.
        /// </summary>
        /// <param name="v">The SMART attribute type to retrieve.</param>
        /// <returns>The SMART attribute if found; otherwise, null.</returns>
        public SmartAttribute? this[SmartAttributeType v]
        {
            get
            {
                if (attributes.ContainsKey(v))
                    return attributes[v];
                return null;
            }
        }

        /// <summary>
        /// Gets an enumerable collection of all SMART attributes in this data structure.
        /// </summary>
        public IEnumerable<SmartAttribute> Attributes => attributes.Values;

        /// <summary>
        /// Marshals a structure from the given byte array at the specified offset and advances the offset.
        /// </summary>
        /// <typeparam name="T">The structure type to read.</typeparam>
        /// <param name="data">The source byte array.</param>
        /// <param name="offset">The offset to read from; advanced by <paramref name="size"/>.</param>
        /// <param name="size">The size of the structure in bytes.</param>
        /// <returns>The marshalled structure.</returns>
        private static T GetStructure<T>(byte[] data, ref int offset, int size)
        {
            IntPtr buffer = IntPtr.Zero;
            try
            {
                // The buffer is freed in finally even if copying or marshalling throws.
                buffer = Marshal.AllocHGlobal(size);
                Marshal.Copy(data, offset, buffer, size);
                offset += size;
                return (T) Marshal.PtrToStructure(buffer, typeof(T));
            }
            finally
            {
                if (buffer != IntPtr.Zero)
                    Marshal.FreeHGlobal(buffer);
            }
        }
    }
}
