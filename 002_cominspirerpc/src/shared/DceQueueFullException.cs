/*
 * Exception with an optional message and no error code, so getErrNum returns 0.
 */
namespace com.inspire.rpc.shared
{
	using System;
	
	[Serializable]
	public class DceQueueFullException:DceException
	{
		public DceQueueFullException()
		{
		}

		public DceQueueFullException(String message):base(message)
		{
		}
	}
}
