using com.inspire.rpc.shared;

namespace com.inspire.rpc.client
{
	/// <summary>
	/// A callback interface for asynchronous calls.
	/// </summary>
	public interface CallBack
	{
		/// <summary>
		/// Signals that the asynchronous call has finished.
		/// </summary>
		void callBack();

		bool isCalledBack();

		// returns true is the RPC call was canceled
		bool isCanceled();

		RPCTable getRPCTable();

		void clear();

		// Assigns an object of synchronous table type for
		// the callback control
		void callBack(RPCTable rpcTable);

		void setFuncName(string funcName);

		// Sets the thread exception to the current one
		void setException(DceException e);

		// Cancels the RPC call
		bool cancel();

		/// <summary>
		/// Records the thread that made the call, as a string.
		/// </summary>
		void setThreadID(string threadID);

		string getThreadID();
	}
}
