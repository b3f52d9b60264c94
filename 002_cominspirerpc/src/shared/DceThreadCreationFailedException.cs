/*
 * Exception whose message constructor sets DCE_THREADCREATIONFAILED; the parameterless one leaves
 * the code at 0.
 */
namespace com.inspire.rpc.shared
{
	using System;
	
	[Serializable]
	public class DceThreadCreationFailedException:DceException
	{
		public DceThreadCreationFailedException()
		{
		}
		
		public DceThreadCreationFailedException(System.String message):base(message, ErrorList_Fields.DCE_THREADCREATIONFAILED)
		{
		}
	}
}
