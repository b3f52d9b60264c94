/*
 * Opens a Connection for an interface name. A direct host,port setting from the environment is
 * tried first. If that setting is absent, has fewer than two characters before the comma, or fails
 * to connect, the code takes server lists from InterfaceList. It picks one list at random and
 * tries that list's least accessed server. A failed server is removed, an emptied list is dropped
 * from the Interface, and the changed Interface is written back through refreshCache before
 * another list is drawn. When no list is left, DceNoServerException is thrown.
 */
namespace com.inspire.rpc.client
{
	using System;
	public class ServerLookup
	{
		private const int CONNECTION_ATTEMPT = 1;
		
		
		private static System.Random rand = new System.Random();
				
		public static Connection look(System.String intfName)
		{
			return look(intfName, null);
		}
		
		public static Connection look(System.String intfName, Broker broker)
		{
			ServerList lastServerList = null;
			System.String PROC_NAME = "ServerLookup.look";
			
			//1. view DIRECTACCESS is setted
			Env env = EnvList.getEnv();
			// Environment timeouts are in seconds, so 5 becomes 5000 ms.
			int connectionTimeoutMillis = env.getConnectionTimeout() * 1000;
			int socketTimeoutMillis = env.getSocketTimeout() * 1000;
			if (env.getDirectAccess() != null)
			{
				System.String directAccess = env.getDirectAccess();
				int n = directAccess.IndexOf(",");
				// n > 1 needs at least two host characters: "h1,9000" gives host h1 and port 9000,
				// while "h,9000" is skipped. A non-numeric port makes Int32.Parse throw out of
				// look.
				if (n > 1)
				{
					System.String host = directAccess.Substring(0, n);
					int port = System.Int32.Parse(directAccess.Substring(n + 1));
					Server server = new Server(host, host, port, 0);
					try
					{
						Connection conn = createConnection(server, connectionTimeoutMillis, socketTimeoutMillis);
						Gateway.log.warning(PROC_NAME, "=====<" + intfName + ">@<" + server + ">=====");
						return conn;
					}
					catch (com.inspire.rpc.shared.DceException exc)
					{
						Gateway.log.error(PROC_NAME, "Could not connect to server <" + server + "> : " + exc);
					}
				}
			}
			
			// CONNECTION_ATTEMPT is 1, so the lists are fetched only once.
			for (int i = 0; i < CONNECTION_ATTEMPT; i++)
			{
				System.Object tempObject;
				tempObject = InterfaceList.getServerLists(intfName, lastServerList, broker);
				
				// After each failure the inner loop breaks and a list is drawn at random again,
				// possibly the same one; this ends only when the Interface reports no lists.
				while (((Interface) tempObject).getServerListCount() > 0)
				{
					int si = randomInt(((Interface) tempObject).getServerListCount());
					lastServerList = ((Interface) tempObject).getServerList(si);
					while (lastServerList.getServerCount() > 0)
					{
						Server s = lastServerList.getLeastAccessedServer();
						try
						{
							Connection conn = createConnection(s, connectionTimeoutMillis, socketTimeoutMillis);
							Gateway.log.warning(PROC_NAME, "=====<" + intfName + ">@<" + s + ">=====");
							conn.setServer(lastServerList, s);
							return conn;
						}
						catch (com.inspire.rpc.shared.DceException exc)
						{
							// The failed server leaves the list, and a list left empty leaves the
							// Interface, so later draws skip them.
							lastServerList.removeServer(s);
							if (lastServerList.getServerCount() == 0)
							{
								((Interface) tempObject).removeServerListAt(si);
							}
							refreshCache(((Interface) tempObject), broker);
							Gateway.log.error(PROC_NAME, "Could not connect to server <" + s + "> : " + exc);
							break;
						}
					}
				}
			}
			throw new com.inspire.rpc.shared.DceNoServerException("No Server Available.");
		}
		
		/// <summary>
		/// The access count rises only after the socket and Connection exist, so failed attempts do
		/// not count for getLeastAccessedServer. A failure to set the receive timeout becomes
		/// DceException.
		/// </summary>
		private static Connection createConnection(Server server, int connTimeoutMillis, int socTimeoutMillis)
		{
			System.Net.Sockets.TcpClient soc = new SocketConnector().connect(server, connTimeoutMillis);
			try
			{
				soc.ReceiveTimeout = socTimeoutMillis;
			}
			catch (System.Net.Sockets.SocketException)
			{
				throw new com.inspire.rpc.shared.DceException("soc.setSoTimeout failed.");
			}
			Connection c = new Connection(soc);
			server.incrementAccessCount();
			return c;
		}
		
		public static void  refreshCache(Interface intf)
		{
			// Replacements are serialized on the class object; the private overload takes the same
			// lock again, which Monitor allows on one thread.
			lock (typeof(ServerLookup))
			{
				InterfaceList.replaceInterface(intf);
			}
		}
		
		private static void  refreshCache(Interface intf, Broker broker)
		{
			lock (typeof(ServerLookup))
			{
				if (broker == null)
					refreshCache(intf);
				else
					InterfaceList.replaceInterface(intf, broker);
			}
		}
		
		/// <summary>
		/// Returns 0..bound-1; bound must be positive, which the caller's loop condition ensures.
		/// </summary>
		public static int randomInt(int bound)
		{
			return System.Math.Abs(rand.Next() % bound);
		}
	}
}
