namespace com.inspire.rpc.client
{
	using System;
	using com.inspire.rpc.shared;
	// 
	// Class AsyncReceiveThread
	// 
	// This class is for waiting of receiving RPC asynchronously. This class is
	// run as a thread.
	// 
	// 
	public class AsyncReceiveThread:IThreadRunnable
	{
		// 
		// @roseuid 3BF0CB920005
		public virtual string getRPCid()
		{
			return id;
		}
		// 
		public virtual Connection getConnection()
		{
			return conn;
		}
		// 
		// @roseuid 3BF1A26A011D
		protected internal AsyncReceiveThread(Connection conn, AsyncTable asyncTable, RPCResponseHandler stub, string ifName, string funcName, string signature)
		{
			
			this.conn = conn;
			this.asyncTable = asyncTable;
			this.stub = stub;
			this.ifName = ifName;
			this.funcName = funcName;
			this.id = signature;
			
			// setting RPC name and virtual thread id to CallBack object for cancel
			CallBack callBack = asyncTable.getCallBack();
			callBack.setFuncName(funcName);
			callBack.setThreadID(id);
			
			// register to Repository
			AsyncThreadRepository.getInstance().register(this);
		}
		// 
		// @roseuid 3BF1A26A0211
		public virtual void  Run()
		{
			
			Gateway.log.debug(funcName, "current time is <" + System.DateTime.Now.ToString("r") + ">");
			
			//
			// RPCTable from DceTable returned from server
			//
			RPCTable rpcTable = null;
			
			//
			// Call Back object that will be passed to User
			//
			CallBack callBack = asyncTable.getCallBack();
			
			//
			// flag of keeping connection for dedicated mode
			//
			bool bSockReuse = false;
			
			try
			{
				try
				{
					try
					{
						//
						// wait for the server to respond
						//
						table = conn.getDceTable("AsyncReceiveThread#run", funcName);
						
						//
						// Handling for errors
						//
						try
						{
							RpcConnection.checkError(table);
						}
						catch (com.inspire.rpc.shared.DceException ce)
						{
							callBack.setException(ce);
							Gateway.log.error(funcName, ce.Message);
							// Returning from here still reaches the outer finally, so the callback
							// fires with a null table and the exception set.
							return ;
						}
						
						//
						// Removes some system tag values from the incoming table
						//
						table.pop_long("dce_rpccount");
						table.pop_int("dce_svr_pid");
						
						// 
						// check the result data set
						// 
						string sFunc = table.pop_char_Nstr("dce_func");
						if (sFunc == null || sFunc.Length == 0)
						{
							callBack.setException(new com.inspire.rpc.shared.DceMaxRPCExceededException("dce_func was null or length() == 0."));
							return ;
						}
						// A reply for a different function means the stream is out of step, and it
						// is reported rather than handed to the handler.
						if (!funcName.Equals(sFunc))
						{
							callBack.setException(new com.inspire.rpc.shared.DceMaxRPCExceededException("dce_func=" + sFunc + " was NOT equal this.funcName=" + funcName));
							return ;
						}
						
						rpcTable = stub.rpcResponseHandler(table, asyncTable);
						Gateway.log.debug(sFunc, "rpcResponseHandler called.");
						// This is read after the handler has run; if the handler throws, the flag
						// stays false and the socket is closed.
						bSockReuse = "1".Equals(table.pop("dce_sockreuse").Trim());
					}
					finally
					{
						//
						// determine whether the socket is kept or closed
						//
						if (!bSockReuse)
						{
							// This runs before the catch blocks, so the connection is already
							// closed when the error is set on the callback.
							conn.close();
						}
					}
				}
				// 
				// if the underlying socket throws an IOException, then the exception object
				// is instantiated. stub.response() method is not called in this case.
				// 
				catch (System.IO.IOException e)
				{
					callBack.setException(new com.inspire.rpc.shared.DceConnectionResetByPeerException());
					Gateway.log.error(funcName, e.Message);
				}
				catch (System.Exception e)
				{
					callBack.setException(new com.inspire.rpc.shared.DceConnectionResetByPeerException());
					Gateway.log.error(funcName, e.Message);
				}
			}
			finally
			{
				//
				// Unregister thread from Repository
				// Set returned value to call back
				// Invoke Call Back
				//
				AsyncThreadRepository.getInstance().unregister(id);
				callBack.callBack(rpcTable);
				Gateway.log.debug(funcName, "calleBacked. hash<" + callBack.GetHashCode() + ">");
			}
		}
		// 
		// private parameter
		// 
		private Connection conn;
		// 
		private AsyncTable asyncTable;
		// 
		private RPCResponseHandler stub;
		// 
		private string ifName;
		// 
		private string funcName;
		// 
		private DceTable table;
		// 
		private string id;
	}
}
