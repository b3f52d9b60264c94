namespace com.inspire.rpc.shared
{
	using System;
	
	
/// <remarks>
/// Thrown when a file can't be opened.
//	@exception ErrorList.DCE_FSERROR
//	extends DceException
/// </remarks>
	[Serializable]
	public class DceFileSystemException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_FSERROR is always set, even without text.
		/// </summary>
		public DceFileSystemException():this(null)
		{
		}
		
		public DceFileSystemException(System.String message):base(message, ErrorList_Fields.DCE_FSERROR)
		{
		}
		
	}
}
