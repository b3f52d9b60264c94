/*
 * Exception whose three constructors all set error code DCE_RPCTIMEOUT; the parameterless one
 * passes a null message so the code is still set.
 */
namespace com.inspire.rpc.shared
{
	using System;
	
	[Serializable]
	public class DceRPCTimeOutException:DceException
	{
		public DceRPCTimeOutException():this(null)
		{
		}
		
		public DceRPCTimeOutException(System.String message):base(message, ErrorList_Fields.DCE_RPCTIMEOUT)
		{
		}
		
		public DceRPCTimeOutException(System.String message, System.Exception cause):base(message, ErrorList_Fields.DCE_RPCTIMEOUT, cause)
		{
		}
	}
}
