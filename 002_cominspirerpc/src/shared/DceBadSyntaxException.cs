namespace com.inspire.rpc.shared
{

    using System;
	
	/// <remarks>
	/// Thrown when a bad argument type is passed.
	//	@exception  ErrorList.DCE_BADSYNTAX
	//		extends DceException
	/// </remarks>
	[Serializable]
	public class DceBadSyntaxException:DceException
	{
		/// <summary>
		/// Neither constructor sets an error number, so getErrNum returns 0.
		/// </summary>
		public DceBadSyntaxException()
		{
		}
		
		public DceBadSyntaxException(System.String msg):base(msg)
		{
		}
	}
}
