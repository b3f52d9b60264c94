namespace com.inspire.rpc.client
{
	using System;

	/*
	 * AsyncCancelThread is used for cancel processing
	 * communicates to the server with sending packet for cancelling RPC
	 * after sending packets, this thread will be terminated
	 */
	public class AsyncCancelThread:SupportClass.ThreadClass
	{
		private void  InitBlock()
		{
			exception = null;
			finalyzing = false;
		}
		
		/*
		 *	@roseuid 3BF1A166005D
		 */
		public AsyncCancelThread(AsyncReceiveThread activeThread)
		{
			InitBlock();
			this.activeThread = activeThread;
		}
		
		/*
		 *  @roseuid 3C00CCA100F8
		 */
		public override void  Run()
		{
			
			try
			{
				// The cancel goes over a new connection to the same peer, because the original
				// socket is still blocked waiting for the call's own result.
				System.Net.Sockets.TcpClient soc = activeThread.getConnection().getSocket();
				Env env = EnvList.getEnv();
				// The configured timeout is in seconds; SocketConnector gets milliseconds, so 30
				// becomes 30000.
				int timeout = env.getConnectionTimeout() * 1000;
				// 
				// baseConn will be prepared for sending RPCid to cancel
				// 
				System.Net.IPEndPoint addr = ((System.Net.IPEndPoint) soc.Client.RemoteEndPoint);
                System.Net.IPAddress ip = addr.Address;
				string ipString = ip.ToString();
				int port = addr.Port;

				// using same server info to connect server
				Server fromServer = new Server(System.Net.Dns.GetHostEntry(ipString).HostName, ipString, port, 0);

                
				SocketConnector socConnector = new SocketConnector();
				System.Net.Sockets.TcpClient newSoc = socConnector.connect(fromServer, timeout);
				
				conForCancel = new Connection(newSoc);
				
				// ID of RPC which you want to cancel is in this routine
				conForCancel.push_char_Nstr("dce_rpcid", activeThread.getRPCid());
				try
				{
					// dce_cancel_async_rpc will cancel RPC if it is exist
					table = conForCancel.submit("ode internal", "dce_cancel_async_rpc");
				}
				finally
				{
				}
			}
			catch (System.Net.Sockets.SocketException ex)
			{
				// if there is previous exception, only store
				if (!finalyzing)
				{
					// Once finalyzeThread has started, a socket failure here is not recorded, so
					// an error stored earlier is the one that gets thrown.
					exception = new com.inspire.rpc.shared.DceConnectionResetByPeerException();
				}
			}
			catch (System.IO.IOException ex)
			{
				exception = new com.inspire.rpc.shared.DceConnectionResetByPeerException();
			}
			catch (com.inspire.rpc.shared.DceException e1)
			{
				exception = e1;
			}
		}
		
		/*
		 *  @roseuid 3BF1A3A8006A
		 */
		public virtual DceTable getDceTable()
		{
			return table;
		}
		/// <summary>  close conForCancel and throw exception
		/// 
		/// </summary>
		public virtual void  finalyzeThread()
		{
			// Set before closing so that a socket exception raised in Run by the close does not
			// replace an error already stored.
			finalyzing = true;
			
			try
			{
				// close conForCancel; it is null when Run could not connect
				if (conForCancel != null)
					conForCancel.close();
			}
			catch (System.IO.IOException e)
			{
				throw new com.inspire.rpc.shared.DceConnectionResetByPeerException();
			}
			
			if (exception != null)
				throw exception;
				
			// No table and no error means Run never got a reply, and a cancel timeout error number
			// is returned to the caller in its place.
			if (table == null)
			{
				table = new DceTable();
				table.push("dce_errnum", System.Convert.ToString(com.inspire.rpc.shared.ErrorList_Fields.DCE_CANCELRPCTIMEOUTERROR));
			}
		}
		// 
		// private variables
		// 
		private AsyncReceiveThread activeThread;
		private Connection conForCancel;
		private DceTable table;
		private com.inspire.rpc.shared.DceException exception;
		private bool finalyzing;
	}
}
