/*
 * Exception with an optional message and cause; no error code is set, so getErrNum returns 0.
 */
namespace com.inspire.rpc.shared
{
	using System;
	
	[Serializable]
	public class DceNoBrokerException:DceException
	{
		public DceNoBrokerException()
		{
		}

		public DceNoBrokerException(System.String message):base(message)
		{
		}
		
		public DceNoBrokerException(System.String message, System.Exception cause):base(message, cause)
		{
		}
	}
}
