namespace com.inspire.rpc.shared
{
	using System;
	
	
/// <remarks>
/// Thrown when a process can't be forked.
//	@exception ErrorList.DCE_CANTFORK
//	extends DceException
/// </remarks>
	[Serializable]
	public class DceCannotForkException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_CANTFORK is always set, even without text.
		/// </summary>
		public DceCannotForkException():this(null)
		{
		}
		
		public DceCannotForkException(System.String message):base(message, ErrorList_Fields.DCE_CANTFORK)
		{
		}
		
	}
}
