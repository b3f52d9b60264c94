namespace com.inspire.rpc.shared
{
	using System;
	
	
/// <remarks>
/// Thrown when server IPC socket can't be closed.
//	@exception ErrorList.DCE_IPCCANTCLOSE
//	extends DceException
/// </remarks>
	[Serializable]
	public class DceIpcCantCloseException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_IPCCANTCLOSE is always set, even without text.
		/// </summary>
		public DceIpcCantCloseException():this(null)
		{
		}
		
		public DceIpcCantCloseException(System.String message):base(message, ErrorList_Fields.DCE_IPCCANTCLOSE)
		{
		}
	}
}
