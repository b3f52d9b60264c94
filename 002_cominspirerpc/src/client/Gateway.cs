/*
 * Shares the client log and the current encoding name, which starts as the system default's web
 * name.
 */
using System;
using System.Text;

namespace com.inspire.rpc.client
{
	
	
	public class Gateway
	{
		public static Log log;
		public static Environment env;
		public static System.String encoding;
		
		static Gateway()
		{
			encoding = System.Text.Encoding.Default.WebName;
			log = Log.getInstance();
		}

		private Gateway()
		{
		}
	}
}
