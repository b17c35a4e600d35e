/*
 * Carries the product, library list, version and signature text of a piece of software as four
 * settable strings.
 */
namespace App.Diagnostics
{
    class SoftwareDescriptor
    {
        /// <summary>
        /// internal common convenience constructor
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="libraryList"></param>
        /// <param name="versionInfo"></param>
        /// <param name="signatureInfo"></param>
        internal SoftwareDescriptor(string productName = "", string libraryList = "", string versionInfo = "", string signatureInfo = "")
        {

            // Omitted parameters default to empty strings, so new SoftwareDescriptor() yields four
            // empty values, not nulls. The setters can still store null later.
            this.ProductName = productName;
            this.LibraryList = libraryList;
            this.VersionInfo = versionInfo;
            this.SignatureInfo = signatureInfo;
        }

        public string ProductName { get; set; }

        public string LibraryList { get; set; }

        public string VersionInfo { get; set; }

        public string SignatureInfo { get; set; }

    }
}
