namespace com.inspire.rpc.shared
{
	using System;
	
	
/// <remarks>
/// Thrown when the server port is unavailable.
//	@exception ErrorList.DCE_BADPORT
//	extends DceException
/// </remarks>
	[Serializable]
	public class DceBadPortException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_BADPORT is always set, even without text.
		/// </summary>
		public DceBadPortException():this(null)
		{
		}
		
		public DceBadPortException(System.String message):base(message, ErrorList_Fields.DCE_BADPORT)
		{
		}
		
	}
}
