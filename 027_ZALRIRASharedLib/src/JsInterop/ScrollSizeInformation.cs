/*
 * Stores scroll and client sizes and derives overflow as scroll minus client, e.g. height 900 −
 * 600 gives 300.
 */
namespace ZALRIRA.SharedLib.JsInterop
{
	public class ScrollSizeInformation
	{
		public double ScrollWidth { get; set; }
		public double ScrollHeight { get; set; }
		public double ClientWidth { get; set; }
		public double ClientHeight { get; set; }

		public double VerticalOverflow => ScrollHeight - ClientHeight;

		public double HorizontalOverflow => ScrollWidth - ClientWidth;
	}
}
