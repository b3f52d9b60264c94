namespace com.inspire.rpc.shared
{
	/// <summary>
	/// Numeric error codes that remote calls return. DCE_NOERROR is zero, so zero alone means
	/// success and any nonzero value is one of the failures below.
	/// </summary>
	public struct ErrorList_Fields
	{
		// no error raised. return value for DCE RPC calls
		public static readonly int DCE_NOERROR = 0;

		// 'DCEHOST' env variable not set. processes in this
		// library need the env to function correctly
		public static readonly int DCE_NOENVSET = 1;

		// unable to register with DSED. denotes serious problem in
		// DSED or applications
		public static readonly int DCE_NOPORT = 2;

		// The specified host (nodename) not found
		public static readonly int DCE_NOHOST = 3;

		// Connection to DSED not successful
		public static readonly int DCE_NOBROKER = 4;

		// this error mesg internally from Broker for NOPORT condition
		public static readonly int DCE_NOSERVER = 5;

		// DSED not running probably. byproduct of NOPORT,BROKER errors
		public static readonly int DCE_BADHOST = 6;

		// Specific error for BadHost from GetServer
		public static readonly int DCE_BADSERVHOST = 7;

		// internal socket operation failed to create socket. serious error.
		// copied from socket.h
		public static readonly int DCE_NOSOCKCREATE = 8;

		// internal socket operation failed to bind socket. serious problem
		public static readonly int DCE_NOSOCKBIND = 9;

		// internal socket operation failed to connect to server. usually network error
		public static readonly int DCE_NOSOCKCONN = 10;

		// internal socket operation failed to accept. non-serious
		public static readonly int DCE_NOSOCKACCEPT = 11;

		// internal recvTimeout failed. network problem otherwise
		public static readonly int DCE_NOSOCKTMOUT = 12;

		// called function not implemented at server side
		public static readonly int DCE_NOSUCHFUNC = 13;

		// gethostname failed in processing Usertout to wait for a peer to respond
		public static readonly int DCE_LOCALHOSTUNKN = 14;

		// socket listen failed
		public static readonly int DCE_NOSOCKLISTEN = 15;

		// multiple jobs being sent to this user busy process
		public static readonly int DCE_CLIENTBUSY = 16;

		// can't malloc space
		public static readonly int DCE_NOMEMORY = 17;

		// Can't open login file
		public static readonly int DCE_BADLOGIN = 18;

		// error opening the log file
		public static readonly int DCE_CANTOPENLOG = 19;

		// bad syntax in any config file
		public static readonly int DCE_BADSYNTAX = 20;

		// couldn't open env file
		public static readonly int DCE_CANTOPENENV = 21;

		// env file was not specified
		public static readonly int DCE_NULLENVFILE = 22;

		// env file already being used by another process
		public static readonly int DCE_ENVALREADY = 23;

		/// <summary>
		/// Set when the peer reports an error during the call.
		/// </summary>
		public static readonly int DCE_PEERERROR = 24;

		/// <summary>
		/// Set when the connection to the server is lost during the call.
		/// </summary>
		public static readonly int DCE_LOSTSERVER = 25;

		// error while trying to make socket at DSED/ISED
		public static readonly int DCE_BADTCPINIT = 26;

		// error at main IPC initialization
		public static readonly int DCE_IPCINITBAD = 27;

		// error in closing IPC socket (still open)
		public static readonly int DCE_IPCCANTCLOSE = 28;

		// read error during internal communication
		public static readonly int DCE_READFAIL = 29;

		// write error while doing same
		public static readonly int DCE_WRITEFAIL = 30;

		// can't fork additional process -- system limits probably exceeded
		public static readonly int DCE_CANTFORK = 31;

		// specific port busy - already registered
		public static readonly int DCE_BADPORT = 32;

		// can't find specified interface name
		public static readonly int DCE_NOINTERFACE = 33;

		// wrong arg list supplied to routines
		// (eg: MakeDceTable)
		public static readonly int DCE_BADARG = 34;

		// ticket name provided for synchronous RPC
		// is invalid ticket
		public static readonly int DCE_BADTICKET = 35;

		// signal aborted syscall. 
		public static readonly int DCE_SIGINT = 36;

		// server failed to start and is being aborted
		public static readonly int DCE_SERVERFAILED = 37;

		// interface name specified in interface file is for
		// dynamic interface. usually error from user
		public static readonly int DCE_BADINTERFACE = 38;

		// authentication not used by user but server
		// requires it
		public static readonly int DCE_NOAUTH = 39;

		// server requires authentication but rpc call
		// doesn't have the same
		public static readonly int DCE_SECREQ = 40;

		// authentication req by user but server rejected
		// it possibly because its not initialized for it
		public static readonly int DCE_NOSEC = 41;

		// server is originally writable but
		// .serv file is in readonly mode
		public static readonly int DCE_WRITABLE = 42;

		// can't add any more servers to
		// internal tables
		public static readonly int DCE_MAXCAPACITY = 43;

		// such a function doesn't
		// have subbase portion
		public static readonly int DCE_NOSUBB = 44;

		// internal file system error
		public static readonly int DCE_FSERROR = 45;

		// time expired when server was sent
		// an OK to send data but failed to recv
		// any data
		public static readonly int DCE_RPCTIMEOUT = 46;

		// version of this binary not same as version
		// at the server
		public static readonly int DCE_BADVERSION = 47;

		// can't register dynamic interface
		public static readonly int DCE_NODYNINTERFACE = 48;

		// transport change can't cause dsed restart
		public static readonly int DCE_NONAMECHANGE = 49;

		// record not in database
		public static readonly int DCE_NOENVRESET = 50;

		// No timer available
		public static readonly int DCE_NOTIMERAVAIL = 51;

		// unable to connect to DSED, DSED is unavailable
		public static readonly int DCE_UNAVAILABLE = 52;

		// no access list describing cluster privilege
		// no access control list found for this host
		public static readonly int DCE_NOACL = 53;

		// internal, only to denote a.c,b.c not a.f and b.f
		public static readonly int DCE_LASTIS1STKANJI = 54;

		// A server list is expected, but a single server name specified instead.
		// e.g: their is no cluster or replicated server defined/
		public static readonly int DCE_ERRSRVLIST = 55;

		// ip address couldn't be obtained
		public static readonly int DCE_INVALIDIP = 56;

		// Error while trying to load a dll
		public static readonly int DCE_LOADERROR = 57;

		// Maximum number of RPC allowed has been reach.
		// Increase MAXRPC value
		public static readonly int DCE_MAXRPCEXCEEDED = 58;

		// Asynchronous RPC call not found in table.
		public static readonly int DCE_ASYNCRPCNOTFOUND = 59;

		// Attempt to get back output for asynchronous RPC
		// fail
		public static readonly int DCE_SYNCFAILED = 60;

		// Cancel of RPC has failed
		public static readonly int DCE_CANCELRPCERROR = 61;

		// dedicated option not supported yet for this
		// operating system
		public static readonly int DCE_DEDICATEDNOTSUPPORTED = 62;

		// A duplicate request was found in the RPC queue
		public static readonly int DCE_ERR_DUPLICATE_REQUEST = 63;

		// An asynchronous request has been called and not finished
		public static readonly int DCE_ASYNCINPROGRESS = 64;

		// RPC canceled by client
		public static readonly int DCE_RPC_CANCELED = 65;

		// Cancel of RPC has timed out at DSED
		public static readonly int DCE_CANCELRPCTIMEOUTERROR = 66;

		// internal set of errors
		public static readonly int DCE_THREADCREATIONFAILED = 67;
		/// <summary>
		/// The codes from DCE_THREADCREATIONFAILED on are kept for internal use and sit just below
		/// DCE_LASTERR. The values run in an unbroken sequence from 0 to 70, so a new code must
		/// take DCE_LASTERR's place, and DCE_LASTERR must then be raised by one so it stays the
		/// last number. Existing numbers must not change, because the server reports errors by
		/// number and both sides must agree on the meaning of each value.
		/// </summary>
		public static readonly int DCE_THREADLOCKFAILED = 68;
		/// <summary>
		/// Returned when the request could not be processed.
		/// </summary>
		public static readonly int DCE_UNABLE2PROCESS = 69;
		// last error number
		public static readonly int DCE_LASTERR = 70;
	}
}
