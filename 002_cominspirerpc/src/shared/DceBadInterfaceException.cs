namespace com.inspire.rpc.shared
{
	using System;
	
/// <remarks>
/// This class can be thrown when there's no such interface.
/// ErrorList.DCE_BADINTERFACE
/// </remarks>
    [Serializable]
	public class DceBadInterfaceException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_BADINTERFACE is always set, even without text.
		/// </summary>
		public DceBadInterfaceException():this(null)
		{
		}
		
		public DceBadInterfaceException(System.String message):base(message, ErrorList_Fields.DCE_BADINTERFACE)
		{
		}
	}
}
