using ToolFrameworkPackage;

namespace Interfaces
{
    /// <summary>
    /// Bios Information, describing the bios date and version.
    /// </summary>
    public interface IBiosInformation
    {
        /// <summary>
        /// Gets the date.
        /// </summary>
        /// <value>The date.</value>
        public string Date { get; }
        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>The version.</value>
        public string Ver { get; }

        /// <summary>
        /// Declared so implementers supply their own text form of the date and version.
        /// </summary>
        string ToString();
    }
}
