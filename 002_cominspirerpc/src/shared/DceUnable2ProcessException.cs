namespace com.inspire.rpc.shared
{
    using System;
	
	
/// <remarks>
/// Thrown when incoming messages could not be processed.
//	@exception ErrorList.DCE_UNABLE2PROCESS
//	extends DceException
/// </remarks>
	[Serializable]
	public class DceUnable2ProcessException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_UNABLE2PROCESS is always set, even when no text is
		/// given.
		/// </summary>
		public DceUnable2ProcessException():this(null)
		{
		}
		
		public DceUnable2ProcessException(System.String message):base(message, ErrorList_Fields.DCE_UNABLE2PROCESS)
		{
		}
		
	}
}
