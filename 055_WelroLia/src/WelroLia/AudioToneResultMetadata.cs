/*
 * Turns the UI's reply to an audio playback check into a result: no reply means cancelled, a reply
 * equal to ja.jc.a() means the user did not hear the sound, and any other reply passes.
 */
using System;
using ToolFrameworkPackage;

namespace WelroLia
{
	public class AudioToneResultMetadata : ResultMetaData
	{
		public enum ErrorCode
		{
			NoErrorFound = 0,
			UserDidNotHearSound = 1
		}

		public enum ToolName
		{
			AudioPlayback = 12 << 8
		}

		protected virtual ETestResult Result
		{
			get
			{
				if (IsCancelled)
					return ETestResult.Cancelled;

				return ToolError is (int) ErrorCode.NoErrorFound ? ETestResult.Passed : ETestResult.Failed;
			}
		}

		[Ceement("d27")]
		protected string CeementResult => (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString(ja.jc.A());

		public ToolName TestName { get; set; } = ToolName.AudioPlayback;
		public string UiDataReceived { get; set; }

		public override bool IsCancelled
		{
			get => string.IsNullOrEmpty(UiDataReceived);
			// Only the base value is set; the getter ignores it and reads UiDataReceived alone.
			set => base.IsCancelled = value;
		}

		public override bool ForceCancelToPass 
		{
			get => !string.IsNullOrEmpty(UiDataReceived);
			// Assignments are ignored, so the value always follows UiDataReceived.
			set { }
		}

		public override int ToolError =>
			string.IsNullOrEmpty(UiDataReceived) ? (int) ErrorCode.NoErrorFound :
			UiDataReceived.Equals(ja.jc.a()) ? (int) ErrorCode.UserDidNotHearSound : (int) ErrorCode.NoErrorFound;

		public string EndPointTrace { get; set; }
		public override string ToString() => EndPointTrace;
	}
}
