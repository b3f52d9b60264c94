namespace com.inspire.rpc.shared
{
	using System;
	
/// <remarks>
/// Thrown when an asynchronous request is still in progress.
/// </remarks>
	
	[Serializable]
	public class DceAsyncInProgressException:DceException
	{
		/// <summary>
		/// The message is the function name plus " is in progress", such as "open is in progress".
		/// </summary>
		public DceAsyncInProgressException(System.String funcName):base(funcName + " is in progress", ErrorList_Fields.DCE_ASYNCINPROGRESS)
		{
		}
	}
}
