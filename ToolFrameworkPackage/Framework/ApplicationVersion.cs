// Missing IApplicationVersion of the ToolFrameworkPackage (076 SystemInfo.ApplicationVersion):
// the running program's version. The build number counts days since 2000-01-01 and the revision
// half-seconds since midnight of the build day, so they give the compile time; the sprint comes
// from the project start date and the sprint length.
using System;
using System.Globalization;
using System.Reflection;

namespace ToolFrameworkPackage
{
    public class ApplicationVersion : IApplicationVersion
    {
        private static readonly DateTime BuildEpoch = new DateTime(2000, 1, 1);

        private DateTime? projectStart;

        private int daysInSprint;

        public ApplicationVersion()
            : this((Assembly.GetEntryAssembly() ?? typeof(ApplicationVersion).Assembly).GetName().Version)
        {
        }

        public ApplicationVersion(Version version)
        {
            version ??= new Version(0, 0, 0, 0);
            Major = version.Major;
            Minor = version.Minor;
            PatchLevel = Math.Max(version.Build, 0);
            Revision = Math.Max(version.Revision, 0);
            CompileTime = BuildEpoch.AddDays(PatchLevel).AddSeconds(Revision * 2);
        }

        public void SetProjectInformation(string startDate, int daysInSprint)
        {
            projectStart = DateTime.ParseExact(startDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            this.daysInSprint = daysInSprint;
        }

        public int Major { get; }

        public int Minor { get; }

        public int PatchLevel { get; }

        public int Revision { get; }

        public DateTime CompileTime { get; }

        private int DaysSinceProjectStart => projectStart.HasValue ? (int)(CompileTime.Date - projectStart.Value.Date).TotalDays : 0;

        /// <summary>
        /// Sprints count from 1; 0 until the project information is set.
        /// </summary>
        public int Sprint => projectStart.HasValue && daysInSprint > 0 ? DaysSinceProjectStart / daysInSprint + 1 : 0;

        public int DaysSinceStartOfSprint => projectStart.HasValue && daysInSprint > 0 ? DaysSinceProjectStart % daysInSprint : 0;

        public override string ToString() => $"{Major}.{Minor}.{PatchLevel}.{Revision}";
    }
}
