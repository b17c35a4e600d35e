/*
 * Supplies fixed system information for code that needs an ISystemInformation without real
 * hardware. Most string and number properties start with sample values and have setters, so a
 * caller can override single fields on one instance. The categories, product family and error
 * codes are computed properties that build new objects on every read.
 */
using Interfaces;
using System.Collections.Generic;

using ToolFrameworkPackage;

namespace Fakes
{
    public class SystemInformation : ISystemInformation
    {
        /// <summary>
        /// Gives four categories in a fixed order: System, Processor, Memory, Storage.
        /// </summary>
        public List<ISystemInfoCategory> SystemInfoCategories => new List<ISystemInfoCategory>() {
            new SystemInfoCategory(){Name="System"},
            new SystemInfoCategory(){Name="Processor"},
            new SystemInfoCategory(){Name="Memory"},
            new SystemInfoCategory(){Name="Storage"}
        };

        /// <summary>
        /// A new HpProductFamily is built on each read; its constructor ignores the empty string
        /// passed in.
        /// </summary>
        public IHpProductFamily HpProductFamily => new HpProductFamily("");

        /// <summary>
        /// The values below are fixed samples that hold until a caller assigns new ones.
        /// </summary>
        public string Manufacturer { get; set; } = "IXVEVO";
        public string Model { get; set; } = "OMEN by IXVEVO 40L Gaming Desktop GT21-0xxx";
        public string SystemId { get; set; } = "8918";
        public string ProductId { get; set; } = "3810F801A009";
        public long MemorySize { get; set; } = 16384L;
        public string BiosDate { get; set; } = "09/17/2020";
        public string BiosRevision { get; set; } = "B.31";
        public string SerialNumber { get; set; } = "8CG137G0HL";
        public string BaseBoardSerialNumber { get; set; } = "PXXXXX";
        public string AssetTag { get; set; } = "AssetTag";
        public string OperatingSystemImage { get; set; } = "OperatingSystemImage";
        public string InstalledOSVersion { get; set; } = "10.0.22000";
        public string InstalledOSName { get; set; } = "InstalledOSName";
        public string BuildId { get; set; } = "BuildId";
        public string FeatureByte { get; set; } = "FeatureByte";
        public string BiosVendor { get => throw new System.NotImplementedException(); set => throw new System.NotImplementedException(); }
        /// <summary>
        /// Has no initializer, so it stays null until it is set.
        /// </summary>
        public string KeyboardControllerRevision {get;set;}
        public bool IsHpPlatform { get; set; } = true;
        public string Family { get; set; } = "Family";
        public int MemoryFormFactor { get; set; } = 1;
        public string BornOnDate { get; set; } = "BornOnDate";
        public string BuildVersion { get; set; } = "BuildVersion";
        public string OSVersion { get; set; } = "OSVersion";
        /// <summary>
        /// Nullable with no initializer, so it reads as null until it is set.
        /// </summary>
        public int? ServiceVersion { get; set; }
        public bool IsPerseus => false;

        /// <summary>
        /// Always yields a new empty sequence, so no error codes are ever reported.
        /// </summary>
        public IEnumerable<string> PCAErrorCodes => new List<string>();
    }

    public class SystemInfoCategory : ISystemInfoCategory
    {
        /// <summary>
        /// Init-only, so a name can be given only in an object initializer and defaults to empty.
        /// </summary>
        public string Name { get; init; } = "";
    }
}
