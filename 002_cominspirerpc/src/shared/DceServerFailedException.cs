namespace com.inspire.rpc.shared
{
	using System;
	
	
/// <remarks>
/// Thrown when the remote server has failed.
//	@exception ErrorList.DCE_SERVERFAILED
//	extends DceException
/// </remarks>
	[Serializable]
	public class DceServerFailedException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_SERVERFAILED is always set, even without text.
		/// </summary>
		public DceServerFailedException():this(null)
		{
		}
		
		public DceServerFailedException(System.String message):base(message, ErrorList_Fields.DCE_SERVERFAILED)
		{
		}
		
	}
}
