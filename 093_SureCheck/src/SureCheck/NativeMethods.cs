using System.Runtime.InteropServices;

namespace SureCheck
{
    /// <summary>
    /// Holds P/Invoke declarations. SizeParamIndex = 1 tells the marshaller that the second
    /// argument is the array length. Pass the buffer's own length so the call never writes past the
    /// array.
    /// </summary>
    internal class NativeMethods
    {
        /// <summary>
        /// The GetUserDefaultGeoName function retrieves the current user's two-letter ISO 3166/Alpha-2 country/region code as a Unicode string.
        /// </summary>
        /// <param name="geoName">Address of a buffer that receives the user's two-letter country/region code.</param>
        /// <param name="geoNameCount">
        /// Size, in characters, of the buffer that the caller passes in. The maximum size of the country/region code,
        /// including terminating null character, is nine characters.
        /// </param>
        /// <returns>
        /// Returns the number of characters written into the retrieved Unicode string if successful.
        /// </returns>
        /// <example>
        /// var buff = new char[9];
        /// NativeMethods.GetUserDefaultGeoName(buff, buff.Length);
        /// </example>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetUserDefaultGeoName(
            [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
                char[] geoName,
            int geoNameCount
        );
    }
}
