namespace com.inspire.rpc.shared
{
	using System;
	
/// <remarks>
/// Thrown when an asynchronous request isn't found.
/// </remarks>
	
	[Serializable]
	public class DceAsyncRPCNotFoundException:DceException
	{
		/// <summary>
		/// Carries no message and error number 0; only the type identifies it.
		/// </summary>
		public DceAsyncRPCNotFoundException()
		{
		}
	}
}
