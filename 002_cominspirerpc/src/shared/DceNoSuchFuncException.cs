/*
 * Exception whose constructors both set error code DCE_NOSUCHFUNC, with a null message when none
 * is given.
 */
namespace com.inspire.rpc.shared
{
	using System;
	
	[Serializable]
	public class DceNoSuchFuncException:DceException
	{
		public DceNoSuchFuncException():this(null)
		{
		}
		
		public DceNoSuchFuncException(System.String message):base(message, ErrorList_Fields.DCE_NOSUCHFUNC)
		{
		}
		
	}
}
