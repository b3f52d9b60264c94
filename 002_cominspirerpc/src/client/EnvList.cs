/*
 * Keeps one shared Env for the process, creating a default-filled one on first read.
 */
namespace com.inspire.rpc.client
{
	public class EnvList
	{
		private static Env env;
		
		public EnvList()
		{
		}

		public static Env getEnv()
		{
			if (env == null)
			{
				env = new Env();
			}
			return env;
		}
		
		public static void  setEnv(Env env)
		{
			EnvList.env = env;
		}
	}
}
