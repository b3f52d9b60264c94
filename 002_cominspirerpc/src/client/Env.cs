/*
 * Holds every client setting as a plain value object. The constructor fills defaults from
 * Environment's constants, Environment.setEnvValue then overwrites them from the settings file and
 * the process environment, and other code reads them back through the getters. None of the setters
 * check their input; ranges are enforced only by the parser before a value is stored. The
 * published instance is kept by EnvList, so a new load replaces the whole object rather than
 * editing one in place.
 */
namespace com.inspire.rpc.client
{

	public class Env
	{
		/// <summary>
		/// Sets the defaults taken from Environment's constants. Fields not assigned here keep
		/// their field initializers or the type default, so cDelay starts at 0 and logFileName,
		/// debugLevel, encoding, directAccess and brokers start as null.
		/// </summary>
		private void  InitBlock()
		{
			logMaxSize = com.inspire.rpc.client.Environment.DCE_LOG_MAXSIZE_DEFAULT;
			serverListTimeout = com.inspire.rpc.client.Environment.DCE_CLTIMEOUT_DEFAULT;
			socketTimeout = com.inspire.rpc.client.Environment.DCE_CLN_TIMEOUT_DEFAULT;
			connectionTimeout = com.inspire.rpc.client.Environment.DCE_DEFAULT_CONNECTION_TIMEOUT;
			asyncCancelTimeout = com.inspire.rpc.client.Environment.DCE_ASYNC_CANCEL_TIMEOUT_DEFAULT;
			trim = false;
			putNull = false;
			threaded = com.inspire.rpc.client.Environment.DCE_THREADED_DEFAULT;
			RetryCount = com.inspire.rpc.client.Environment.DCE_CONNRETRY_DEFAULT;
			extSearch = com.inspire.rpc.client.Environment.DCE_EXTSEARCH_DEFAULT;
			msgBuf = com.inspire.rpc.client.Environment.DCE_MSGBUF_DEFAULT;
			packetSize = com.inspire.rpc.client.Environment.DCE_PACKETSIZE_DEFAULT;
			asyncCleanupDelay = com.inspire.rpc.client.Environment.DCE_ASYNC_CLEANUP_DELAY_DEFAULT;
		}
		/// <summary>
		/// Stays null until setBrokers is called, so getBrokerCount and getBroker throw on a fresh
		/// instance; the parser always sets it, possibly to an empty array.
		/// </summary>
		private com.inspire.rpc.client.Broker[] brokers;
		/// <summary> DCE_LOG=
		/// </summary>
		private string logFileName;

		/// <summary> DCE_DEBUGLEVEL=
		/// </summary>
		private string debugLevel;

		/// <summary> DCE_LOG_MAXSIZE=: default 1000000 = 1M
		/// </summary>
		private long logMaxSize;

		/// <summary> DCE_CLTIMEOUT=: default 3600 secs
		/// </summary>
		private int serverListTimeout;

		/// <summary> DCE_CLN_TIMEOUT=: default 2147483
		/// </summary>
		private int socketTimeout;

		/// <summary> DCE_CONNECTION_TIMEOUT=: default 5 secs, socket connect timeout
		/// </summary>
		private int connectionTimeout;

		/// <summary> DCE_ASYNC_CANCEL_TIMEOUT=: default 5 secs
		/// time out for async_cancel():client makes call to server
		/// </summary>
		private int asyncCancelTimeout;

		/// <summary> DCE_LOCALE= or DCE_LANG=: default : default locale
		/// </summary>
		private string encoding;

		/// <summary> GW_TRIM= default false
		/// </summary>
		private bool trim;

		/// <summary> GW_PUTNULL= default false
		/// </summary>
		private bool putNull;

		/// <summary> DCE_THREADED=</summary>
		private int threaded;

		/// <summary> C_DELAY= (sec)</summary>
		private int cDelay;

		/// <summary> DCE_CONNRETRY= :default 1</summary>
		private int RetryCount;

		/// <summary> DCE_EXTSEARCH=: default 0</summary>
		private bool extSearch;

		/// <summary> DCE_MSGBUF= default 0(no limit)</summary>
		private int msgBuf;

		/// <summary> DCE_PACKETSIZE=: default 1460</summary>
		private int packetSize;

		/// <summary>
		/// Seconds, from DCE_ASYNC_CLEANUP_DELAY; InitBlock sets 10.
		/// </summary>
		private int asyncCleanupDelay;

		/// <summary>
		/// -1 is kept when DCE_SO_LINGER is absent; the parser accepts -1 and upward.
		/// </summary>
		private int soLinger = - 1;

		/// <summary>
		/// Left at -1 unless DCE_SO_RCVBUF_LEN parses to a positive value; the parser never writes
		/// 0 or less here.
		/// </summary>
		private int receiveBufferSize = - 1;

		/// <summary>
		/// Left at -1 unless DCE_SO_SNDBUF_LEN parses to a positive value.
		/// </summary>
		private int sendBufferSize = - 1;

		/// <summary>
		/// The parser only ever switches this to 1; 0 is the state when DCE_TCP_NODELAY is absent
		/// or rejected.
		/// </summary>
		private int tcpNoDelay = 0;
		/// <summary>
		/// Stays 4 unless DCE_IPV is exactly 6; a value of 5 passes the range check but is not
		/// stored.
		/// </summary>
		private int ipv = 4;
		
		/// <summary>
		/// Raw DCE_DIRECTACCESS text, stored unparsed; null when the setting is absent.
		/// </summary>
		private string directAccess;

		/// <summary>
		/// A new instance carries defaults only; nothing is read from a file or the environment
		/// here.
		/// </summary>
		public Env()
		{
			InitBlock();
		}

		public virtual void  setBrokers(com.inspire.rpc.client.Broker[] brokers)
		{
			this.brokers = brokers;
		}


		public virtual com.inspire.rpc.client.Broker[] getBrokers()
		{
			return brokers;
		}

		public virtual int getBrokerCount()
		{
			return brokers.Length;
		}


		/// <summary>
		/// The index is not checked here; an out-of-range value throws from the array access.
		/// </summary>
		public virtual com.inspire.rpc.client.Broker getBroker(int index)
		{
			return brokers[index];
		}

		public virtual void  setLogFileName(System.String logFileName)
		{
			this.logFileName = logFileName;
		}

		public virtual System.String getLogFileName()
		{
			return logFileName;
		}

		public virtual void  setDebugLevel(System.String debugLevel)
		{
			this.debugLevel = debugLevel;
		}

		public virtual System.String getDebugLevel()
		{
			return debugLevel;
		}

		/// <summary>
		/// Stored as long, but the parser reads it through an int range of 1000 to Int32.MaxValue,
		/// so larger sizes cannot come from the settings file.
		/// </summary>
		public virtual void  setLogMaxSize(long logMaxSize)
		{
			this.logMaxSize = logMaxSize;
		}

		public virtual long getLogMaxSize()
		{
			return logMaxSize;
		}

		public virtual void  setSocketTimeout(int socketTimeout)
		{
			this.socketTimeout = socketTimeout;
		}

		public virtual int getSocketTimeout()
		{
			return socketTimeout;
		}

		public virtual void  setConnectionTimeout(int connectionTimeout)
		{
			this.connectionTimeout = connectionTimeout;
		}

		public virtual int getConnectionTimeout()
		{
			return connectionTimeout;
		}

		public virtual void  setEncoding(System.String encoding)
		{
			this.encoding = encoding;
		}

		public virtual System.String getEncoding()
		{
			return encoding;
		}

		public virtual bool shouldTrim()
		{
			return trim;
		}

		public virtual void  setTrim(bool trim)
		{
			this.trim = trim;
		}

		public virtual void  setPutNull(bool putNull)
		{
			this.putNull = putNull;
		}

		public virtual bool shouldPutNull()
		{
			return putNull;
		}

		public virtual int getServerListTimeout()
		{
			return serverListTimeout;
		}

		public virtual void  setServerListTimeout(int serverListTimeout)
		{
			this.serverListTimeout = serverListTimeout;
		}

		public virtual int getAsyncCancelTimeout()
		{
			return asyncCancelTimeout;
		}

		public virtual void  setAsyncCancelTimeout(int asyncCancelTimeout)
		{
			this.asyncCancelTimeout = asyncCancelTimeout;
		}

		public virtual int getThreaded()
		{
			return threaded;
		}

		public virtual void  setThreaded(int threaded)
		{
			this.threaded = threaded;
		}

		/// <summary>
		/// Seconds, read only from C_DELAY in the environment snapshot; setEnv prints and logs it
		/// when it is not 0.
		/// </summary>
		public virtual int getCDelay()
		{
			return cDelay;
		}

		public virtual void  setCDlay(int cDelay)
		{
			this.cDelay = cDelay;
		}
		/// <summary>
		/// Defaults to 1; the parser also accepts 0.
		/// </summary>
		public virtual int getRetryCount()
		{
			return RetryCount;
		}
		
		/// <summary>
		/// setEnvValue may call this twice, both times with the checked DCE_CONNRETRY value.
		/// </summary>
		public virtual void  setRetryCount(int retryCount)
		{
			RetryCount = retryCount;
		}

		public virtual int getAsyncCleanupDelay()
		{
			return asyncCleanupDelay;
		}

		public virtual void  setAsyncCleanupDelay(int asyncCleanupDelay)
		{
			this.asyncCleanupDelay = asyncCleanupDelay;
		}

		public virtual bool isExtSearch()
		{
			return extSearch;
		}

		public virtual void  setExtSearch(bool extSearch)
		{
			this.extSearch = extSearch;
		}

		public virtual int getMsgBuf()
		{
			return msgBuf;
		}

		public virtual void  setMsgBuf(int msgBuf)
		{
			this.msgBuf = msgBuf;
		}

		public virtual int getPacketSize()
		{
			return packetSize;
		}

		public virtual void  setPacketSize(int packetSize)
		{
			this.packetSize = packetSize;
		}
		
		public virtual int getSoLinger()
		{
			return soLinger;
		}

		public virtual void  setSoLinger(int soLinger)
		{
			this.soLinger = soLinger;
		}

		public virtual int getReceiveBufferSize()
		{
			return receiveBufferSize;
		}

		public virtual void  setReceiveBufferSize(int receiveBufferSize)
		{
			this.receiveBufferSize = receiveBufferSize;
		}

		public virtual int getSendBufferSize()
		{
			return sendBufferSize;
		}

		public virtual void  setSendBufferSize(int sendBufferSize)
		{
			this.sendBufferSize = sendBufferSize;
		}

		public virtual int getTcpNoDelay()
		{
			return tcpNoDelay;
		}

		public virtual void  setTcpNoDelay(int tcpNoDelay)
		{
			this.tcpNoDelay = tcpNoDelay;
		}

		public virtual int  getIpv()
		{
			return ipv;
		}

		public virtual void  setIpv(int ipv)
		{
			this.ipv = ipv;
		}
		
		public virtual void  setDirectAccess(System.String directAccess)
		{
			this.directAccess = directAccess;
		}
		
		public virtual System.String getDirectAccess()
		{
			return directAccess;
		}
	}
}
