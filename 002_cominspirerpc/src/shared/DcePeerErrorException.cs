namespace com.inspire.rpc.shared
{
	using System;
	
	
/// <remarks>
/// Thrown when there's an unexpected error from the server.
//	@exception ErrorList.DCE_PEERERROR
//	extends DceException
/// </remarks>
	[Serializable]
	public class DcePeerErrorException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_PEERERROR is always set, even without text.
		/// </summary>
		public DcePeerErrorException():this(null)
		{
		}
		
		public DcePeerErrorException(System.String message):base(message, ErrorList_Fields.DCE_PEERERROR)
		{
		}
		
	}
}
