/*
 * Builds RPC requests and sends them over one TCP connection, then reads the server's reply. The
 * push_* methods append tagged, length-prefixed fields to a pending buffer. submit adds the
 * interface and function fields and an end marker, writes the buffer, parses the reply into a
 * DceTable, and closes the socket unless the reply marks it dedicated or reusable. submitAsync
 * writes the same kind of request plus an RPC id, then hands the connection to a new
 * AsyncReceiveThread that reads the reply later. close releases the streams and the socket
 * together and may be called more than once.
 */
namespace com.inspire.rpc.client
{
	using System;
	using System.Text;
	using com.inspire.rpc.shared;
	using System.IO;
	using System.Net;
	using System.Net.Sockets;
    using System.Collections.Specialized;
    using System.Diagnostics;
    // 
    // Class Connection
    //
    //
    // You should call the following routine to close the connection. All
    // socket will be closed in this routine, so you don't need close them.
    // 
    //
	public class Connection
	{
        // 
        // @roseuid 3C38167800C4
        //
        public Connection(System.Net.Sockets.TcpClient soc)
        {
            // The socket is used as given. Streams on it are created lazily when a request is
            // written or a reply is read, and sbData collects pushed fields until the next submit
            // or submitAsync.
            this.soc = soc;
            sbData = new StringBuilder();

        }
        // 
        // @roseuid 3C3816BB0362
        //
        public virtual void  setServer(ServerList serverlist, Server server)
		{
			// These are only stored here and handed back by getServer and getServerList.
			bServerlist = serverlist;
			bServer = server;
		}
		// 
		// @roseuid 3C4FE9C9017D
		// 
		public virtual Server getServer()
		{
			return bServer;
		}
		// 
		// @roseuid 3C4FE9CF0342
		// 
		public virtual ServerList getServerList()
		{
			return bServerlist;
		}

		public virtual void  push_short(string tag, short value)
		{
			string sValue = Convert.ToString(value);
			logSendPrimitive("push_short", tag, sValue);
			pushField(tag, sValue + '\0');
		}

		public virtual void  push_long(string tag, long value)
		{
			string sValue = Convert.ToString(value);
			logSendPrimitive("push_long", tag, sValue);
			pushField(tag, sValue + '\0');
		}

		public virtual void  push_int(string tag, int value)
		{
			// Scalars are sent as their text followed by '\0'; for example push_int("n", 42) adds
			// the field n,3=42\0, since the length counts the terminator.
			string sValue = Convert.ToString(value);
			logSendPrimitive("push_int", tag, sValue);
			pushField(tag, sValue + '\0');
		}

        public virtual void push_float(string tag, float value)
        {
            // The invariant culture keeps '.' as the decimal separator whatever the client locale,
            // so 1.5 is sent as 1.5\0 and never with a comma.
            string sValue = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            logSendPrimitive("push_float", tag, sValue);
            pushField(tag, sValue + '\0');
        }

        public virtual void push_double(string tag, double value)
        {
            string sValue = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            logSendPrimitive("push_double", tag, sValue);
            pushField(tag, sValue + '\0');
        }

        public virtual void push_char(string tag, char value)
        {
            string sValue = Convert.ToString(value);
            logSendPrimitive("push_char", tag, sValue);
            pushField(tag, sValue + '\0');
        }
    
		// 
		// @roseuid 3C4FE9F002F0
		// 
		public virtual void  push_short_str(string tag, short[] shArrValue, int nRowDim)
		{
			// The log call reads the first element, so an empty array throws
			// IndexOutOfRangeException before anything is added to the request.
			logSendPrimitiveArray("push_short_str", tag, Convert.ToString(shArrValue[0]), nRowDim);
			StringBuilder buf = new StringBuilder();
			// Exactly nRowDim values are sent: missing ones are padded with 0 and extras are
			// dropped. For example {1,2} with nRowDim 3 gives 1\0, 2\0 and 0\0 joined, a value of
			// length 6.
			for (int i = 0; i < nRowDim; ++i)
			{
				buf.Append(((i < shArrValue.Length)?shArrValue[i]:(short) 0));
				buf.Append('\0');
			}
			pushField(tag, buf.ToString());
		}
		// 
		// @roseuid 3C4FE9F8010C
		// 
		public virtual void  push_long_str(string tag, long[] lArrValue, int nRowDim)
		{
			logSendPrimitiveArray("push_long_str", tag, Convert.ToString(lArrValue[0]), nRowDim);
			StringBuilder buf = new StringBuilder();
			for (int i = 0; i < nRowDim; ++i)
			{
				buf.Append(((i < lArrValue.Length)?lArrValue[i]:(long) 0));
				buf.Append('\0');
			}
			pushField(tag, buf.ToString());
		}
		// 
		// @roseuid 3C4FE9FC00EA
		// 
		public virtual void  push_int_str(string tag, int[] nArrValue, int nRowDim)
		{
			logSendPrimitiveArray("push_int_str", tag, Convert.ToString(nArrValue[0]), nRowDim);
			StringBuilder buf = new StringBuilder();
			for (int i = 0; i < nRowDim; ++i)
			{
				buf.Append(((i < nArrValue.Length)?nArrValue[i]:0));
				buf.Append('\0');
			}
			pushField(tag, buf.ToString());
		}

		public virtual void  push_float_str(string tag, float[] fArrValue, int nRowDim)
		{
			logSendPrimitiveArray("push_float_str", tag, Convert.ToString(fArrValue[0]), nRowDim);
			StringBuilder buf = new StringBuilder();
			for (int i = 0; i < nRowDim; ++i)
			{
				// Each element is formatted with the invariant culture, and the padding value 0.0f
				// formats as 0.
				buf.Append(Convert.ToString(((i < fArrValue.Length)?fArrValue[i]:0.0f), System.Globalization.CultureInfo.InvariantCulture));
				buf.Append('\0');
			}
			pushField(tag, buf.ToString());
		}

		public virtual void  push_double_str(string tag, double[] dArrValue, int nRowDim)
		{
			logSendPrimitiveArray("push_double_str", tag, Convert.ToString(dArrValue[0]), nRowDim);
			StringBuilder buf = new StringBuilder();
			for (int i = 0; i < nRowDim; ++i)
			{
				buf.Append(Convert.ToString(((i < dArrValue.Length)?dArrValue[i]:0.0d), System.Globalization.CultureInfo.InvariantCulture));
				buf.Append('\0');
			}
			pushField(tag, buf.ToString());
		}
		// 
		// @roseuid 3C4FEA150116
		// 
		public virtual void  push_char_str(string tag, string sValue, long lColDim)
		{
			if (sValue != null)
			{
				logSendString("push_char_str", tag, sValue, (int) lColDim);
				// The text returned by JConv.unicodeToNative is cut to lColDim characters before
				// '\0' is added, so the value can be lColDim + 1 long. For example "hello" with
				// lColDim 3 gives hel\0, length 4. A null sValue adds no field at all.
				pushField(tag, trunc(JConv.unicodeToNative(sValue), (int) lColDim) + '\0');
			}
		}
		// 
		// The void's datatype is byte.
		// 
		// 
		public virtual void  push_void_str(string tag, sbyte[] byteArrValue, long lRowDim)
		{
			logSendByteArray("push_void_str", tag, (int) lRowDim);
			// At most lRowDim bytes are copied and no '\0' is appended, so the field length is
			// exactly the byte count.
			int len = System.Math.Min(byteArrValue.Length, (int) lRowDim);
			char[] ch = new char[len];
			for (int i = 0; i < len; ++i)
			{
				// Casting a negative sbyte to char sign-extends it, so -1 becomes U+FFFF. submit
				// later writes only the low 8 bits, so the byte 0xFF reaches the wire as it was.
				ch[i] = (char) byteArrValue[i];
			}
			pushField(tag, new string(ch));
		}
		// 
		// @roseuid 3C4FF909019B
		// 
		public virtual void  push_short_Dstr(string tag, short[] shArrValue, int nRowDim)
		{
			// The D variants of the numeric arrays delegate as they are, so they share the padding
			// and first-element rules of the plain _str methods.
			push_short_str(tag, shArrValue, nRowDim);
		}
		// 
		// @roseuid 3C4FF909019F
		// 
		public virtual void  push_long_Dstr(string tag, long[] lArrValue, int nRowDim)
		{
			push_long_str(tag, lArrValue, nRowDim);
		}
		// 
		// @roseuid 3C4FF9090385
		// 
		public virtual void  push_int_Dstr(string tag, int[] nArrValue, int nRowDim)
		{
			push_int_str(tag, nArrValue, nRowDim);
		}

		public virtual void  push_float_Dstr(string tag, float[] fArrValue, int nRowDim)
		{
			push_float_str(tag, fArrValue, nRowDim);
		}

		public virtual void  push_double_Dstr(string tag, double[] dArrValue, int nRowDim)
		{
			push_double_str(tag, dArrValue, nRowDim);
		}
		// 
		// @roseuid 3C4FF90901E5
		// 
		public virtual void  push_char_Dstr(string tag, string sValue, long lColDim)
		{
			if (sValue != null)
			{
				logSendString("push_char_Dstr", tag, sValue, (int) lColDim);
				pushField(tag, trunc(JConv.unicodeToNative(sValue), (int) lColDim) + '\0');
			}
		}

		// 
		// @roseuid 3C4FF909034A
		// 
		public virtual void  push_void_Dstr(string tag, sbyte[] byteArrValue, long lRowDim)
		{
			logSendByteArray("push_void_Dstr", tag, (int) lRowDim);
			int len = System.Math.Min(byteArrValue.Length, (int) lRowDim);
			char[] ch = new char[len];
			for (int i = 0; i < len; ++i)
			{
				ch[i] = (char) byteArrValue[i];
			}
			
			pushField(tag, new string(ch));
		}
		// 
		// @roseuid 3C4FF90902A8
		// 
		public virtual void  push_char_Nstr(string tag, string sValue)
		{
			if (sValue != null)
			{
				logSendString("push_char_Nstr", tag, sValue);
				// No length limit applies here: the whole converted string plus '\0' is sent, and
				// a null value adds nothing.
				pushField(tag, JConv.unicodeToNative(sValue) + '\0');
			}
		}
		// 
		// @roseuid 3C4FF90902A6
		// 
		public virtual void  push_char_arr(string tag, string[] sArrValue, long lRowDim, long lColDim)
		{
			if (sArrValue != null && sArrValue[0] != null)
			{
				logSendStringArray("push_char_arr", tag, sArrValue[0], (int) lRowDim);
				StringBuilder buf = new StringBuilder();
				// Rows are limited to lRowDim but, unlike the numeric arrays, never padded. For
				// example {"ab","cde"} with lRowDim 3 and lColDim 2 gives ab\0cd\0, length 6.
				int len = System.Math.Min(sArrValue.Length, (int) lRowDim);
				for (int i = 0; i < len; ++i)
				{
					buf.Append(trunc(JConv.unicodeToNative(sArrValue[i]), (int) lColDim));
					buf.Append('\0');
				}
				pushField(tag, buf.ToString());
			}
		}
		// 
		// @roseuid 3C4FF9090368
		// 
		public virtual void  push_char_Darr(string tag, string[] sArrValue, long lRowDim, long lColDim)
		{
			if (sArrValue != null && sArrValue[0] != null)
			{
				logSendStringArray("push_char_Darr", tag, sArrValue[0], (int) lRowDim);
				StringBuilder buf = new StringBuilder();
				int len = System.Math.Min(sArrValue.Length, (int) lRowDim);
				for (int i = 0; i < len; ++i)
				{
					buf.Append(trunc(JConv.unicodeToNative(sArrValue[i]), (int) lColDim));
					buf.Append('\0');
				}
				pushField(tag, buf.ToString());
			}
		}
		// 
		// @roseuid 3C4FF90901DC
		// 
		public virtual void  push_char_Narr(string tag, string[] sArrValue, long lRowDim)
		{
			if (sArrValue != null && sArrValue[0] != null)
			{
				logSendStringArray("push_char_Narr", tag, sArrValue[0], sArrValue.Length);
				StringBuilder buf = new StringBuilder();
				// Every element is sent whole, each followed by '\0', whatever lRowDim is.
				int len = sArrValue.Length;
				for (int i = 0; i < len; ++i)
				{
					buf.Append(JConv.unicodeToNative(sArrValue[i]));
					buf.Append('\0');
				}
				pushField(tag, buf.ToString());
			}
		}

        // 
        // @roseuid 3C6F847F03D1
        // 
        public virtual System.Collections.Specialized.NameValueCollection getEnvProperties()
        {
            System.Collections.Specialized.NameValueCollection props = new System.Collections.Specialized.NameValueCollection();
            Process p = Process.GetCurrentProcess();
            string os = System.Environment.GetEnvironmentVariable("OS");
            // Variables are gathered only when the OS variable starts with win in any letter case;
            // otherwise the returned collection is empty.
            if (os != null && os.ToLower().StartsWith("win"))
            {
                foreach (System.Collections.DictionaryEntry envvar in System.Environment.GetEnvironmentVariables())
                {
                    props.Add((string)envvar.Key, (string)envvar.Value);
                }
            }
            return props;
        }
        // 
        // @roseuid 3C7C7BA80317
        // 
        public virtual DceTable submit(string intfName, string funcName)
        {
            string funcSign = "Connection.submit";
            bool bSockReuse = false;
            // an earlier call's flag must not keep this call's socket open if it fails
            dedicated = false;
            
            try
            {
                //
                // get socket string for debug out
                //
                string socketName = getSocketToString();

                //
                // write debug out
                //
                Gateway.log.debug(funcSign, "about to submit RPC to <" + intfName + ">");
                Gateway.log.debug(funcSign, "   :function<" + funcName + ">:socket<" + socketName + ">");

                //
                // delay sending if a client delay is configured
                // 
                cDelayIfDefined(funcSign);

                // The interface and function fields go after any fields already pushed. The ~~,\0
                // marker then ends the request and carries no length prefix.
                pushField("dce_server", intfName + '\0');
                pushField("dce_func", funcName + '\0');
            
                sbData.Append("~~,\0");

                //
                // stores the built data into the local variable
                // and resets the StringBuilder object 
                //
                string sData = sbData.ToString();
                // The buffer is emptied right after it is copied, so fields pushed for this call
                // cannot leak into the next request on a kept connection, even if the write below
                // fails.
                sbData.Length = 0;

                //
                // create stream
                //
                if (outStream == null)
                {
                    // The buffered output stream is created once and kept, so later requests on a
                    // dedicated or reused connection write through the same stream.
                    outStream = new System.IO.BufferedStream(soc.GetStream());
                }
            
                int iLength = sData.Length;
            
                //
                // invokes the character output method
                // until the send string is completely crawled. 
                //
                for (int i = 0; i < iLength; i++)
                {
                    // Only the low 8 bits of each char are written, so the request must already
                    // hold one char per byte; a char above U+00FF would lose its high byte.
                    outStream.WriteByte((byte) sData[i]);
                }
            
                // The flush must come before the read: without it the buffered request may never
                // leave the client, and getDceTable would wait for a reply.
                outStream.Flush();

                //
                // wait for the server to respond
                //
                DceTable table = getDceTable(funcSign, funcName);

                //
                // if the server keeps the connection (dedicated), the socket remains open
                //
                dedicated = "1".Equals(table.pop("dce_dedicated").Trim());
                // The flag is kept in the field, so isDedicated reports it after this call and the
                // finally block below can check it.
                if (dedicated)
                {
                    Gateway.log.debug(funcSign, "dedicated client; Socket <" + socketName + "> remains open");
                }

                //
                // Removes only system tag values from the incoming table
                //
                bSockReuse = "1".Equals(table.pop("dce_sockreuse").Trim());

                Gateway.log.debug(funcSign, "current time is <" + System.DateTime.Now.ToString("r") + ">");
                
                //
                // Tags required from return rpcTable
                //
                if (!"dce_cancel_async_rpc".Equals(funcName))
                {
                    // The reply to dce_cancel_async_rpc is returned with these two tags left in;
                    // every other reply has them removed here.
                    table.pop_long("dce_rpccount");
                    table.pop_int("dce_svr_pid");
                }
        
                return table;
            }
            finally
            {
                // The socket is closed unless the server asked to keep it (dedicated or
                // sockreuse); on an exception both flags are false, so it is closed.
                if (!dedicated && !bSockReuse)
                {
                    close();
                }
            }
        }

        // 
        // @roseuid 3C81AE8F022C
        // 
        public virtual void  close()
        {
            // Calling close a second time does nothing, because once soc is null the method
            // returns at once.
            if (isClosed())
            {
                return;
            }
            
            try
            {
                if (outStream != null)
                {
                    outStream.Close();
                }
                if (inStream != null)
                {
                    inStream.Close();
                }
                if (soc != null)
                {
                    soc.Close();
                }
            }
            finally
            {
                // The fields are cleared even if a Close throws, so the connection counts as
                // closed afterwards while the exception still propagates.
                outStream = null;
                inStream = null;
                soc = null;
            }
        }
        // 
        // @roseuid 3C81B4F101D5
        // 
        public virtual string getSocketToString()
        {
            if (soc == null)
                return "unconnected";

            // The result has the form address#port, built from the remote end point.
            System.Net.IPEndPoint addr = (IPEndPoint)soc.Client.RemoteEndPoint;
            IPAddress ip = addr.Address;
            
            String ipString = ip.ToString();
            
            int port = addr.Port;

            return ipString + '#' + port;
        }
        // 
        // @roseuid 3C81B56000A5
        // 
        public virtual bool isClosed()
        {
            // True once close has run, or when the constructor was given a null socket.
            return (soc == null);
        }

        // 
        // truncates the given string to the specified length. 
        // 
        private string trunc(string value, int len)
        {
            // Keeps the first len characters; for example trunc("abcdef", 4) is abcd. A negative
            // len makes Substring throw.
            return (value.Length <= len)?value:value.Substring(0, len);
        }
        // 
        // pushField 
        // 
        // 
        public virtual void  pushField(string tag, string value)
        {
            sbData.Append(tag).Append(",");
            if (value != null)
            {
                // The length counts the characters of value, including any trailing '\0' the
                // caller added. A null value leaves the tag and comma with no length.
                sbData.Append(value.Length).Append('=').Append(value);
            }
        }
        // 
        // @roseuid 3C4FE9A503C8
        // 
        public virtual TcpClient getSocket()
        {
            return soc;
        }

        // 
        // truncates the value of the string more than 500 bytes and adds trailer "...".
        // 
        private string trunc(string str)
        {
            // Only log text is shortened: a 600-character value is logged as its first 500
            // characters plus ...
            return (str.Length > 500)?str.Substring(0, 500) + "...":str;
        }
        // 
        // writes debug message of pushing primitive data is tag. 
        // 
        // 
        private void  logSendPrimitive(string func, string tag, string value)
        {
            Gateway.log.debug(func, "sending <" + tag + ">=" + value);
        }

        // 
        // writes debug message of pushing primitive array data is tag. 
        // 
        // 
        private void  logSendPrimitiveArray(string func, string tag, string value, int len)
        {
            Gateway.log.debug(func, "sending <" + tag + ">=" + value + ",... " + len + ((len == 1)?" element":" elements"));
        }

        // 
        // writes debug message of pushing string data is tag. 
        // 
        // 
        private void  logSendString(string func, string tag, string value)
        {
            Gateway.log.debug(func, "sending <" + tag + ">=\"" + trunc(value) + "\"");
        }
        // 
        // writes debug message of pushing string data is tag. 
        // 
        // 
        private void  logSendString(string func, string tag, string value, int len)
        {
            Gateway.log.debug(func, "sending <" + tag + ">=\"" + trunc(value) + "\" len=" + len);
        }

        // 
        // writes debug message of pushing string array data is tag. 
        // 
        // 
        private void  logSendStringArray(string func, string tag, string value, int len)
        {
            Gateway.log.debug(func, "sending <" + tag + ">=\"" + trunc(value) + "\",... " + len + ((len == 1)?" element":" elements"));
        }
        // 
        // writes debug message of pushing byte array data is tag. 
        // 
        // 
        private void  logSendByteArray(string func, string tag, int len)
        {
            Gateway.log.debug(func, "sending <" + tag + ">, <" + len + ">bytes");
        }

        public virtual bool isDedicated()
        {
            // Reports the dce_dedicated flag of the last submit reply; submitAsync leaves it
            // unchanged.
            return dedicated;
        }

        public virtual void submitAsync(string intfName, string funcName, RPCResponseHandler handler, AsyncTable asyncTable)
        {
            // The thread limit is checked before anything is written, so a refused call leaves the
            // socket and the pending buffer untouched.
            checkNumberOfActiveThreads();

            string funcSign = "Connection.submitAsync";
            string socketName = getSocketToString();

            Gateway.log.debug(funcSign, "about to submit RPC to <" + intfName + ">");
            Gateway.log.debug(funcSign, "   :function<" + funcName + ">:socket<" + socketName + ">:hash<" + asyncTable.getCallBack().GetHashCode() + '>');

            cDelayIfDefined(funcSign);

            pushField("dce_server", intfName + '\0');
            pushField("dce_func", funcName + '\0');
            // The same signature is sent as dce_rpcid and becomes the receive thread's id. A later
            // cancel uses it to find the thread in AsyncThreadRepository and to tell the server
            // which call to stop.
            String signature = Signature.getSignature();
            pushField("dce_rpcid", signature + '\0');

            sbData.Append("~~,\0");

            // 上記作成物を一旦sDataに格納し、sbDataを再処理出来る様にする
            string sData = sbData.ToString();
            sbData.Length = 0;

            if (outStream == null)
            {
                outStream = new System.IO.BufferedStream(soc.GetStream()); 
            }
            if (outStream == null)
            {
                Gateway.log.error(funcSign, "out is null");
                throw new System.SystemException("out is null");
            }

            //通信文字列のキャラクタ出力メソッドを呼び出す
            //通信文字列を最後まで書き出す
            int iLength = sData.Length;
            for (int i = 0; i < iLength; i++)
            {
                outStream.WriteByte((byte)sData[i]);
            }
            //バッファをフラッシュ
            outStream.Flush();

            // create thread for waiting socket
            AsyncReceiveThread receiveThread =
               new AsyncReceiveThread(this, asyncTable, handler, intfName, funcName, signature);
            // start wait
            SupportClass.ThreadClass t = new SupportClass.ThreadClass(new System.Threading.ThreadStart(receiveThread.Run));
            // This method neither reads the reply nor closes the socket. The thread, which
            // registered itself when constructed, reads the reply, closes the connection unless
            // the reply sets dce_sockreuse to 1, and calls back through the AsyncTable's CallBack.
            t.Start();
        }
    
        private void checkNumberOfActiveThreads()
        {
            Env env = EnvList.getEnv();
            int threaded = env.getThreaded();
            // The call is refused once pending receive threads reach the configured limit. With a
            // limit of 4, a fifth call is refused while four replies are pending, and a limit of 0
            // refuses every call.
            if (threaded <= AsyncThreadRepository.getInstance().getNumberOfThreads())
            {
                throw new DceMaxRPCExceededException("Number of threads reached DCE_THREADED.");
            }
        }        
        //
        // private method
        //

        private void cDelayIfDefined(string func)
        {
            int cDelaySecond = EnvList.getEnv().getCDelay();
            
             if (cDelaySecond != 0) 
             {
                Gateway.log.debug(func, "Client Sleeping for <" + cDelaySecond + "> seconds");
                try 
                {
                  // The setting is in seconds: for a setting of 2, TicksPerMillisecond * (2 *
                  // 1000) gives a two-second pause. A negative setting makes Sleep throw; that
                  // exception is printed to the console and the request goes ahead without a
                  // delay.
                  System.Threading.Thread.Sleep(new System.TimeSpan(TimeSpan.TicksPerMillisecond * (cDelaySecond * 1000)));
                } 
                catch (System.Exception e) 
                {
                  System.Console.Out.WriteLine(e);
                }
             }
        }
        
        protected internal virtual DceTable getDceTable(string funcName, string rpcFuncName)
        {
            // The local port serves only as a prefix for the log lines below.
            IPEndPoint localAddrPoint = (IPEndPoint)getSocket().Client.LocalEndPoint;
            int localPort = localAddrPoint.Port;
            string prefix = "[" + localPort + "] ";

            // Every pass either returns the parsed table or throws, so the body runs once.
            for (; true; )
            {
                try
                {
                    if (getSocket() == null)
                    {
                        Gateway.log.error(funcName, prefix + "getSocket() returns null");
                    }
                    else
                    {
                        if (getSocket().GetStream() == null)
                        {
                            Gateway.log.error(funcName, prefix + "getSocket().getInputStream() returns null");
                        }
                    }
                    // A new buffered input stream is made for each reply read on this connection
                    // and kept in inStream, so close can release it.
                    inStream = new System.IO.BufferedStream(getSocket().GetStream());
                    EnteraStreamParser parse = new EnteraStreamParser();
                    return parse.parse(inStream);
                }
                catch (System.IO.IOException e)
                {
                    // ソケット通信が切断されている場合
                    try
                    {
                        // inStream is cleared so that close() does not close the failed stream a
                        // second time; the original IOException is then rethrown.
                        inStream.Close();
                        inStream = null;
                    }
                    catch (System.Exception ie)
                    {
                    }
                    // detect server error.
                    throw;
                }
                catch (System.NullReferenceException npe)
                {
                    Gateway.log.error(funcName, "local port:" + prefix
                             + "NullPointerException@Connection.GetTable " + npe.Message);
                    // The null reference is logged with the local port and rethrown to the caller.
                    throw npe;
                }
            }
        }
    
        //
        // private parameter
        //
        private TcpClient soc;
        /// <summary>
        /// Created on the first write and reused for the life of the connection; close sets it back
        /// to null.
        /// </summary>
        private System.IO.Stream outStream;
        /// <summary>
        /// Replaced on every reply read; close sets it to null.
        /// </summary>
        private System.IO.Stream inStream;
        /// <summary>
        /// Holds the fields pushed since the last submit or submitAsync; both methods empty it once
        /// the request text is copied.
        /// </summary>
        private StringBuilder sbData;
        //
        // for Connection trail
        //
        private Server bServer;
        private ServerList bServerlist;
        //
        // flag for dedicated client or not.
        //
        bool dedicated = false;

        private const string EOTDELIM = "~~";
        private const string COMMA = ",";
        private const string EQUAL = "=";
        private const string NULLCHAR = "\0";
        //
        // end of private parameter
        //
    }
}
