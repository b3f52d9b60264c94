/*
 * Base exception for the RPC layer: carries an optional numeric error code, which is 0 unless a
 * constructor sets it, and optionally a cause. It implements ErrorList, whose constants the
 * subclasses pass in as codes.
 */
namespace com.inspire.rpc.shared
{
	using System;

	[Serializable]
	public class DceException : System.Exception, ErrorList
	{
		public DceException()
		{
		}

		public DceException(System.String message):base(message)
		{
		}
		
		public DceException(System.String message, int dce_errnum):base(message)
		{
			this.dce_errnum = dce_errnum;
		}
		
		public DceException(System.String message, int dce_errnum, System.Exception cause):base(message, cause)
		{
			this.dce_errnum = dce_errnum;
		}
		
        public virtual int getErrNum()
        {
            return dce_errnum;
        }

		/// <summary>
		/// The cause goes to rootCause, not to the base constructor, so InnerException stays null
		/// here.
		/// </summary>
		public DceException(System.String message, System.Exception rootCause):base(message)
		{
			this.rootCause = rootCause;
		}
		
		private int dce_errnum;
		private System.Exception rootCause;
	}
}
