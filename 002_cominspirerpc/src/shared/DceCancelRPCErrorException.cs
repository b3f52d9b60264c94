/*
 * Exception with no message and no error code, so getErrNum returns 0.
 */
namespace com.inspire.rpc.shared
{
	using System;
	
	[Serializable]
	public class DceCancelRPCErrorException:DceException
	{
		public DceCancelRPCErrorException()
		{
		}
	}
}
