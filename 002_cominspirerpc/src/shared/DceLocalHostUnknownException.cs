namespace com.inspire.rpc.shared
{
	using System;
	/// <remarks>
/// Thrown when localhost unknown.
//	@exception ErrorList.DCE_LOCALHOSTUNKN
//	extends DceException
/// </remarks>

	[Serializable]
	public class DceLocalHostUnknownException:DceException
	{
		/// <summary>
		/// Chains with a null message so DCE_LOCALHOSTUNKN is always set, even without text.
		/// </summary>
		public DceLocalHostUnknownException():this(null)
		{
		}
		
		public DceLocalHostUnknownException(System.String message):base(message, ErrorList_Fields.DCE_LOCALHOSTUNKN)
		{
		}
		
	}
}
