/*
 * Wraps one Connection for a single remote call: callers push typed fields, then call submit or
 * submitAsync, and submit turns the error fields of the reply into DceException subclasses through
 * checkError. setProperties caches the connection together with its Server and ServerList. close
 * nulls the connection, and any failed submit closes it, so the object cannot be used again after
 * an error. removeBadServer and removeAllServer open a second connection of their own to the
 * broker to report servers as bad, then drop the cached server from the local list. The static
 * constructor fills EXCEPTION_MAP once, before any instance or checkError runs.
 */
using System;
using System.Collections;
using System.IO;

namespace com.inspire.rpc.client
{
	using com.inspire.rpc.shared;
	
	/// <summary>
	/// This class is the actual RPC call.
	/// Use it to connect with the remote function.
	/// Push parameters to the server.  
	/// </summary>
	public class RpcConnection:ErrorList
	{
		/// <summary>
		/// Name of the reply field whose text carries the server's error number; an empty value
		/// means no error.
		/// </summary>
		public const System.String RPC_ERROR = "dce_errnum";
		
		
		/*
		* index = The error code sent by the server
		* value = The corresponding exception
		*/
		private static IDictionary EXCEPTION_MAP = new SortedList();
		
		
		// static section
		static RpcConnection()
		{
            // Registers one exception instance per code; checkError throws that same shared
            // instance each time the code comes back, rather than creating a new one.
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_BADHOST, new DceBadHostException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_BADSERVHOST, new DceBadServerHostException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_NOSUCHFUNC, new DceNoSuchFuncException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_LOCALHOSTUNKN, new DceLocalHostUnknownException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_NOMEMORY, new DceNoMemoryException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_PEERERROR, new DcePeerErrorException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_LOSTSERVER, new DceLostServerException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_BADTCPINIT, new DceBadTcpInitException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_IPCINITBAD, new DceBadIpcInitException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_IPCCANTCLOSE, new DceIpcCantCloseException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_CANTFORK, new DceCannotForkException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_BADPORT, new DceBadPortException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_NOINTERFACE, new DceNoInterfaceException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_SIGINT, new DceSignalInterruptException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_SERVERFAILED, new DceServerFailedException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_BADINTERFACE, new DceBadInterfaceException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_MAXCAPACITY, new DceMaxCapacityException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_FSERROR, new DceFileSystemException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_RPCTIMEOUT, new DceRPCTimeOutException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_UNAVAILABLE, new DceUnavailableException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_MAXRPCEXCEEDED, new DceMaxRPCExceededException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_ASYNCRPCNOTFOUND, new DceAsyncRPCNotFoundException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_CANCELRPCERROR, new DceCancelRPCErrorException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_CANCELRPCTIMEOUTERROR, new DceAsyncCancelTimeoutException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_THREADCREATIONFAILED, new DceThreadCreationFailedException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_THREADLOCKFAILED, new DceThreadLockFailedException());
            buildMap(com.inspire.rpc.shared.ErrorList_Fields.DCE_UNABLE2PROCESS, new DceUnable2ProcessException());
		}
		// end static section
		
		
		/*
		* This instance variable represents a connection to the remote function.
		* It is asscoiated with a port server, server host and server description.
		*/
		private Connection con;
		
		// Cache information in current connection
		private Server server;
		/// <summary>
		/// Taken from the connection at construction. getBroker and both remove methods read it,
		/// and removeServer changes this shared list.
		/// </summary>
		private ServerList serverlist;
		
		
		public RpcConnection(Connection con)
		{
			setProperties(con);
		}
		
		/// <summary>
		/// Must run before any other member. A null con throws NullReferenceException here, and
		/// server and serverlist keep the values fetched now.
		/// </summary>
		protected internal virtual void  setProperties(Connection con)
		{
			this.con = con;
			
			server = con.getServer();
			serverlist = con.getServerList();
		}
		
		
		
		/* Return the sspecific broker associated on this connection. */
		public virtual Broker getBroker()
		{
			return serverlist.getBroker();
		}
		
		/*
		* Return Connection 
		*/
		public virtual Connection getConnection()
		{
			return con;
		}
		
		/*
		* Close connection 
		*/
		public virtual void  close()
		{
			// A second call finds con null and returns at once.
			if (con == null)
				return ;
			
			try
			{
				con.close();
			}
			catch (System.IO.IOException)
			{
			}
			finally
			{
				// Runs even when close fails, and an IOException from close is swallowed.
				// Afterwards isClosed reports true, and every push_ or submit call throws
				// NullReferenceException on the null con.
				con = null;
			}
		}
		
		/*
		* Checks for closed connection 
		*/
		public virtual bool isClosed()
		{
			// True both after close here and when the underlying connection reports itself closed.
			return con == null || con.isClosed();
		}


        /*
        * Sends the termination request "dce_close" to a dedicated
        * server, then closes the connection.
        **/
        public virtual void dedDisconnect(System.String dce_server)
        {
            // Reads con before closing, so calling this after close throws NullReferenceException.
            // A DceException from the termination request is ignored so that close still runs; a
            // failed submit has already closed the connection, which makes the close below return
            // at once.
            if (con.isDedicated())
            {
                try
                {
                    submit(dce_server, "dce_close");
                }
                catch (DceException)
                {
                }
            }
            close();
        }
		
		
		
		/*
		* Removes the bad server from the list that the broker returns. 
		* @param servName
		*/
		public virtual void removeBadServer(System.String servName)
		{
			Env env = EnvList.getEnv();
			DceTable dceTable = null;
			System.String strNewerList = null;
			Broker broker = serverlist.getBroker();
			// Opens a separate connection to the broker. The connection and socket timeouts from
			// Env are multiplied by 1000, so a setting of 30 is passed as 30000.
			Connection concopy = InterfaceList.createConnection(broker, env.getConnectionTimeout() * 1000, env.getSocketTimeout() * 1000);
			
			try
			{
				// The string becomes bytes, and each byte is widened to a char in an array one
				// slot longer than the byte count. The last slot stays '\0', so "abc" is pushed as
				// the four chars "abc\0".
				sbyte[] c = SupportClass.ToSByteArray(SupportClass.ToByteArray(servName));
				char[] chars = new char[c.Length + 1];
				int ictr;
				for (ictr = 0; ictr < c.Length; ictr++)
					chars[ictr] = (char) c[ictr];
				concopy.pushField("interface", new System.String(chars));
				// Describes the cached server as address+hostname#port followed by a | separator.
				// servName is sent only as the interface name; the server reported is always the
				// one this connection was built on.
				System.String serverDetail = "" + server.getHost() + "+"
				+ server.getHostName() + "#"
				+ server.getPort() + "|";
				c = SupportClass.ToSByteArray(SupportClass.ToByteArray(serverDetail));
				chars = new char[c.Length + 1];
				for (ictr = 0; ictr < c.Length; ictr++)
					chars[ictr] = (char) c[ictr];
				concopy.pushField("badservers20", new System.String(chars));
				// The reply is read straight from concopy and is not passed through checkError.
				dceTable = concopy.submit("OECbroker", "dce_get_serverlist");
				strNewerList = dceTable.pop("newer_serverlist").Trim();
				// concopy is closed before the local list is changed, and removeServer runs only
				// when the broker call succeeded.
				concopy.close();
				
				// broker should not return this bad serer again
				serverlist.removeServer(server);
				Gateway.log.debug("removeBadServer", "Server " + servName +
							" running @ " + server.getHost() + ":" +
							server.getPort() + 
							"removed out of broker's  serverlist successfully");
			}
			catch (System.Exception e)
			{
				// Any failure closes the broker connection and is logged, then rethrown as
				// DceConnectionResetByPeerException with the cause as the inner exception.
				concopy.close();
				Gateway.log.error("removeBadServer", "Server " + servName +
							" running @ " + server.getHost() + ":" +
						server.getPort() + "was not removed out of broker's  serverlist" +
							e);
				throw new DceConnectionResetByPeerException(e.Message, e);
			}
		}
		
		
		/*
		* Removes the all bad servers from the list that the broker returns. 
		* @param servName
		*/
		public virtual void removeAllServer(System.String servName)
		{
			// Reports every server of the interface's first server list as bad, in two rounds of
			// requests to the broker, then drops only the cached server from the local list.
			int iserver = 0;
			ServerList slist = null;
			DceTable dceTable = null;
			int totalservers = 0;
			System.String strNewerList = null;
			
			System.String serverDetail = "";
			Interface intp = null;
			Env env = EnvList.getEnv();
			Broker broker = serverlist.getBroker();
			Connection concopy = InterfaceList.createConnection(broker, env.getConnectionTimeout() * 1000, env.getSocketTimeout() * 1000);
			
			try
			{
				
				// Any failure while looking up the interface's server lists closes the broker
				// connection and is raised as DceNoBrokerException.
				intp = InterfaceList.getServerLists(servName, slist, null);
			}
			catch (System.Exception e)
			{
				concopy.close();
				/* No broker running currently */
				Gateway.log.error("removeAllServer", "No Broker running currently" + e);
				throw new DceNoBrokerException(e.Message, e);
			}
			
			
			// iserver is 0 here, so only the first server list is walked. The same variable then
			// serves as the index of the server inside that list while totalservers counts down,
			// so each server is visited once.
			slist = intp.getServerList(iserver);
			totalservers = slist.getServerCount();
			while (totalservers > 0)
			{
				Server s = slist.getServer(iserver);
				
				// A failing submit for one server is ignored, and the loop moves on to the next
				// server.
				try
				{
					sbyte[] c = SupportClass.ToSByteArray(SupportClass.ToByteArray(servName));
					char[] chars = new char[c.Length + 1];
					int ictr;
					for (ictr = 0; ictr < c.Length; ictr++)
						chars[ictr] = (char) c[ictr];
					concopy.pushField("interface", new System.String(chars));			
					// serverDetail grows on each pass, so each submit repeats all servers seen so
					// far. With servers A and B the two submits carry "A|" and then "A|B|", each
					// entry written as address/hostname:port|.
					serverDetail = serverDetail + s.getHost() + "/"
					+ s.getHostName() + ":"
					+ s.getPort() + "|";
					c = SupportClass.ToSByteArray(SupportClass.ToByteArray(serverDetail));
					chars = new char[c.Length + 1];
					for (ictr = 0; ictr < c.Length; ictr++)
						chars[ictr] = (char) c[ictr];
					concopy.pushField("badservers20", new System.String(chars));
					
					dceTable = concopy.submit("OECbroker", "dce_get_serverlist");
				}
				catch (System.Exception)
				{
				}
				
				
				
				iserver++;
				totalservers--;
			}
			
			// reset the stream 
			dceTable = null;
			concopy.close();
			concopy = null;
			
			// The first connection is closed, a new one is opened, and the complete accumulated
			// list is sent once more in a single request.
			broker = serverlist.getBroker();
			concopy = InterfaceList.createConnection(broker, env.getConnectionTimeout() * 1000, env.getSocketTimeout() * 1000);
			try
			{
				sbyte[] c = SupportClass.ToSByteArray(SupportClass.ToByteArray(servName));
				char[] chars = new char[c.Length + 1];
				int ictr;
				for (ictr = 0; ictr < c.Length; ictr++)
					chars[ictr] = (char) c[ictr];
				concopy.pushField("interface", new System.String(chars));
				c = SupportClass.ToSByteArray(SupportClass.ToByteArray(serverDetail));
				chars = new char[c.Length + 1];
				for (ictr = 0; ictr < c.Length; ictr++)
					chars[ictr] = (char) c[ictr];
				concopy.pushField("badservers20", new System.String(chars));
				
				dceTable = concopy.submit("OECbroker", "dce_get_serverlist");
				strNewerList = dceTable.pop("newer_serverlist").Trim();
				// As in removeBadServer, only the cached server is removed locally, and only after
				// the broker call succeeds.
				concopy.close();
				
				// broker should not return this bad serer again
				serverlist.removeServer(server);
				Gateway.log.debug("removeBadServer", "Server " + servName +
							" running @ " + server.getHost() + ":" +
							server.getPort() +
							"removed out of broker's  serverlist successfully");
			}
			catch (System.Exception e)
			{
				// Failure of this final request closes the connection, is logged and is rethrown
				// as DceConnectionResetByPeerException; failures of the earlier per-server
				// requests are not reported.
				concopy.close();
				Gateway.log.error("removeBadServer", "Server " + servName +
							" running @ " + server.getHost() + ":" +
						server.getPort() + "was not removed out of broker's  serverlist" +
							e);
				throw new DceConnectionResetByPeerException(e.Message, e);
			}
		}
		
		
		/*
		* @see com.inspire.rpc.shared.Connection#push_short(java.lang.String, short) 
		*/
		public virtual void  push_short(System.String tag, short value)
		{
			// Each push_ method forwards to con unchanged. The array forms pass their dimension
			// arguments through as given, with no check against the array length.
			con.push_short(tag, value);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_long(java.lang.String, long)
		*/
		public virtual void  push_long(System.String tag, long value)
		{
			con.push_long(tag, value);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_int(java.lang.String, int)
		*/
		public virtual void  push_int(System.String tag, int value)
		{
			con.push_int(tag, value);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_float(java.lang.String, float) 
		*/
		public virtual void  push_float(System.String tag, float value)
		{
			con.push_float(tag, value);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_double(java.lang.String, double) 
		*/
		public virtual void  push_double(System.String tag, double value)
		{
			con.push_double(tag, value);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_char(java.lang.String, char)
		*/
		public virtual void  push_char(System.String tag, char value)
		{
			con.push_char(tag, value);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_short_str(java.lang.String, short)
		*/
		public virtual void  push_short_str(System.String tag, short[] value, int rowDim)
		{
			con.push_short_str(tag, value, rowDim);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_long_str(java.lang.String, long[])
		*/
		public virtual void  push_long_str(System.String tag, long[] value, int rowDim)
		{
			con.push_long_str(tag, value, rowDim);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_int_str(java.lang.String, int[], int)
		*/
		public virtual void  push_int_str(System.String tag, int[] value, int rowDim)
		{
			con.push_int_str(tag, value, rowDim);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_float_str(java.lang.String, float[])
		*/
		public virtual void  push_float_str(System.String tag, float[] value, int rowDim)
		{
			con.push_float_str(tag, value, rowDim);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_double_str(java.lang.String, double[], int)
		*/
		public virtual void  push_double_str(System.String tag, double[] value, int rowDim)
		{
			con.push_double_str(tag, value, rowDim);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_char_str(java.lang.String, java.lang.String, long)
		*/
		public virtual void  push_char_str(System.String tag, System.String value, long colDim)
		{
			con.push_char_str(tag, value, colDim);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_void_str(java.lang.String, byte[], long)
		*/
		public virtual void  push_void_str(System.String tag, sbyte[] value, long rowDim)
		{
			con.push_void_str(tag, value, rowDim);
		}
		
		/*
		* @see com.inspire.rpc.shared.Connection#push_uvoid_str(java.lang.String, byte[], long)
		*/
		public virtual void  push_uvoid_str(System.String tag, byte[] value, long rowDim)
		{
			// Reinterprets each unsigned byte as the signed byte with the same bits, so 200
			// becomes -56 and 255 becomes -1. The length is kept, and a null array throws
			// NullReferenceException.
			int ictr;
			int length = value.Length;
			sbyte[] sbTemp = new sbyte[length];
			for (ictr = 0; ictr < length; ictr++)
				sbTemp[ictr] = (sbyte) value[ictr];
			con.push_void_str(tag, sbTemp, rowDim);
		}
		
		/*
		* @see com.inspire.rpc.shared.Connection#push_short_Dstr(java.lang.String, short)
		*/
		public virtual void  push_short_Dstr(System.String tag, short[] value, int rowDim)
		{
			con.push_short_Dstr(tag, value, rowDim);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_long_Dstr(java.lang.String, long[])
		*/
		public virtual void  push_long_Dstr(System.String tag, long[] value, int rowDim)
		{
			con.push_long_Dstr(tag, value, rowDim);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_int_Dstr(java.lang.String, int[], int)
		*/
		public virtual void  push_int_Dstr(System.String tag, int[] value, int rowDim)
		{
			con.push_int_Dstr(tag, value, rowDim);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_float_Dstr(java.lang.String, float[])
		*/
		public virtual void  push_float_Dstr(System.String tag, float[] value, int rowDim)
		{
			con.push_float_Dstr(tag, value, rowDim);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_double_Dstr(java.lang.String, double[], int)
		*/
		public virtual void  push_double_Dstr(System.String tag, double[] value, int rowDim)
		{
			con.push_double_Dstr(tag, value, rowDim);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_char_Dstr(java.lang.String, java.lang.String, long)
		*/
		public virtual void  push_char_Dstr(System.String tag, System.String value, long colDim)
		{
			con.push_char_Dstr(tag, value, colDim);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_void_Dstr(java.lang.String, byte[], long)
		*/
		public virtual void  push_void_Dstr(System.String tag, sbyte[] value, long rowDim)
		{
			con.push_void_Dstr(tag, value, rowDim);
		}
		
		/*
		* @see com.inspire.rpc.shared.Connection#push_uvoid_Dstr(java.lang.String, byte[], long)
		*/
		public virtual void  push_uvoid_Dstr(System.String tag, byte[] value, long rowDim)
		{
			// Same unsigned-to-signed copy as push_uvoid_str, sent through push_void_Dstr instead.
			int ictr;
			int length = value.Length;
			sbyte[] sbTemp = new sbyte[length];
			for (ictr = 0; ictr < length; ictr++)
				sbTemp[ictr] = (sbyte) value[ictr];
			con.push_void_Dstr(tag, sbTemp, rowDim);
		}
		
		/*
		* @see com.inspire.rpc.shared.Connection#push_char_Nstr(java.lang.String, java.lang.String)
		*/
		public virtual void  push_char_Nstr(System.String tag, System.String value)
		{
			con.push_char_Nstr(tag, value);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_char_arr(java.lang.String, java.lang.String[], long, long)
		*/
		public virtual void  push_char_arr(System.String tag, System.String[] value, long rowDim, long colDim)
		{
			con.push_char_arr(tag, value, rowDim, colDim);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_char_Darr(java.lang.String, java.lang.String[], long, long)
		*/
		public virtual void  push_char_Darr(System.String tag, System.String[] value, long rowDim, long colDim)
		{
			con.push_char_Darr(tag, value, rowDim, colDim);
		}
		/*
		* @see com.inspire.rpc.shared.Connection#push_char_Narr(java.lang.String, java.lang.String[], long)
		*/
		public virtual void  push_char_Narr(System.String tag, System.String[] value, long rowDim)
		{
			con.push_char_Narr(tag, value, rowDim);
		}
		
		
		/* Handles object pushing */
		public virtual void  push_object(System.String tag, System.Object obj)
		{
			// A null object pushes nothing, not even the length field.
			if (obj == null)
				return ;
			
			try
			{
				System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
				System.IO.BinaryWriter writer = new System.IO.BinaryWriter(memoryStream);
				
				try
				{
					// Pushes the serialized bytes under tag and their count under tag + ".bytes".
					// For tag "cfg" and a 120-byte result, the fields are "cfg" and "cfg.bytes" =
					// 120.
					SupportClass.Serialize(writer, obj);
					sbyte[] byteArr = SupportClass.ToSByteArray(memoryStream.ToArray());
					con.push_void_str(tag, byteArr, byteArr.Length);
					con.push_int(tag + ".bytes", byteArr.Length);
				}
				finally
				{
					writer.Flush();
					writer.Close();
				}
			}
			catch (System.IO.IOException)
			{
				// Only IOException is turned into DceUnable2ProcessException, and without its
				// cause; other exceptions from serialization pass through unchanged.
				throw new DceUnable2ProcessException();
			}
		}
		
		
		
		
		/* Handle file path pushing. */
		public virtual void  push_file(System.String tag, System.String path)
		{
			try
			{
				// The file is opened inside the try, and FileNotFoundException derives from
				// IOException, so a missing file also ends as DceUnable2ProcessException.
				System.IO.BufferedStream inStream = new System.IO.BufferedStream(new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read));
				System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
				System.IO.BufferedStream bufferedOut = new System.IO.BufferedStream(memoryStream);
				
				try
				{
					sbyte[] buffer = new sbyte[1024];
					int read;
					// Copies up to 1024 bytes at a time until SupportClass.ReadInput returns -1.
					// read is the count actually filled, so a short last chunk is copied exactly.
					while (!((read = SupportClass.ReadInput(inStream, buffer, 0, buffer.Length)) == - 1))
					{
						bufferedOut.Write(SupportClass.ToByteArray(buffer), 0, read);
					}
					// the buffered bytes must reach the memory stream before it is read
					bufferedOut.Flush();
					
					sbyte[] byteArr = SupportClass.ToSByteArray(memoryStream.ToArray());
					con.push_void_str(tag, byteArr, byteArr.Length);
					// Same layout as push_object: the file bytes go under tag and the byte count
					// under tag + ".bytes".
					con.push_int(tag + ".bytes", byteArr.Length);
				}
				finally
				{
					bufferedOut.Flush();
					bufferedOut.Close();
					inStream.Close();
				}
			}
			catch (System.IO.IOException)
			{
				throw new DceUnable2ProcessException();
			}
		}
		
		
		/*
		* @see com.inspire.rpc.shared.Connection#submit(java.lang.String, java.lang.String)
		*/
		public virtual DceTable submit(System.String interfaceName, System.String functionName)
		{
			// success stays false on every exception, including the DceException that checkError
			// throws for a server-reported error, so the finally block closes the connection in
			// all those cases.
			bool success = false;
			
			try
			{
				DceTable table = con.submit(interfaceName, functionName);
				checkError(table);
				success = true;	
				return table;
			}
			catch (System.IO.IOException e)
			{
				// An IOException caused by a SocketException with error code 10060 becomes
				// DceRPCTimeOutException. The type test is exact, so subclasses of SocketException
				// fall through. Every other IOException becomes DceConnectionResetByPeerException,
				// and non-IO exceptions pass through unchanged.
				if (e.InnerException != null)
				{
					if (e.InnerException.GetType() == typeof(System.Net.Sockets.SocketException))
					{
						int errorcode = ((System.Net.Sockets.SocketException) e.InnerException).ErrorCode;
						if (errorcode == 10060)
						{
							throw new DceRPCTimeOutException(e.Message, e);
						}
					}
				}
				throw new DceConnectionResetByPeerException(e.Message, e);
			}
			finally
			{
				if (!success )
				    close();
			}
		}
		
		
		
		
		
		
		/*
		* @see com.inspire.rpc.shared.Connection#submit(java.lang.String, java.lang.String)
		*/
		public virtual bool submitAsync(System.String interfaceName, System.String functionName, RPCResponseHandler handler, AsyncTable asyncTable)
		{
			// Returns true or throws; it never returns false. Nothing here passes the reply
			// through checkError, and the connection is closed only when starting the call fails.
			bool success = false;
			try
			{
				
				con.submitAsync(interfaceName, functionName, handler, asyncTable);
				success = true;	
				
				return success;
			}
			catch (System.IO.IOException e)
			{
				throw new DceConnectionResetByPeerException(e.Message, e);
			}
			finally
			{
				if (!success)
					close();
			}
		}
		
		
		
		/// <summary>
		/// Keys are decimal strings made with Convert.ToString, matching the trimmed reply text
		/// that checkError looks up. A second registration for the same code replaces the first.
		/// </summary>
		private static void  buildMap(int errorCode, DceException ex)
		{
			EXCEPTION_MAP[System.Convert.ToString(errorCode)] = ex;
		}
		
		/*
		* Check whether the table contains any error code.  If yes, throws an 
		* exception.
		* @param table
		*/
		public static void  checkError(DceTable table)
		{
			// No error number means the call succeeded, unless dce_func reads dce_queuefull, which
			// raises DceQueueFullException.
			System.String s_errnum = table.pop(RPC_ERROR).Trim();
			// check ok
			if (s_errnum.Length == 0)
			{
				if (table.pop("dce_func").Trim().Equals("dce_queuefull"))
				{
					throw new DceQueueFullException();
				}
				return;
			}
			
			// Non-numeric text raises a plain DceException. A number is looked up by its trimmed
			// text, not by the parsed value, so "07" parses to 7 but misses the key "7" and gets
			// the generic exception below.
			int errorcode;
			try
			{
				errorcode = System.Int32.Parse(s_errnum);
			}
			catch (System.FormatException)
			{
				throw new DceException("Invalid error code: " + s_errnum);
			}
			
			/*
			* Look up the DceXXXException object mapped to the error code.
			*/
			DceException ex = (DceException) EXCEPTION_MAP[s_errnum];
			// Unregistered code: " 42 " trims to "42", and if 42 has no entry the call throws
			// DceException("ERROR: dce_errnum=42", 42).
			if (ex == null)
			{
				/*
				* Create default general exception, no need to create 
				* new DceXXXException object.
				*/
				throw new DceException("ERROR: dce_errnum=" + errorcode, errorcode);
			}
			else
				throw ex;
		}
	}
}
