/*
 * Exception whose constructors both set error code DCE_NOINTERFACE, with a null message when none
 * is given.
 */
namespace com.inspire.rpc.shared
{
	using System;
	
	[Serializable]
	public class DceNoInterfaceException:DceException
	{
		public DceNoInterfaceException():this(null)
		{
		}
		
		public DceNoInterfaceException(System.String message):base(message, ErrorList_Fields.DCE_NOINTERFACE)
		{
		}
		
	}
}
