namespace com.inspire.rpc.client
{
	using System;
	using com.inspire.rpc.shared;

	/// <summary>
	/// The server lists of each interface, as the brokers give them. A list is asked for again
	/// once Interface.isValid() says it has expired (DCE_CLTIMEOUT), when one of its lists holds
	/// no server any more (removeBadServer), or when the caller's last list failed.
	/// </summary>
	public class InterfaceList
	{
		private const string BROKER_INTERFACE = "OECbroker";
		private const string GET_SERVERLIST = "dce_get_serverlist";

		private static System.Collections.Hashtable cache = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());

		private InterfaceList()
		{
		}

		private static string keyOf(string intfName, Broker broker)
		{
			return broker == null ? intfName : intfName + "@" + broker;
		}

		/// <summary>
		/// Asks the broker (or each broker of the Env when none is given) for the servers of the
		/// interface; DceNoBrokerException when no broker answers.
		/// </summary>
		public static Interface getServerLists(string intfName, ServerList lastServerList, Broker broker)
		{
			string key = keyOf(intfName, broker);
			Interface intf = (Interface) cache[key];
			if (intf != null && lastServerList == null && intf.getServerListCount() > 0 && intf.isValid() && holdsServers(intf))
				return intf;

			Env env = EnvList.getEnv();
			Broker[] brokers = broker != null ? new Broker[]{broker} : env.getBrokers();
			System.Collections.ArrayList lists = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			bool answered = false;
			for (int i = 0; brokers != null && i < brokers.Length; i++)
			{
				try
				{
					Connection conn = createConnection(brokers[i], env.getConnectionTimeout() * 1000, env.getSocketTimeout() * 1000);
					try
					{
						conn.pushField("interface", intfName + '\0');
						DceTable table = conn.submit(BROKER_INTERFACE, GET_SERVERLIST);
						RpcConnection.checkError(table);
						answered = true;
						ServerList list = new ServerList(table.pop("newer_serverlist").Trim(), brokers[i]);
						if (list.getServerCount() > 0)
							lists.Add(list);
					}
					finally
					{
						conn.close();
					}
				}
				catch (System.Exception e)
				{
					Gateway.log.error("InterfaceList.getServerLists", "Broker <" + brokers[i] + "> gave no server list for <" + intfName + "> : " + e.Message);
				}
			}
			if (!answered)
				throw new DceNoBrokerException("No broker answered for <" + intfName + ">.");

			intf = new Interface(intfName, lists);
			cache[key] = intf;
			return intf;
		}

		private static bool holdsServers(Interface intf)
		{
			for (int i = 0; i < intf.getServerListCount(); i++)
				if (intf.getServerList(i).getServerCount() == 0)
					return false;
			return true;
		}

		public static void replaceInterface(Interface intf)
		{
			cache[intf.getName()] = intf.Clone();
		}

		public static void replaceInterface(Interface intf, Broker broker)
		{
			cache[keyOf(intf.getName(), broker)] = intf.Clone();
		}

		public static Connection createConnection(Broker broker, int connectTimeout, int socketTimeout)
		{
			System.Net.Sockets.TcpClient soc = new SocketConnector().connect(broker, connectTimeout);
			try
			{
				soc.ReceiveTimeout = socketTimeout;
			}
			catch (System.Net.Sockets.SocketException)
			{
				throw new DceException("soc.setSoTimeout failed.");
			}
			return new Connection(soc);
		}
	}
}
