namespace com.inspire.rpc.shared
{
	using System;
	
	
/// <remarks>
/// Thrown when connection to the server is lost.
//	@exception ErrorList.DCE_LOSTSERVER
//	extends DceException
/// </remarks>
	[Serializable]
	public class DceLostServerException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_LOSTSERVER is always set, even without text.
		/// </summary>
		public DceLostServerException():this(null)
		{
		}
		
		public DceLostServerException(System.String message):base(message, ErrorList_Fields.DCE_LOSTSERVER)
		{
		}
		
	}
}
