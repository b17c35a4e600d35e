/*
 * Wraps a HistoryRecord and exposes its fields as test result properties, mapping its State to
 * TestResultStatus. Most properties read straight through to HistoryRecord, so assigning a new
 * record changes all of them. EndTest writes the stop time, result, error code and pass or failure
 * ID. Implicit conversions turn a HistoryRecord or DisplayedHistoryRecord into a new wrapper.
 */
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Helpers;
using System.Text.Json.Serialization;

using ToolFrameworkPackage;
namespace ZALRIRA.SharedLib.Models.ComputerTestModels
{
	using State = ToolFrameworkPackage.State;

	public class TestResultItem
	{
		const string _linkTemplate = "https://support.vendor.example/us-en/eas/failureid?failureId={0}&productNo={1}&origin={2}&OSversion={3}&OSbuild={4}&DiagVersion={5}";
		/// <summary>
		/// Left out of JSON. The placeholders are filled with PassFailId, ProductId and fixed
		/// constant strings.
		/// </summary>
		[JsonIgnore]
		public string SupportLink => string.Format(_linkTemplate, PassFailId, ProductId, ConstantStrings._OriginDesktopZALRIRADiag, ConstantStrings._BlankOSVersion, ConstantStrings._BlankOSBuild, ConstantStrings._BlankDiagVersion);

		public TestCategory TestCategory { get; init; }
		public string TestType => HistoryRecord.ToolName;
		public string TestNameInvariant => HistoryRecord.ToolNameInvariant;
		public string TestVersion { get; init; }
		public Guid TestId => HistoryRecord.Id;
		public TestResultStatus ResultStatus
		{
			get
			{
				// Order matters: cancel states first, then Warning, then pass. Every other state
				// maps to Failed.
				if (HistoryRecord.Result.IsCancelState())
				{
					return TestResultStatus.Canceled;
				}
				if (HistoryRecord.Result == State.Warning)
				{
					return TestResultStatus.Warning;
				}
				return HistoryRecord.Result.IsPassState() ? TestResultStatus.Passed : TestResultStatus.Failed;
			}
		}
		public DateTime StartTime => HistoryRecord.StartTime;

		public DateTime StartTimeInSysCalendar => DateTimeHelpers.FromGregoriaCalendarDate(HistoryRecord.StartTime, Thread.CurrentThread.CurrentCulture.Calendar);

		public TimeSpan? Duration => HistoryRecord.ElapsedTime;

		/// <summary>
		/// 1 day 2 h 3 min 4 s 50 ms gives "01:02:03:04.50". Milliseconds are not padded, so 5 ms
		/// shows ".5".
		/// </summary>
		public string DurationDisplay => Duration!=null
			? $"{Duration.Value.Days:D2}:{Duration.Value.Hours:D2}:{Duration.Value.Minutes:D2}:{Duration.Value.Seconds:D2}.{Duration.Value.Milliseconds}"
			: string.Empty;

		public string ErrorCode => HistoryRecord.ErrorCode;
		public int ResultCode => HistoryRecord.ResultCode;
		/// <summary>
		/// Picks PassID for pass states and FailureId otherwise.
		/// </summary>
		public string PassFailId => HistoryRecord.Result.IsPassState() ? HistoryRecord.PassID : HistoryRecord.FailureId;
		public string PassId => HistoryRecord.PassID;
		public string FailId => HistoryRecord.FailureId;
		public string ProductId { get; init; }
		public bool Selected { get; set; }
		public TroubleshootingStep TroubleshootingStep { get; set; }
		public PostFailureProcessCodes PostFailureProcessCode
		{
			get
			{
				// With no record, the getter reports NotLaunched and the setter does nothing.
				if (HistoryRecord == null)
				{
					return PostFailureProcessCodes.NotLaunched;
				}
				// Reading this writes 0 into the record when no code was stored.
				HistoryRecord.PostFailureProcessCode ??= 0u;
				return (PostFailureProcessCodes)HistoryRecord.PostFailureProcessCode.Value;
			}
			set
			{
				if (HistoryRecord == null)
				{
					return;
				}
				HistoryRecord.PostFailureProcessCode = (uint)value;
				// Keeps the text in step with the code as the enum member name.
				HistoryRecord.PostFailureProcessText = value.ToString();
			}
		}
		public void EndTest(State resultStatus, string errorCode, string passFailId)
		{
			// Does nothing once Duration, the record's ElapsedTime, is set, so the stored result
			// stays as it is.
			if(Duration != null)
				return;
			HistoryRecord.StopTime = DateTime.UtcNow;
			HistoryRecord.Result = resultStatus;
			HistoryRecord.ErrorCode = errorCode;
			// A null ID is stored as empty, and only the field matching the pass state is written.
			if (resultStatus.IsPassState())
				HistoryRecord.PassID = passFailId ?? string.Empty;
			else
				HistoryRecord.FailureId = passFailId ?? string.Empty;
		}
		public HistoryRecord HistoryRecord { get; set; } = new HistoryRecord();
		public Guid RunId { get; set; } = Guid.NewGuid();

		/// <summary>
		/// Each conversion makes a new wrapper with a fresh RunId.
		/// </summary>
		public static implicit operator TestResultItem(HistoryRecord historyRecord) => new() { HistoryRecord=historyRecord};
		public static implicit operator TestResultItem(DisplayedHistoryRecord historyRecord) => new() { HistoryRecord = historyRecord };
	}
}
