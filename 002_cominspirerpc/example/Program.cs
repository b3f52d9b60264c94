using System;
using System.Threading;
using com.inspire.rpc.client;

// Usage: RpcExample.exe <env-file> <interface>
// Loads the environment file, looks the interface up through its broker, sends a few values to
// the server's "echo" function and prints the reply; then makes one asynchronous call ("slow")
// and prints what its callback receives.
class Program
{
	private class PrintingCallBack : CallBackBase
	{
		public readonly ManualResetEvent done = new ManualResetEvent(false);

		public override void callBack()
		{
			Console.WriteLine("callback: done=" + getRPCTable().getObjectReturn());
			done.Set();
		}
	}

	private class SlowHandler : RPCResponseHandler
	{
		public RPCTable rpcResponseHandler(DceTable table, AsyncTable asyncTable)
		{
			RPCTable result = new RPCTable();
			result.setReturnValue(table.pop_char_Nstr("done"));
			return result;
		}
	}

	static int Main(string[] args)
	{
		if (args.Length != 2)
		{
			Console.Error.WriteLine("usage: RpcExample <env-file> <interface>");
			return 2;
		}
		com.inspire.rpc.client.Environment.setEnv(args[0]);
		string intf = args[1];

		RpcConnection rpc = new RpcConnection(ServerLookup.look(intf));
		rpc.push_int("count", 3);
		rpc.push_double("price", 9.75);
		rpc.push_char_Nstr("name", "example");
		DceTable reply = rpc.submit(intf, "echo");
		Console.WriteLine("count=" + reply.pop_int("count") + " price=" + reply.pop_double("price")
			+ " name=" + reply.pop_char_Nstr("name"));

		PrintingCallBack callBack = new PrintingCallBack();
		rpc = new RpcConnection(ServerLookup.look(intf));
		rpc.push_int("ms", 500);
		rpc.submitAsync(intf, "slow", new SlowHandler(), new AsyncTable(callBack));
		Console.WriteLine("asynchronous call sent");
		callBack.done.WaitOne(10000);
		return 0;
	}
}
