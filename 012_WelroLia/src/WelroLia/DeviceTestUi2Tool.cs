/*
 * Internal event arguments that carry a single description string.
 */
namespace WelroLia;

internal class DeviceTestUi2Tool : EventArgs
{
	/// <summary>
	/// This is null until assigned, because null! only silences the nullable warning.
	/// </summary>
	public string Description { get; set; } = null!;
}
