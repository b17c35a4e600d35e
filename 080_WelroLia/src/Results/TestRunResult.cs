#pragma warning disable 0108
#pragma warning disable 0105
namespace Results {
	#pragma warning restore 0105
	#pragma warning restore 0108
	using App.Text;
	using System;
	using ToolFrameworkPackage;
	
	/** <summary>
			Result of the CDX media test 
		
		</summary> */
	internal class TestRunResult : global::ToolFrameworkPackage.ResultMetaData
	{
		/** <summary>
				Flag to indicate system experienced a bug check/crash/physically crash
			
			</summary> */
		public Boolean BugCheckDetected
		{
			get;
			set;
		}
		/** <summary>
				Flag to indicate the tool completed its execution, i.e. the whole test completed in its duration (tests + cleanup)
				
			</summary> */
		public Boolean ToolCompletedExecution
		{
			get;
			set;
		}
		/** <summary>
				Flag to indicate test is stopped via framework.
			
			</summary> */
		public Boolean FrameworkCancelledTest
		{
			get;
			set;
		}
		/** <summary>
				Flag to indicate the test has stopped because of an error or framework cancellation
				
			</summary> */
		public override bool IsCancelled
		{
			// A nonzero ToolError, meaning a bug check, is never reported as cancelled, even
			// though a crash also leaves ToolCompletedExecution false; a run that did not complete
			// is cancelled.
			get
			{
				if (ToolError != 0)
					return false;
				if (FrameworkCancelledTest)
					return true;
				if (!ToolCompletedExecution)
					return true;
				return false;
			}
			// The setter ignores its value, so the cancelled state is always derived from the
			// flags above.
			set
			{
			}
		}
		public override Boolean ForceCancelToPass
		{
			// Any run that is not cancelled may be forced to pass, including one that failed with
			// a bug check.
			get
			{
				if (this.IsCancelled)
				{
					return false;
				}
		
				return true;
			}
		}
		/** <summary>
					The overridden toString to fit the needs.
				
				</summary> */
		public override string ToString()
		{
			// Check if system is unstable i.e. bug check
			// We should check this first because a bug check also marks the tool as not finished and we do not want this bug check to
			// be considered as framework cancelled test
			if (this.ToolError != 0)
			{
				// The error check comes first so that a crash is not reported as completed or as a
				// framework cancellation.
				return StringTable.GetText101();
			}
			// Check if tool finished successfully
			if (ToolCompletedExecution)
			{
				return StringTable.GetText102();
			}
			// Check if framework cancelled the test
			if (this.FrameworkCancelledTest)
			{
				return StringTable.GetText103();
			}
			// Reached when the tool neither completed nor was cancelled by the framework, with no
			// error recorded.
			return StringTable.GetText104();
		}
		
		protected virtual global::ToolFrameworkPackage.ResultMetaData.ETestResult Result
		{
			get
			{
				// Identify Cancelled test
				if (IsCancelled)
				{
					return global::ToolFrameworkPackage.ResultMetaData.ETestResult.CANCEL;
				}
				if (ToolError == 0)
				{
					return global::ToolFrameworkPackage.ResultMetaData.ETestResult.PASS;
				}
				else
				{
					return global::ToolFrameworkPackage.ResultMetaData.ETestResult.FAIL;
				}
			}
		}
		
		[global::ToolFrameworkPackage.Ceement("d10")]
		protected String CeementResult
		{
			get
			{
				// Offsets the enum's integer value by 160 before formatting, so the reported code
				// is always 160 plus the result value.
				return (global::System.Convert.ToInt32(Result) + 160).ToString(StringTable.GetText105());
			}
		}
		
		/** <summary>
			Error code of the tool; nonzero when a bug check was detected.
			
			</summary> */
		public override int ToolError
		{
			get
			{
				// A detected bug check is the only source of a nonzero error, and it is always 1.
				if (BugCheckDetected)
					return 1;
				return 0;
			}
		}
	}
	#pragma warning restore 0108
	#pragma warning restore 0105
}
