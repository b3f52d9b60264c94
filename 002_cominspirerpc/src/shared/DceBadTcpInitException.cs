namespace com.inspire.rpc.shared
{
	using System;
	
	
/// <remarks>
/// Thrown when the TCP socket initialization failed.
//	@exception ErrorList.DCE_BADTCPINIT
//	extends DceException
/// </remarks>
	[Serializable]
	public class DceBadTcpInitException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_BADTCPINIT is always set, even without text.
		/// </summary>
		public DceBadTcpInitException():this(null)
		{
		}
		
		public DceBadTcpInitException(System.String message):base(message, ErrorList_Fields.DCE_BADTCPINIT)
		{
		}
	}
}
