namespace com.inspire.rpc.shared
{
	using System;
	
	
/// <remarks>
/// Thrown when the IP of the server can't be found.
//	@exception ErrorList.DCE_BADSERVHOST
//	extends DceException
/// </remarks>
	[Serializable]
	public class DceBadServerHostException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_BADSERVHOST is always set, even without text.
		/// </summary>
		public DceBadServerHostException():this(null)
		{
		}
		
		public DceBadServerHostException(System.String message):base(message, ErrorList_Fields.DCE_BADSERVHOST)
		{
		}
		
	}
}
