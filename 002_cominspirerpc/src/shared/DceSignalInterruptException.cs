namespace com.inspire.rpc.shared
{

    using System;
	/// <summary>
	/// Thrown when a system call is interrupted.
	//	@exception ErrorList.DCE_SIGINT
	//		extends DceException
	/// </summary>
    [Serializable]
	public class DceSignalInterruptException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_SIGINT is always set, even without text.
		/// </summary>
		public DceSignalInterruptException():this(null)
		{
		}
		
		public DceSignalInterruptException(System.String message):base(message, ErrorList_Fields.DCE_SIGINT)
		{
		}
	}
}
