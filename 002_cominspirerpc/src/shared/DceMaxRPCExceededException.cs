/*
 * Exception with an optional message and no error code, so getErrNum returns 0.
 */
namespace com.inspire.rpc.shared
{
	using System;
	
	[Serializable]
	public class DceMaxRPCExceededException:DceException
	{
		public DceMaxRPCExceededException()
		{
		}
		
		public DceMaxRPCExceededException(System.String message):base(message)
		{
		}
	}
}
