namespace com.inspire.rpc.shared
{
	using System;
	
	
/// <remarks>
/// Thrown when the server is unavailable.
//	@exception ErrorList.DCE_UNAVAILABLE
//	extends DceException
/// </remarks>
	[Serializable]
	public class DceUnavailableException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_UNAVAILABLE is always set, even without text.
		/// </summary>
		public DceUnavailableException():this(null)
		{
		}
		
		public DceUnavailableException(System.String message):base(message, ErrorList_Fields.DCE_UNAVAILABLE)
		{
		}
		
	}
}
