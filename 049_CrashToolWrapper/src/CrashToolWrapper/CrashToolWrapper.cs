/*
 * Subclasses the process tool wrapper base with fixed answers: no result metadata, empty default
 * arguments, install hooks that report success, and no stdout reading or duration handling.
 */
using System;
using ToolFrameworkPackage;

namespace CrashToolWrapper
{
	public class CrashToolWrapper : ProcessToolWrapperBase
	{

		public CrashToolWrapper()
		{

		}

		protected override IResultMetaData ResultMetaData
		{
			get { return null; }
			// Assigned values are dropped, so the getter keeps returning null.
			set { //discard, no result information
			}
		}

		/// <summary>
		/// Duration, log file and instance are ignored, and the result is an empty string.
		/// </summary>
		public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
		{
			return "";
		}

		public override bool ExPostInstall()
		{

			return true;
		}

		public override bool ExPreInstall()
		{

			return true;
		}

		protected override bool ReadsStdOutput
		{
			get { return false; }
		}

		public override bool HandlesDuration
		{
			get { return false; }
		}

		public override string Description
		{
			get { return "ToolWrapper example"; }
		}
	}
}
