namespace com.inspire.rpc.shared
{
	using System;
	
	
/// <remarks>
/// Thrown when the IPC socket initialization failed.
//	@exception ErrorList.DCE_IPCINITBAD
//	extends DceException
/// </remarks>
	[Serializable]
	public class DceBadIpcInitException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_IPCINITBAD is always set, even without text.
		/// </summary>
		public DceBadIpcInitException():this(null)
		{
		}
		
		public DceBadIpcInitException(System.String message):base(message, ErrorList_Fields.DCE_IPCINITBAD)
		{
		}
	}
}
