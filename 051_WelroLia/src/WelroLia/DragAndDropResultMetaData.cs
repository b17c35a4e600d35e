/*
 * Turns raw JSON from a drag-and-drop run into a test outcome. GuiDataReceived deserializes
 * RawData again on each access and falls back to an empty, failing record. IsCancelled,
 * ForceCancelToPass and ToolError all depend on RawData. Result combines them, and the Ceement
 * properties add it to the tool code.
 */
using System;
using System.Linq;
using App.Resources;
using Newtonsoft.Json;
using ToolFrameworkPackage;

namespace WelroLia;

public class DragAndDropResultMetaData : ResultMetaData
{
	public enum ToolName
	{
		MouseDragAndDrop = 3584,
		TouchDragAndDrop = 3840
	}
	/// <summary>
	/// Fixed to the mouse variant, so the touch property always returns early.
	/// </summary>
	private ToolName TestName => ToolName.MouseDragAndDrop;

	protected virtual ETestResult Result
	{
		get
		{
			if (IsCancelled)
			{
				return ETestResult.Cancelled;
			}
			if (ToolError != 0)
			{
				return ETestResult.Failed;
			}
			return ETestResult.Passed;
		}
	}

	[Ceement("d29")]
	public string TouchDragAndDropCeementResult
	{
		get
		{
			if (TestName != ToolName.TouchDragAndDrop)
			{
				return StringTable.GetString0();
			}
			return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString(StringTable.GetString1());
		}
	}

	[Ceement("d30")]
	public string MouseDragAndDropCeementResult
	{
		get
		{
			if (TestName != ToolName.MouseDragAndDrop)
			{
				return StringTable.GetString0();
			}
			// Example: a Result whose integer value is 2 gives 3586 before formatting.
			return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString(StringTable.GetString1());
		}
	}

	public string RawData { get; set; }

	private DragAndDropEventArgs GuiDataReceived
	{
		get
		{
			DragAndDropEventArgs result = new DragAndDropEventArgs
			{
				Result = false
			};
			if (string.IsNullOrEmpty(RawData))
			{
				return result;
			}
			try
			{
				return JsonConvert.DeserializeObject<DragAndDropEventArgs>(RawData);
			}
			catch
			{
				// Invalid JSON lands here and yields the default record, whose Result is false.
				return result;
			}
		}
	}

	public override string ToString()
	{
		string resultText = GuiDataReceived.Result ? StringTable.GetString3() : StringTable.GetString2();
		string actual = JsonConvert.SerializeObject(GuiDataReceived.Actual);
		string expected = JsonConvert.SerializeObject(GuiDataReceived.Expected);
		return $"{StringTable.GetString4()}{resultText}{StringTable.GetString5()}{actual}{StringTable.GetString6()}{expected}";
	}

	public override bool IsCancelled
	{
		get
		{
			if (!string.IsNullOrEmpty(RawData))
			{
				return false;
			}
			return true;
		}
		set
		{
		}
	}

	public override bool ForceCancelToPass
	{
		get
		{
			return !string.IsNullOrEmpty(RawData);
		}
		set
		{
			base.ForceCancelToPass = value;
		}
	}

	public override int ToolError
	{
		get
		{
			// No data, or a missing list, counts as no error; IsCancelled covers the empty case
			// instead.
			if (string.IsNullOrEmpty(RawData) || GuiDataReceived.Expected == null || GuiDataReceived.Actual == null)
			{
				return 0;
			}
			// Order and length both matter, so any position whose name or completion differs
			// produces error 1.
			if (!GuiDataReceived.Actual.SequenceEqual(GuiDataReceived.Expected, new DragNDropTestComparer()))
			{
				return 1;
			}
			return 0;
		}
	}
}
