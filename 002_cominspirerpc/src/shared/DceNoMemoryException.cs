namespace com.inspire.rpc.shared
{
	using System;
	
	
/// <remarks>
/// Thrown when no memory available.
//	@exception ErrorList.DCE_NOMEMORY
//	extends DceException
/// </remarks>
	[Serializable]
	public class DceNoMemoryException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_NOMEMORY is always set, even without text.
		/// </summary>
		public DceNoMemoryException():this(null)
		{
		}
		
		public DceNoMemoryException(System.String message):base(message, ErrorList_Fields.DCE_NOMEMORY)
		{
		}
		
	}
}
