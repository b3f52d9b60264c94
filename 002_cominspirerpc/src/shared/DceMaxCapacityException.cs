/*
 * Exception whose constructors both set error code DCE_MAXCAPACITY, with a null message when none
 * is given.
 */
namespace com.inspire.rpc.shared
{
	using System;
	
	[Serializable]
	public class DceMaxCapacityException:DceException
	{
		public DceMaxCapacityException():this(null)
		{
		}
		
		public DceMaxCapacityException(System.String message):base(message, ErrorList_Fields.DCE_MAXCAPACITY)
		{
		}
	}
}
