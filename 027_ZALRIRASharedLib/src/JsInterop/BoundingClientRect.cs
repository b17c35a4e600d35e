/*
 * A plain holder for an element's position and size, kept as decimal values for X, Y, Width,
 * Height and the four edges.
 */
namespace ZALRIRA.SharedLib.JsInterop
{
	public class BoundingClientRect
	{
		public decimal X { get; set; }

		public decimal Y { get; set; }

		public decimal Width { get; set; }

		public decimal Height { get; set; }

		public decimal Top { get; set; }

		public decimal Right { get; set; }

		public decimal Bottom { get; set; }

		public decimal Left { get; set; }
	}
}
