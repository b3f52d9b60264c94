// Stand-in for the broker and the server that answer the com.inspire.rpc client, which can't be
// had. Written from the client's own request and reply code (Connection.pushField / submit,
// EnteraStreamParser, ServerList.parse2, RpcConnection.removeBadServer / removeAllServer,
// AsyncCancelThread). It listens on 127.0.0.1:
//   RpcStandIn <broker-port> <server-port> <interface>
// The broker answers dce_get_serverlist for <interface> with the server's address, leaving out a
// server once it was reported in badservers20. The server answers:
//   echo     every field it received comes back (so each push kind can be popped)
//   session  opens a dedicated session: the socket stays open for further calls until dce_close;
//            "calls" counts the calls made on it
//   slow     answers after "ms" milliseconds (default 3000), or at once with DCE_RPC_CANCELED
//            when a dce_cancel_async_rpc names its dce_rpcid
//   fail     answers with the dce_errnum that the request's "errnum" field names
// Any other function gets DCE_NOSUCHFUNC.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class RpcStandIn
{
	private const int DCE_NOSUCHFUNC = 13;
	private const int DCE_ASYNCRPCNOTFOUND = 59;
	private const int DCE_RPC_CANCELED = 65;

	private readonly string interfaceName;
	private readonly int serverPort;
	private readonly List<TcpListener> listeners = new List<TcpListener>();
	private readonly HashSet<int> badPorts = new HashSet<int>();
	private readonly Dictionary<string, ManualResetEvent> pending = new Dictionary<string, ManualResetEvent>();
	private int rpcCount;

	public static void Main(string[] args)
	{
		if (args.Length != 3)
		{
			Console.Error.WriteLine("usage: RpcStandIn <broker-port> <server-port> <interface>");
			Environment.Exit(2);
		}
		RpcStandIn standIn = new RpcStandIn(int.Parse(args[0]), int.Parse(args[1]), args[2]);
		Console.WriteLine("broker on 127.0.0.1:" + args[0] + ", server for <" + args[2] + "> on 127.0.0.1:" + args[1]);
		Thread.Sleep(Timeout.Infinite);
	}

	public RpcStandIn(int brokerPort, int serverPort, string interfaceName)
	{
		this.interfaceName = interfaceName;
		this.serverPort = serverPort;
		listen(brokerPort, true);
		listen(serverPort, false);
	}

	public void Stop()
	{
		foreach (TcpListener l in listeners)
			l.Stop();
	}

	private void listen(int port, bool broker)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		listeners.Add(listener);
		Thread t = new Thread(delegate()
		{
			try
			{
				for (;;)
				{
					TcpClient client = listener.AcceptTcpClient();
					Thread session = new Thread(delegate() { serve(client, broker); });
					session.IsBackground = true;
					session.Start();
				}
			}
			catch (SocketException)
			{
				// stopped
			}
		});
		t.IsBackground = true;
		t.Start();
	}

	/// <summary>
	/// Reads one request: "tag,len=value" fields up to the "~~,\0" end; null when the peer closed.
	/// Values keep one character a byte.
	/// </summary>
	private static Dictionary<string, string> readRequest(NetworkStream stream)
	{
		Dictionary<string, string> fields = new Dictionary<string, string>();
		StringBuilder tag = new StringBuilder();
		for (;;)
		{
			int b = stream.ReadByte();
			if (b < 0)
				return null;
			if (b != ',')
			{
				tag.Append((char)b);
				continue;
			}
			if (tag.ToString() == "~~")
			{
				stream.ReadByte();       // the closing NUL
				return fields;
			}
			StringBuilder len = new StringBuilder();
			while ((b = stream.ReadByte()) >= 0 && b != '=')
				len.Append((char)b);
			int n = int.Parse(len.ToString());
			StringBuilder value = new StringBuilder(n);
			for (int i = 0; i < n && (b = stream.ReadByte()) >= 0; i++)
				value.Append((char)b);
			fields[tag.ToString()] = value.ToString();
			tag.Length = 0;
		}
	}

	private static string text(Dictionary<string, string> fields, string tag)
	{
		string v;
		return fields.TryGetValue(tag, out v) ? v.TrimEnd('\0') : "";
	}

	private void writeReply(NetworkStream stream, string func, Dictionary<string, string> fields)
	{
		StringBuilder reply = new StringBuilder();
		fields["dce_func"] = func + '\0';
		fields["dce_rpccount"] = Interlocked.Increment(ref rpcCount) + "\0";
		fields["dce_svr_pid"] = System.Diagnostics.Process.GetCurrentProcess().Id + "\0";
		foreach (KeyValuePair<string, string> f in fields)
			reply.Append(f.Key).Append(',').Append(f.Value.Length).Append('=').Append(f.Value);
		reply.Append("~~,\0");
		byte[] bytes = new byte[reply.Length];
		for (int i = 0; i < reply.Length; i++)
			bytes[i] = (byte)reply[i];
		stream.Write(bytes, 0, bytes.Length);
		stream.Flush();
	}

	private static Dictionary<string, string> error(int errnum)
	{
		Dictionary<string, string> reply = new Dictionary<string, string>();
		reply["dce_errnum"] = errnum.ToString();
		return reply;
	}

	private void serve(TcpClient client, bool broker)
	{
		using (client)
		{
			try
			{
				NetworkStream stream = client.GetStream();
				int calls = 0;
				bool dedicated = false;
				Dictionary<string, string> request;
				while ((request = readRequest(stream)) != null)
				{
					string func = text(request, "dce_func");
					Dictionary<string, string> reply = broker ? serverList(request) : answer(func, request, ++calls);
					// a dedicated session keeps the socket for further calls until dce_close
					dedicated = func == "session" || (dedicated && func != "dce_close");
					if (dedicated)
						reply["dce_dedicated"] = "1";
					writeReply(stream, func, reply);
					if (!dedicated)
						break;
				}
			}
			catch (System.IO.IOException)
			{
				// the client went away
			}
		}
	}

	/// <summary>
	/// The broker: entries "address+hostname#port#ticket|". A server reported in badservers20
	/// ("address+hostname#port|" or "address/hostname:port|") is left out from then on.
	/// </summary>
	private Dictionary<string, string> serverList(Dictionary<string, string> request)
	{
		foreach (string entry in text(request, "badservers20").Split('|'))
		{
			int sep = entry.LastIndexOfAny(new char[] { '#', ':' });
			int port;
			if (sep > 0 && int.TryParse(entry.Substring(sep + 1), out port))
				lock (badPorts)
					badPorts.Add(port);
		}
		Dictionary<string, string> reply = new Dictionary<string, string>();
		bool listed;
		lock (badPorts)
			listed = text(request, "interface") == interfaceName && !badPorts.Contains(serverPort);
		reply["newer_serverlist"] = (listed ? "127.0.0.1+localhost#" + serverPort + "#1|" : "") + '\0';
		return reply;
	}

	private Dictionary<string, string> answer(string func, Dictionary<string, string> request, int calls)
	{
		Dictionary<string, string> reply;
		switch (func)
		{
		case "echo":
			reply = new Dictionary<string, string>(request);
			reply.Remove("dce_server");
			reply.Remove("dce_rpcid");
			return reply;
		case "session":
		case "dce_close":
			reply = new Dictionary<string, string>();
			reply["calls"] = calls + "\0";
			return reply;
		case "fail":
			return error(int.Parse(text(request, "errnum")));
		case "slow":
			return slow(text(request, "dce_rpcid"), text(request, "ms"));
		case "dce_cancel_async_rpc":
			ManualResetEvent call;
			lock (pending)
				pending.TryGetValue(text(request, "dce_rpcid"), out call);
			if (call == null)
				return error(DCE_ASYNCRPCNOTFOUND);
			call.Set();
			return new Dictionary<string, string>();
		default:
			return error(DCE_NOSUCHFUNC);
		}
	}

	private Dictionary<string, string> slow(string rpcid, string ms)
	{
		ManualResetEvent canceled = new ManualResetEvent(false);
		lock (pending)
			pending[rpcid] = canceled;
		try
		{
			if (canceled.WaitOne(ms.Length > 0 ? int.Parse(ms) : 3000))
				return error(DCE_RPC_CANCELED);
			Dictionary<string, string> reply = new Dictionary<string, string>();
			reply["done"] = "1\0";
			return reply;
		}
		finally
		{
			lock (pending)
				pending.Remove(rpcid);
		}
	}
}
