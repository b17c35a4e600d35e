/*
 * Plain version record holding a compile time and integer parts; each property is settable and
 * defaults to zero or DateTime.MinValue.
 */
using System;

namespace SureCheckApi.Models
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
