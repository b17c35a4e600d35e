/*
 * BIOS info fake: Date reads the clock on each access, and ToString returns empty.
 */
using System;
using Interfaces;

namespace Fakes
{
	public class BiosInformation : IBiosInformation
	{
		public string Date => DateTime.Now.ToString();

		public string Ver => "1.1";

		public override string ToString()
		{
			return "";
		}
}
}
