/*
 * Exception carrying only a message and an optional cause; no error code is set, so getErrNum
 * returns 0.
 */
namespace com.inspire.rpc.shared
{
	using System;
	
	[Serializable]
	public class DceConnectionResetByPeerException:DceException
	{
		public DceConnectionResetByPeerException()
		{
		}
		
		public DceConnectionResetByPeerException(System.String message):base(message)
		{
		}
		
		public DceConnectionResetByPeerException(System.String message, System.Exception cause):base(message, cause)
		{
		}
	}
}
