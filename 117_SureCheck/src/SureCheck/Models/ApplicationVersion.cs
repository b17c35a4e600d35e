/*
 * Plain version record holding numeric version parts, sprint counters and the compile time, with
 * no logic.
 */
using System;

namespace SureCheck.Models
{
  public class ApplicationVersion
  {
    public DateTime CompileTime { get; set; }
    public int DaysSinceStartOfSprint { get; set; }
    public int Major { get; set; }
    public int Minor { get; set; }
    public int PatchLevel { get; set; }
    public int Revision { get; set; }
    public int Sprint { get; set; }
  }
}
