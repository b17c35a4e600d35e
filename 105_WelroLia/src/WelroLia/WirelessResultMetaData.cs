/*
 * Reports a wireless tool run: the passed and cancelled flags drive ToolError and Result.
 * CeementResult publishes the sum of the result's numeric value and the tool's enum value,
 * formatted with a resource format string.
 */
using System;
using ToolFrameworkPackage;

namespace WelroLia
{
	public class WirelessResultMetaData : ResultMetaData
	{
		public bool IsTestPassed { get; set; }

		public WirelessResultMetaData.ToolName TestName { get; }

		/// <summary>
		/// Cancellation is checked first, so a cancelled run reports CANCELLED even though
		/// ToolError is 0 then.
		/// </summary>
		protected virtual ResultMetaData.ETestResult Result
		{
			get
			{
				if (IsCancelled)
				{
					return ETestResult.CANCELLED;
				}

				if (ToolError == 0)
				{
					return ETestResult.PASSED;
				}
				return ETestResult.FAILED;
			}
		}

		[Ceement("d11")]
		public string CeementResult
		{
			get
			{
				// The tool value is 176, so the number written is the result's enum value plus
				// 176.
				return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString(global::Resources2.ResourceStrings.BJ());
			}
		}

		public override bool ForceCancelToPass { get; set; }

		public WirelessResultMetaData()
		{
		}

		public WirelessResultMetaData(bool isTestPassed, bool isCancelled, ToolName tool, bool forceCancelToPass) : this()
		{
			TestName = tool;
			ForceCancelToPass = forceCancelToPass;
			IsTestPassed = isTestPassed;
			IsCancelled = isCancelled;
		}

		public override int ToolError
		{
			get
			{
				// Passed or cancelled runs give 0, and only a run that is neither gives 1.
				return IsTestPassed ? 0 : IsCancelled ? 0 : 1;
			}
		}

		/// <summary>
		/// TestName has no setter, so a reset keeps the tool identity and only clears the three
		/// flags.
		/// </summary>
		public void Reset()
		{
			IsTestPassed = false;
			IsCancelled = false;
			ForceCancelToPass = false;
		}

		public enum ToolName
		{
			Wireless = 176
		}
	}
}
