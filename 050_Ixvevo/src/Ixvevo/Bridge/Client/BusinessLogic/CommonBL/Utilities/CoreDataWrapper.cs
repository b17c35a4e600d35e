using IXVEVO.Vision.Models.CDX;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
	/// <summary>
	/// Wrapper struct to wrap CoreData to create TaskState
	/// </summary>
	public struct CoreDataWrapper
	{
		/// <summary>
		/// Core data
		/// </summary>
		public CoreData CoreData;

		/// <summary>
		/// Parameterized constructor with core data parameter
		/// </summary>
		/// <param name="core">Core data</param>
		public CoreDataWrapper(CoreData core) 
		{
			// The struct keeps the reference it is given; it does not copy it.
			CoreData = core;
		}
	}
}
