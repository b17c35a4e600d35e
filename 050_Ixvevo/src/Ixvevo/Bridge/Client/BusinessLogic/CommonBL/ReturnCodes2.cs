namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL
{
	/// <summary>
	/// Return Code Constant. Range 2000000-2099999 is assigned to CDXBLCmn
	/// </summary>
	public static class ReturnCodes2
	{
		#region Private Fields
		/// <summary>
		/// This is the start of the range 2000000–2099999 assigned to this component.
		/// </summary>
		private static int bLCode = 2000000;
		#endregion

		#region Public Properties

		/// <summary>
		/// Constants for CDXBLCmn
		/// </summary>
		public static int Code
		{
			get { return bLCode; }
		}

		#endregion
	}
}
