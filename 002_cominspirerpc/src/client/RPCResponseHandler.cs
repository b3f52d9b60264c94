namespace com.inspire.rpc.client
{
	/// <summary>
	/// <para>
	/// Defines the implementation for sending or receiving an Asynchronous remote
	/// procedure call.
	/// </para>
	/// 
	/// <para>
	/// There must be a defined class that implements this interface. The
	/// developer using this RPC library must implement this interface.
	/// </para>
	/// </summary>
	public interface RPCResponseHandler
	{
		/// <summary>
		/// Client to receive more data from the server
		/// </summary>
		RPCTable rpcResponseHandler(DceTable table, AsyncTable asyncTable);
	}
}
