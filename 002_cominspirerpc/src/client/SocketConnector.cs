namespace com.inspire.rpc.client
{
	using System;
	using System.Reflection;
	
	using com.inspire.rpc.client;
	using com.inspire.rpc.shared;
	
	/// <remarks>
	/// A utility class for managing connection establishment and timeouts.
	/// 
	/// This class uses instance variables instead of constructor
	/// parameters, so that its <code>run</code> method is applicable
	/// through multiple <code>connect</code> operations.<p> 
	/// 
	/// This class uses reflection to look up a socket <code>connect</code>
	/// method with a timeout; when it is not available, the connection
	/// is opened on a separate thread instead.
	/// </remarks>
	class SocketConnector : IThreadRunnable
	{
		internal SocketConnector()
			: base()
		{
		}
		
		/// <summary>
		/// A DceException is retried up to RetryCount more times. A retry count of 2 means three
		/// attempts in total. Other exceptions propagate at once.
		/// </summary>
		internal virtual System.Net.Sockets.TcpClient connect(RemoteService remote, int timeoutMillis)
		{
			System.String host = remote.getHost();
			int port = remote.getPort();
			for (int attempt = 0; ; )
			{
				try
				{
					System.Net.Sockets.TcpClient soc;
					// Chosen once by the static constructor.
					if (socketHasConnectMethod)
					{
						soc = connectBySocket(host, port, timeoutMillis);
					}
					else
					{
						// Each attempt has its own instance, so no error, time-out or late socket of an
						// earlier attempt, whose worker may still run, is carried into this one.
						soc = new SocketConnector().connectByThread(host, port, timeoutMillis);
					}
					return soc;
				}
				catch (DceException e)
				{
					if (++attempt > EnvList.getEnv().getRetryCount())
					{
						throw e;
					}
				}
			}
		}
		
		/// <remarks>
		/// Opens a socket to the remote host through the reflected
		/// <code>connect</code> method.
		/// </remarks>
		/// <param name="host">
		/// Host name.
		/// </param>
		/// <param name="port">
		/// Port number.
		/// </param>
		/// <param name="timeout">
		/// Connection timeout in millseconds.
		/// </param>
		/// <returns>
		///  a <code>System.Net.Sockets.TcpClient</code> object.
		/// </returns>
		private System.Net.Sockets.TcpClient connectBySocket(System.String host, int port, int timeout)
		{
			System.Net.Sockets.TcpClient soc = null;
			
			try
			{
				// The client is created unconnected, so socket options can be applied before
				// connecting.
				soc = (System.Net.Sockets.TcpClient) socketConstructor.Invoke(new System.Object[]{ });
				try
				{
					setSocketOptions(soc);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					throw new DceNoServerException("SocketConnector: Handled SocketException");
				}
				System.Object[] args = new System.Object[]{host, port};
				System.Object targetAddress = inetSocketAddressConstructor.Invoke(args);
				args = new System.Object[]{targetAddress, timeout};
				
				socketConnectMethod.Invoke(soc, args);
				return soc;
			}
			catch (System.ArgumentException e)
			{
				throw new System.SystemException(e.ToString());
			}
			catch (System.UnauthorizedAccessException e)
			{
				throw new System.SystemException(e.ToString());
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				// GetBaseException gives the innermost exception. An I/O failure closes the
				// half-made socket and becomes DceNoServerException. Other exceptions are rethrown
				// by kind.
				System.Exception cause = e.GetBaseException();
				
				if (cause is System.IO.IOException)
				{
					if (soc != null)
					{
						try
						{
							soc.Close();
						}
						catch (System.IO.IOException closeException)
						{
						}
					}
					throw new DceNoServerException("SocketConnector: Handled IOException");
				}
				else if (cause is System.SystemException)
				{
					throw (System.SystemException) cause;
				}
				else if (cause is System.ApplicationException)
				{
					throw (System.ApplicationException) cause;
				}
				else
				{
					throw new System.SystemException(cause.ToString());
				}
			}
		}
		
		/// <remarks>
		/// Opens a socket to the remote host on a separate thread
		/// to enforce the connection timeout in the case of a slow
		/// or otherwise unresponsive rendezvous site.<p>
		/// 
		/// The caller waits for the thread up to 1000 milliseconds
		/// longer than the connection timeout. If the thread is still
		/// running after that, the connection attempt times out and
		/// the thread closes the socket if it opens one later.
		/// </remarks>
		/// <param name="host">
		/// Host name.
		/// </param>
		/// <param name="port">
		/// port number.
		/// </param>
		/// <param name="timeout">
		/// Connection timeout in milliseconds.
		/// </param>
		/// <returns> a <code>System.Net.Sockets.TcpClient</code> object.</returns>
		private System.Net.Sockets.TcpClient connectByThread(System.String host, int port, int timeout)
		{
			// Run reads host and port from fields, so one instance must not connect from two
			// threads at once.
			this.host = host;
			this.port = port;
			
			SupportClass.ThreadClass connector = new SupportClass.ThreadClass(new System.Threading.ThreadStart(this.Run));
			connector.IsBackground = true;
			
			connector.Start();
			// Polls every 100 ms (1000000 ticks of 100 ns) until the worker has started, so the
			// join timeout counts from its start.
			while (!running)
			{
				try
				{
					System.Threading.Thread.Sleep(new System.TimeSpan(1000000));
				}
				catch (System.Threading.ThreadInterruptedException e)
				{
					SupportClass.WriteStackTrace(e, Console.Error);
				}
			}
			try
			{
				// Allows one second of grace: a 5000 ms timeout waits up to 6000 ms.
				connector.Join(timeout + 1000);
			}
			catch (System.Threading.ThreadInterruptedException e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
			
			/*
			If the thread worker still is running after the join,
			it has not completed its job in fewer than 1000
			milliseconds beyond the expected connection timeout.
			*/
			
			running = false;
			
			if (connector.IsAlive)
			{
				// Set before throwing, so a worker that connects later closes its socket instead
				// of leaving it open; one that has already looked at the flag is closed here.
				lock (this)
				{
					timedOut = true;
					if (socket != null)
						socket.Close();
				}
				throw new DceRPCTimeOutException("SocketConnector: connect timed out");
			}
			
			/*
			If the socket could not be opened in the worker thread,
			the exception it recorded is rethrown from here.
			*/
			
			if (ex != null)
			{
				throw ex;
			}
			
			try
			{
				// Here options are applied after connecting. In the reflected path they are
				// applied before.
				setSocketOptions(socket);
			}
			catch (System.Net.Sockets.SocketException e)
			{
				socket.Close();
				throw new DceNoServerException("SocketConnector: Handled SocketException");
			}
			return socket;
		}
		
		/// <summary>
		/// Applies only configured options. Linger applies when the value is not -1, no-delay only
		/// when it is exactly 1, and buffer sizes only when positive. Otherwise system defaults
		/// stay.
		/// </summary>
		private void  setSocketOptions(System.Net.Sockets.TcpClient socket)
		{
			Env env = EnvList.getEnv();
			
			int n1 = env.getSoLinger();
			if (n1 > - 1)
			{
				socket.LingerState = new System.Net.Sockets.LingerOption(true, n1);
				Gateway.log.debug("setSocketOptions", "set SO_LINGER=" + socket.LingerState.LingerTime);
			}
			
			n1 = env.getTcpNoDelay();
			if (n1 == 1)
			{
				socket.NoDelay = true;
				Gateway.log.debug("setSocketOptions", "set TCP_NODELAY=1");
			}
			
			n1 = env.getReceiveBufferSize();
			if (n1 > 0)
			{
				socket.ReceiveBufferSize = n1;
				Gateway.log.debug("setSocketOptions", "set SO_RCVBUF=" + socket.ReceiveBufferSize);
			}
			
			n1 = env.getSendBufferSize();
			if (n1 > 0)
			{
				socket.SendBufferSize = n1;
				Gateway.log.debug("setSocketOptions", "set SO_SNDBUF=" + socket.SendBufferSize);
			}
		}
		
		
		/// <remarks>
		/// A thread body for connecting with the remote host via thread. It
		/// sets the <code>running</code> flag when it starts, and closes
		/// the socket if the connection attempt has already timed out.
		/// </remarks>
		/// <seealso cref="SocketConnector.connect">
		/// </seealso>
		public virtual void  Run()
		{
			// Set first so the caller's polling loop stops waiting and starts the timed join.
			running = true;
			try
			{
				socket = new System.Net.Sockets.TcpClient(host, port);
			}
			catch (System.Net.Sockets.SocketException e)
			{
				ex = new DceNoServerException("SocketConnector: Handled System.Net.Sockets.TcpClient for System.Net.Sockets.TcpClient()");
			}
			// The caller has already given up, so this socket has no owner and is closed here.
			lock (this)
			{
				if (timedOut && socket != null)
				{
					try
					{
						Gateway.log.debug("SocketConnector", "Closing timedout socket " + socket);
						socket.Close();
					}
					catch (System.IO.IOException e)
					{
					}
				}
			}
		}
		private static bool socketHasConnectMethod = false;
		private static System.Reflection.ConstructorInfo socketConstructor;
		private static System.Reflection.MethodInfo socketConnectMethod;
		private static System.Reflection.ConstructorInfo inetSocketAddressConstructor;
		
		private System.Net.Sockets.TcpClient socket;
		private DceException ex;
		private bool running;
		private bool timedOut;
		private System.String host;
		private int port;

		/* one-time static initializer */
		static SocketConnector()
		{
			try
			{
				System.Type socketAddressClass = System.Type.GetType("java.net.SocketAddress");
				System.Type inetSocketClass = System.Type.GetType("java.net.InetSocketAddress");
				System.Type socketClass = typeof(System.Net.Sockets.TcpClient);
		
				socketConnectMethod = socketClass.GetMethod("connect", new System.Type[]{socketAddressClass,System.Type.GetType("System.Int32")});
				socketConstructor = socketClass.GetConstructor(new System.Type[]{});
				inetSocketAddressConstructor = inetSocketClass.GetConstructor(new System.Type[]{typeof(System.String),System.Type.GetType("System.Int32")});
		
				socketHasConnectMethod = true;
			}
			catch (System.ArgumentNullException e)
			{
				socketHasConnectMethod = false;
			}
			catch (System.MethodAccessException e)
			{
				socketHasConnectMethod = false;
			}
		}
	}
}
