namespace com.inspire.rpc.shared
{
	using System;
	
	
/// <remarks>
/// Thrown when the server contacted by the client is unknown.
//	@exception ErrorList.DCE_BADHOST
//	extends DceException
/// </remarks>
	[Serializable]
	public class DceBadHostException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_BADHOST is always set, even without text.
		/// </summary>
		public DceBadHostException():this(null)
		{
		}
		
		public DceBadHostException(System.String message):base(message, ErrorList_Fields.DCE_BADHOST)
		{
		}
		
	}
}
