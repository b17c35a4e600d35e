/*
 * Exposes the CDX client interface assembly version as an IApplicationVersion, so result metadata
 * can record which client ran. Only the version numbers are filled in; sprint data cannot be set.
 */
namespace ToolFrameworkPackage.Versioning
{
    using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
    using System;

    class CdxClientVersion : IApplicationVersion
    {
        public int Major { get; set; } = 0;

        public int Minor { get; set; } = 0;

        public int PatchLevel { get; set; } = 0;

        public int Revision { get; set; } = 0;

        public DateTime CompileTime { get; set; }

        public int Sprint { get; set; }

        public int DaysSinceStartOfSprint { get; set; }

        public void SetProjectInformation(string startDate, int daysInSprint)
        {
            // Always throws, so callers must not rely on sprint information from this type.
            throw new NotSupportedException();
        }

        public static CdxClientVersion FromCdxClient()
        {
            Version version = typeof(ICDXClient).Assembly.GetName().Version;
            if (version == null)
            {
                // A missing version becomes 0.0.0.0.
                version = new Version(0, 0, 0, 0);
            }

            return new CdxClientVersion
            {
                Major = version.Major,
                Minor = version.Minor,
                PatchLevel = version.Build,
            };
        }
    }
}
