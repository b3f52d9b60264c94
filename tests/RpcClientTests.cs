/*
 * Runs the RPC client's public calls end to end over loopback TCP. For every test, xUnit builds a
 * new instance, which makes a temp folder and takes two free ports. A broker and a server are
 * started on those ports, and an env file points the client at them; Dispose tears all of this
 * down. Most tests get a connection by looking the interface up through the broker, push named
 * values, submit a function name and pop the reply table. Environment.setEnv changes client-wide
 * settings, so a test that needs other settings sets its own env file, and the next constructor
 * sets the common one again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using com.inspire.rpc.client;
using com.inspire.rpc.shared;
using Xunit;

/// <summary>
/// The RPC client library's calls through its public classes, against the stand-in broker and
/// server of stubs/rpcserver, started on free ports of this machine.
/// </summary>
public class RpcClientTests : IDisposable
{
	/// <summary>
	/// Interface name the server is registered under with the broker; every lookup and submit uses
	/// it.
	/// </summary>
	private const string INTERFACE = "demo";
	private readonly string dir;
	private readonly RpcStandIn standIn;
	private readonly int serverPort;
	/// <summary>
	/// Common env lines: broker on the loopback port, debug levels, log file in the temp folder and
	/// utf-8. Tests add a DCE_CLTIMEOUT line or leave it out.
	/// </summary>
	private readonly string envText;

	public RpcClientTests()
	{
		dir = Path.Combine(Path.GetTempPath(), "rpc-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		int brokerPort = freePort();
		serverPort = freePort();
		// Starts the broker and the server on the two ports for this interface.
		standIn = new RpcStandIn(brokerPort, serverPort, INTERFACE);
		envText = "DCE_BROKER=127.0.0.1," + brokerPort + "\nDCE_DEBUGLEVEL=DEBUG,ERROR\nDCE_LOG=" + Path.Combine(dir, "rpc.log") + "\nDCE_LANG=utf-8\n";
		// Server lists are not cached, as each test has its own server behind the same interface name.
		com.inspire.rpc.client.Environment.setEnv(envFile("env", envText + "DCE_CLTIMEOUT=0\n"));
	}

	public void Dispose()
	{
		standIn.Stop();
		// Closes the client log first so no handle is still open on rpc.log when the folder is
		// deleted.
		Gateway.log.close();
		Directory.Delete(dir, true);
	}

	/// <summary>
	/// Binds to port 0 so the OS picks a free loopback port, reads which one it chose, then
	/// releases it for the broker or server to bind.
	/// </summary>
	private static int freePort()
	{
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	private string envFile(string name, string text)
	{
		string path = Path.Combine(dir, name);
		File.WriteAllText(path, text);
		return path;
	}

	/// <summary>
	/// Looks the interface up through the broker on every call and wraps the result for push and
	/// submit.
	/// </summary>
	private static RpcConnection connect()
	{
		return new RpcConnection(ServerLookup.look(INTERFACE));
	}

	/// <summary>
	/// Async callback that only sets an event, so the test thread can wait for the answer with a
	/// timeout.
	/// </summary>
	private class Waiter : CallBackBase
	{
		public readonly ManualResetEvent done = new ManualResetEvent(false);

		public override void callBack()
		{
			done.Set();
		}
	}

	/// <summary>
	/// Turns the reply to a slow call into an RPCTable whose return value is the "done" string;
	/// AnAsynchronousCallAnswersThroughItsCallback expects "1" there.
	/// </summary>
	private class Handler : RPCResponseHandler
	{
		public RPCTable rpcResponseHandler(DceTable table, AsyncTable asyncTable)
		{
			RPCTable result = new RPCTable();
			result.setReturnValue(table.pop_char_Nstr("done"));
			return result;
		}
	}

	[Fact]
	public void EnvFileGivesBrokersAndValuesAndStopsAtABadLine()
	{
		// The env file holds a comment line, a broker list continued on the next line, two numeric
		// settings, an unknown key and a setting after it.
		com.inspire.rpc.client.Environment.setEnv(envFile("bad.env",
			"# brokers\nDCE_BROKER=127.0.0.1,5000\nlocalhost,5001\nDCE_CLTIMEOUT=60\nDCE_LOG=" + Path.Combine(dir, "bad.log")
			+ "\nDCE_SO_LINGER=-1\nBOGUS=1\nDCE_THREADED=7\n"));
		Env env = EnvList.getEnv();
		// The continuation line "localhost,5001" counts as the second broker and prints as
		// host:port.
		Assert.Equal(2, env.getBrokerCount());
		Assert.Equal("localhost:5001", env.getBroker(1).ToString());
		Assert.Equal(60, env.getServerListTimeout());
		Assert.Equal(-1, env.getSoLinger());
		Assert.Equal(com.inspire.rpc.client.Environment.DCE_THREADED_DEFAULT, env.getThreaded());  // after the bad line
		// The log is closed before reading so the warning for BOGUS is on disk.
		Gateway.log.close();
		Assert.Contains("Invalid attribute : <BOGUS>", File.ReadAllText(Path.Combine(dir, "bad.log")));
	}

	[Fact]
	public void LookupFindsTheServerThroughTheBroker()
	{
		Connection conn = ServerLookup.look(INTERFACE);
		// The connection from lookup goes to the server's port, not the broker's.
		Assert.Equal(serverPort, (int)conn.getServer().getPort());
		conn.close();
		// An interface the broker does not know ends in DceNoServerException.
		Assert.Throws<DceNoServerException>(() => ServerLookup.look("unknown"));
	}

	[Fact]
	public void ServerListsDoNotAllStartOnTheSameServer()
	{
		HashSet<long> first = new HashSet<long>();
		for (int i = 0; i < 50; i++)
		{
			// Builds 50 lists from the same two-entry text through the non-public constructor and
			// records the first server each one picks. Both must appear, so the first pick is not
			// tied to list order.
			ServerList list = (ServerList)Activator.CreateInstance(typeof(ServerList), BindingFlags.Instance | BindingFlags.NonPublic,
				null, new object[] { "127.0.0.1+a#1#1|127.0.0.1+b#2#1|", null }, null);
			first.Add(list.getLeastAccessedServer().getPort());
		}
		Assert.Equal(2, first.Count);
	}

	[Fact]
	public void EveryPushKindComesBackForItsPop()
	{
		// Pushes one value of every kind the connection offers, plus an empty field through the
		// lower-level pushField, and expects echo to return each one.
		RpcConnection rc = connect();
		rc.push_short("s", 12);
		rc.push_long("l", 1234567890123L);
		rc.push_int("i", -42);
		rc.push_float("f", 1.5f);
		rc.push_double("d", 2.25);
		rc.push_char("c", 'x');
		// Two shorts sent with length 3 pop back as { 1, 2, 0 }, so the missing element comes back
		// as 0.
		rc.push_short_str("sa", new short[] { 1, 2 }, 3);
		rc.push_long_str("la", new long[] { 5, 6 }, 2);
		rc.push_int_str("ia", new int[] { 7, 8, 9 }, 3);
		rc.push_float_str("fa", new float[] { 0.5f }, 1);
		rc.push_double_str("da", new double[] { 0.25, 4 }, 2);
		// With length 3, only "abc" of "abcdef" is sent.
		rc.push_char_str("cs", "abcdef", 3);
		rc.push_char_Nstr("ns", "héllo");
		rc.push_void_str("v", new sbyte[] { -1, 0, 65 }, 3);
		rc.push_uvoid_str("u", new byte[] { 200, 1 }, 2);
		// Each array string is cut to 4 chars, so "three" comes back as "thre".
		rc.push_char_arr("ca", new[] { "one", "three" }, 2, 4);
		rc.push_char_Narr("na", new[] { "a", "bb", "ccc" }, 3);
		rc.getConnection().pushField("ne", "");
		DceTable t = rc.submit(INTERFACE, "echo");

		Assert.Equal(12, t.pop_short("s"));
		Assert.Equal(1234567890123L, t.pop_long("l"));
		Assert.Equal(-42, t.pop_int("i"));
		Assert.Equal(1.5f, t.pop_float("f"));
		Assert.Equal(2.25, t.pop_double("d"));
		Assert.Equal('x', t.pop_char("c"));
		Assert.Equal(new short[] { 1, 2, 0 }, t.pop_short_Dstr("sa", 3));
		long[] la = new long[2];
		// pop_long_str fills an array the caller supplies instead of returning one.
		t.pop_long_str("la", la, 2);
		Assert.Equal(new long[] { 5, 6 }, la);
		Assert.Equal(new[] { 7, 8, 9 }, t.pop_int_Dstr("ia", 3));
		Assert.Equal(new[] { 0.5f }, t.pop_float_Dstr("fa", 1));
		Assert.Equal(new[] { 0.25, 4 }, t.pop_double_Dstr("da", 2));
		Assert.Equal("abc", t.pop_char_str("cs", 3));
		Assert.Equal("héllo", t.pop_char_Nstr("ns"));
		Assert.Equal(new sbyte[] { -1, 0, 65 }, t.pop_void_Dstr("v", 3));
		Assert.Equal(new byte[] { 200, 1 }, t.pop_uvoid_Dstr("u", 2));
		Assert.Equal(new[] { "one", "thre" }, t.pop_char_Darr("ca", 2, 4));
		Assert.Equal(new[] { "a", "bb", "ccc" }, t.pop_char_Narr("na"));
		Assert.Empty(t.pop_char_Narr("ne"));
		Assert.True(rc.isClosed());      // not dedicated: closed after the call
	}

	[Fact]
	public void NumbersTravelWithADecimalPointWhateverTheCulture()
	{
		// German formatting writes 2.25 as "2,25". The table must still hold "2.25" and "0.5" with
		// a trailing NUL, and the pops must give the numbers back under the same culture.
		CultureInfo culture = Thread.CurrentThread.CurrentCulture;
		Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
		try
		{
			RpcConnection rc = connect();
			rc.push_double("d", 2.25);
			rc.push_float_str("fa", new[] { 0.5f }, 1);
			DceTable t = rc.submit(INTERFACE, "echo");
			Assert.True(t.hasValue("2.25\0"));
			Assert.True(t.hasValue("0.5\0"));
			Assert.Equal(2.25, t.pop_double("d"));
			Assert.Equal(new[] { 0.5f }, t.pop_float_Dstr("fa", 1));
		}
		finally
		{
			// Restoring the culture in finally keeps later tests on this thread from running under
			// de-DE.
			Thread.CurrentThread.CurrentCulture = culture;
		}
	}

	[Fact]
	public void ADedicatedSessionKeepsTheSocketUntilDceClose()
	{
		// "session" returns a count per connection, so 1 then 2 shows the second call used the
		// same dedicated socket. That socket stays open until dedDisconnect.
		RpcConnection rc = connect();
		Assert.Equal(1, rc.submit(INTERFACE, "session").pop_int("calls"));
		Assert.True(rc.getConnection().isDedicated());
		Assert.Equal(2, rc.submit(INTERFACE, "session").pop_int("calls"));
		rc.dedDisconnect(INTERFACE);
		Assert.True(rc.isClosed());
	}

	[Fact]
	public void AnAsynchronousCallAnswersThroughItsCallback()
	{
		Waiter waiter = new Waiter();
		RpcConnection rc = connect();
		rc.push_int("ms", 200);
		// submitAsync returns true at once, and while the call is pending getRPCTable throws
		// DceAsyncInProgressException.
		Assert.True(rc.submitAsync(INTERFACE, "slow", new Handler(), new AsyncTable(waiter)));
		Assert.Throws<DceAsyncInProgressException>(() => waiter.getRPCTable());
		Assert.True(waiter.done.WaitOne(10000));
		Assert.Equal("1", waiter.getRPCTable().getObjectReturn());
		Assert.Throws<DceAsyncRPCNotFoundException>(() => waiter.cancel());   // already answered
	}

	[Fact]
	public void ACancelledCallEndsWithTheCancelError()
	{
		Waiter waiter = new Waiter();
		RpcConnection rc = connect();
		rc.push_int("ms", 20000);
		rc.submitAsync(INTERFACE, "slow", new Handler(), new AsyncTable(waiter));
		Thread.Sleep(500);                // the server has the call
		// Cancel must succeed while the call is pending and the callback must still fire.
		// getRPCTable then throws a DceException carrying DCE_RPC_CANCELED.
		Assert.True(waiter.cancel());
		Assert.True(waiter.done.WaitOne(10000));
		Assert.True(waiter.isCanceled());
		DceException e = Assert.Throws<DceException>(() => waiter.getRPCTable());
		Assert.Equal(ErrorList_Fields.DCE_RPC_CANCELED, e.getErrNum());
	}

	[Fact]
	public void ACancelThatCannotReachTheServerReportsWhy()
	{
		Waiter waiter = new Waiter();
		RpcConnection rc = connect();
		rc.push_int("ms", 3000);
		rc.submitAsync(INTERFACE, "slow", new Handler(), new AsyncTable(waiter));
		// With the broker and server stopped, the cancel has nothing to reach. Running the cancel
		// thread's Run on this thread and then calling finalyzeThread brings the error out as
		// DceNoServerException.
		standIn.Stop();
		// The pending call is fetched from the repository by the thread ID the waiter holds.
		AsyncCancelThread cancel = new AsyncCancelThread(AsyncThreadRepository.getInstance().get(waiter.getThreadID()));
		cancel.Run();
		Assert.Throws<DceNoServerException>(() => cancel.finalyzeThread());
	}

	/// <summary>
	/// Asks the fail function for a given error number, checks the connection was closed after the
	/// failure, and returns what submit threw.
	/// </summary>
	private static Exception failWith(int errnum)
	{
		RpcConnection rc = connect();
		rc.push_int("errnum", errnum);
		Exception e = Record.Exception(() => rc.submit(INTERFACE, "fail"));
		Assert.True(rc.isClosed());
		return e;
	}

	[Fact]
	public void AMalformedReplyFailsAsSuch()
	{
		// A raw listener plays a peer that writes three bytes and closes. The Connection is built
		// directly on a TcpClient, so no lookup takes place.
		TcpListener peer = new TcpListener(IPAddress.Loopback, 0);
		peer.Start();
		Connection conn = new Connection(new TcpClient("127.0.0.1", ((IPEndPoint)peer.LocalEndpoint).Port));
		using (TcpClient server = peer.AcceptTcpClient())
			server.GetStream().Write(new byte[] { (byte)'~', (byte)'~', (byte)'X' }, 0, 3);   // no ',' or NUL after the end mark
		peer.Stop();
		Assert.Throws<IOException>(() => conn.submit(INTERFACE, "echo"));    // not the end of the stream
	}

	[Fact]
	public void ServerErrorNumbersBecomeTheirExceptions()
	{
		// Mapped numbers give their own exception types. DCE_NOHOST comes as a plain DceException
		// that carries the number, and an unknown function name gives DceNoSuchFuncException.
		Assert.IsType<DceBadHostException>(failWith(ErrorList_Fields.DCE_BADHOST));
		Assert.IsType<DceRPCTimeOutException>(failWith(ErrorList_Fields.DCE_RPCTIMEOUT));
		Exception unmapped = failWith(ErrorList_Fields.DCE_NOHOST);
		Assert.IsType<DceException>(unmapped);
		Assert.Equal(ErrorList_Fields.DCE_NOHOST, ((DceException)unmapped).getErrNum());
		Assert.IsType<DceNoSuchFuncException>(Record.Exception(() => connect().submit(INTERFACE, "nothing")));
	}

	[Fact]
	public async Task ABadServerReportedToTheBrokerIsNoLongerListed()
	{
		// This first lookup fills the client's server-list cache.
		RpcConnection rc = connect();
		// From here on the server list that this lookup cached is served (DCE_CLTIMEOUT at its default).
		com.inspire.rpc.client.Environment.setEnv(envFile("cached.env", envText));
		// Reports the server to the broker as bad; the next lookup must not hand out the cached
		// entry and must fail with DceNoServerException.
		rc.removeBadServer(INTERFACE);
		// The lookup runs on a worker with a 10 second limit, so a hang fails the test instead of
		// blocking the run.
		Task<Exception> lookup = Task.Run(() => Record.Exception(() => connect()));
		Assert.True(lookup == await Task.WhenAny(lookup, Task.Delay(10000)), "the lookup did not return");
		Assert.IsType<DceNoServerException>(await lookup);
		rc.close();
	}

	[Fact]
	public void RemovingAllServersReportsEachOneToTheBroker()
	{
		RpcConnection rc = connect();
		// After every server of the interface is reported, a lookup finds none.
		rc.removeAllServer(INTERFACE);
		Assert.Throws<DceNoServerException>(() => connect());
	}

	/// <summary>
	/// Serializable class sent with push_object and expected back from pop_object with the same
	/// field values.
	/// </summary>
	[Serializable]
	private class Payload
	{
		public string name;
		public int[] values;
	}

	[Fact]
	public void AFileAndAnObjectGoAndComeBack()
	{
		byte[] data = new byte[3000];
		// A fixed seed gives the same 3000 bytes on every run.
		new Random(1).NextBytes(data);
		string path = Path.Combine(dir, "data.bin");
		File.WriteAllBytes(path, data);

		RpcConnection rc = connect();
		rc.push_file("file", path);
		rc.push_object("obj", new Payload { name = "p", values = new[] { 1, 2 } });
		DceTable t = rc.submit(INTERFACE, "echo");
		// The reply carries the file's size under "file.bytes" and its contents under "file".
		Assert.Equal(data.Length, t.pop_int("file.bytes"));
		Assert.Equal(data, t.pop_uvoid_Dstr("file", data.Length));
		Payload back = (Payload)t.pop_object("obj");
		Assert.Equal("p", back.name);
		Assert.Equal(new[] { 1, 2 }, back.values);

		rc = connect();
		rc.push_object("file", new FileInfo(path));      // a framework object, not plain data
		Assert.Throws<DceUnable2ProcessException>(() => rc.submit(INTERFACE, "echo").pop_object("file"));

		// A missing file fails already at push_file, before any submit.
		Assert.Throws<DceUnable2ProcessException>(() => connect().push_file("file", Path.Combine(dir, "none")));
	}
}
