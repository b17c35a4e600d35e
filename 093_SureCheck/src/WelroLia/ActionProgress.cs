/*
 * Plain mutable holder for progress values; nothing keeps the two percentage fields within any
 * range.
 */
using System;

namespace WelroLia
{
	public class ActionProgress
	{
		public int ActionIdIndex;
		public Guid Id;
		public int ActionPercent;
		public int PercentComplete;
	}
}
