/*
 * A plain holder for one measurement, given as a double in each of nine length units, from cm
 * through point.
 */
namespace ZALRIRA.SharedLib.JsInterop
{
	public class ElementUnits
	{
		public double cm { get; set; }
		public double em { get; set; }
		public double ex { get; set; }
		public double inch { get; set; }
		public double mm { get; set; }
		public double percent { get; set; }
		public double pica { get; set; }
		public double pixel { get; set; }
		public double point { get; set; }
	}
}
