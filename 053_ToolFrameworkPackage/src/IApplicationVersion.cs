using System;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// IApplicationVersion interface provides information about application versioning and project lifecycle.
    /// </summary>
    public interface IApplicationVersion
    {
        /// <summary>
        /// Sets project information including start date and sprint duration for version calculation purposes.
        /// </summary>
        /// <param name="startDate">The project start date in YYYY-MM-DD format</param>
        /// <param name="daysInSprint">The number of days in each sprint cycle</param>
        void SetProjectInformation(string startDate, int daysInSprint);

        /// <summary>
        /// Gets the major version number of the application.
        /// </summary>
        int Major { get; }

        /// <summary>
        /// Gets the minor version number of the application.
        /// </summary>
        int Minor { get; }

        /// <summary>
        /// Gets the patch level version number of the application.
        /// </summary>
        int PatchLevel { get; }

        /// <summary>
        /// Gets the revision number of the application.
        /// </summary>
        int Revision { get; }

        /// <summary>
        /// Gets the compilation timestamp of the application.
        /// </summary>
        DateTime CompileTime { get; }

        /// <summary>
        /// Gets the current sprint number based on project start date and sprint duration.
        /// </summary>
        int Sprint { get; }

        /// <summary>
        /// Gets the number of days since the start of the current sprint.
        /// </summary>
        int DaysSinceStartOfSprint { get; }
    }
}
