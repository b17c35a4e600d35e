using System;

namespace WelroLia.Audio.Interop
{
    /// <summary>
    /// structure is a stand-in replacement for a System.Windows.PropertyKey.
    /// </summary>
    public struct PropertyKey
    {
        /// <summary>
        /// A property is identified by this format GUID plus an id within that format.
        /// </summary>
        public Guid formatId;
        public int propertyId;

        public PropertyKey(Guid formatId, int propertyId)
        {
            this.formatId = formatId;
            this.propertyId = propertyId;
        }
    }
}
