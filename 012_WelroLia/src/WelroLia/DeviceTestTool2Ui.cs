namespace WelroLia;

/// <summary>
/// Event Arguments container for when the report to the UI needs to sent. 
/// </summary>
public class DeviceTestTool2Ui : EventArgs
{
	/// <summary>
	/// Description of custom user message during DLL test execution
	/// </summary>
	/// <value>
	/// Description of custom user message during DLL test execution
	/// </value>
	public string Description { get; set; } = null!;

	/// <summary>
	/// From the perspective of the specific use case, this is the full device tree filtered down to the pertinent devices
	/// </summary>
	/// <value>
	/// The filtered devices found using WMI and the VID
	/// </value>
	public IList<DeviceEventPort> Ports { get; set; } = null!;
	/// <summary>
	/// Raw device tree text; ToString prints it after all the port lines.
	/// </summary>
	public string DeviceTree { get; set; } = null!;


	public override string ToString()
	{
		var sbuilder = new System.Text.StringBuilder();
		// Ports starts as null, so it must be assigned before ToString runs or the loop throws.
		foreach (var port in Ports) 
			sbuilder.AppendLine(port.ToString());
		sbuilder.AppendLine("DeviceTree = " + DeviceTree);
		return sbuilder.ToString();
	}
}
