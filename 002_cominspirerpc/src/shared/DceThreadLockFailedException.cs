/*
 * Exception whose message constructor sets DCE_THREADLOCKFAILED; the parameterless one leaves the
 * code at 0.
 */
namespace com.inspire.rpc.shared
{
	using System;
	
	[Serializable]
	public class DceThreadLockFailedException:DceException
	{
		public DceThreadLockFailedException()
		{
		}
		
		public DceThreadLockFailedException(System.String message):base(message, ErrorList_Fields.DCE_THREADLOCKFAILED)
		{
		}
	}
}
