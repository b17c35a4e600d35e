/*
 * Picks a preferred window size and base font size for a WinForms screen from a fixed table keyed
 * by minimum screen width.
 */
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using WinFormsScreen = System.Windows.Forms.Screen;

namespace ToolFrameworkPackage;

/// <summary>
/// Interactions for matching the larger display. 
/// </summary>
internal static class PreferredSizing
{
	private const int _titleBarHeight = 30;
	private static readonly IReadOnlyList<PreferredSizingItem> _preferredSizing = new List<PreferredSizingItem>
	{
		new(0, new(770, 568), "10px"),
		new(1200, new(922, 621), "12px"),
		new(1440, new(1155, 730), "14px")
	};

	internal static PreferredSizingItem ForScreen(WinFormsScreen screen)
	{
		// Example: a screen 1366 wide is checked against 1440, 1200 and then 0, and 1200 matches
		// first, giving 922x621 and "12px".
		return _preferredSizing.OrderByDescending(x => x.MinimumWidth).FirstOrDefault(x => x.MinimumWidth <= screen.Bounds.Width);
	}
}

internal record struct PreferredSizingItem(int MinimumWidth, Size PreferredDimensions, string BaseFontSize)
	: IComparable
{
	/// <summary>
	/// Orders by MinimumWidth alone; null sorts first and other types throw.
	/// </summary>
	public readonly int CompareTo(object? obj) => obj switch
	{
		PreferredSizingItem other => MinimumWidth.CompareTo(other.MinimumWidth),
		null => 1,
		_ => throw new ArgumentException($"Invalid argument provided. It must be a {typeof(PreferredSizingItem)}.", nameof(obj))
	};
}
