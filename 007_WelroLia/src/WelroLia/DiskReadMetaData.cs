/*
 * Reports a disk-read test's outcome as a lowercase hex code that adds the result value to the
 * tool code, with any base tool error remapped per drive.
 */
using System;
using ToolFrameworkPackage;

namespace WelroLia
{
	public class DiskReadMetaData : CdmResultMetaData
	{
		public enum ToolName 
		{
			DiskRead = 0xC0,
		}

		public ToolName TestName
		{
			get;
			set;
		}

		protected virtual ETestResult Result
		{
			get
			{
				return IsCancelled ? ETestResult.Cancelled : ToolError == 0 ? ETestResult.Pass : ETestResult.Fail;
			}
		}

		[Ceement("d12")]
		public string CeementResult { get { return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("x"); } }
		
		public override int ToolError
		{
			get
			{
				// Any nonzero base error becomes DriveIndex * 0x100 + 1, so drive 2 gives 0x201.
				return base.ToolError != 0 ? DriveIndex * 0x100 + 1 : 0;
			}
		}

		public int DriveIndex { get; set; }
	}
}
