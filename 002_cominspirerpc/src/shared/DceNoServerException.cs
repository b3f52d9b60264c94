/*
 * Thrown by ServerLookup and SocketConnector when no server can be reached; no error code is set,
 * so getErrNum returns 0.
 */
namespace com.inspire.rpc.shared
{
    using System;
	[Serializable]
	public class DceNoServerException:DceException
	{
		public DceNoServerException()
		{
		}

		public DceNoServerException(System.String message):base(message)
		{
		}

        public DceNoServerException(System.String message, System.Exception cause):base(message, cause)
        {
        }
	}
}
