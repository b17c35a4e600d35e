/*
 * Mutable holder pairing a Guid and a name with a string-to-string dictionary field, which stays
 * null until a caller assigns it.
 */
using System;
using System.Collections.Generic;

namespace WelroLia
{
	public class TestToRun
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
		public Dictionary<string, string> dictionary;
	}
}
