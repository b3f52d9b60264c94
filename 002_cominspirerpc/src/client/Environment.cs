/*
 * Loads client settings from a text file of NAME=value lines and from process environment
 * variables, then publishes them as a new Env. setEnv serializes loads, creates a fresh parser
 * instance, snapshots the environment, tokenizes the file with a three-state machine, and converts
 * the collected strings into typed Env values in a fixed order. Parsing problems are gathered in
 * invalidAttributes and logged at the end, after the log file named by DCE_LOG is open. Integer
 * settings resolve from the file first, then the snapshot, then a live environment lookup, and
 * fall back to their defaults on bad input.
 */
using System;
using System.Threading;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Collections;
using System.Diagnostics;
using com.inspire.rpc.shared;

namespace com.inspire.rpc.client
{
	
	
	public class Environment
	{
		/* default definitions */
		
		/// <summary> default Socket CONNECT() timeout (secs)</summary>
		public const int DCE_DEFAULT_CONNECTION_TIMEOUT = 5;
		
		/// <summary>
		/// Parser states returned by readAttribute and readValue. STATE_ERROR is terminal: once an
		/// invalid attribute is met, the remaining tokens are read and ignored.
		/// </summary>
		private const int STATE_ATTRIBUTE = 1;
		private const int STATE_VALUE = 2;
		private const int STATE_ERROR = 3;
		
		/// <summary>
		/// Inclusive bounds that validateBroker checks broker ports against.
		/// </summary>
		private const int PORT_MIN = 2048;
		private const int PORT_MAX = 65535;
		
		public const int DCE_LOG_MAXSIZE_DEFAULT = 1000000; // 1M
		public const int DCE_CLTIMEOUT_DEFAULT = 3600; // secs
		public static readonly int DCE_CLN_TIMEOUT_DEFAULT = 2147483; // no_time limit
		public const bool DCE_EXTSEARCH_DEFAULT = false;
		public const int DCE_MSGBUF_DEFAULT = 0; // no limit
		public const int DCE_PACKETSIZE_DEFAULT = 1460;
		public const bool GW_PUTNULL_DEFAULT = false;
		public const bool GW_TRIM_DEFAULT = false;
		
		public const int DCE_CONNECTION_TIMEOUT_DEFAULT = DCE_DEFAULT_CONNECTION_TIMEOUT; // unit is second
		public const int DCE_ASYNC_CANCEL_TIMEOUT_DEFAULT = 5; // unit is second
		public const int DCE_THREADED_DEFAULT = 1024;
		public const int DCE_ASYNC_CLEANUP_DELAY_DEFAULT = 10; // secs
		public const int DCE_CONNRETRY_DEFAULT = 1; // try retry once
		
		/* static variables */
		private static System.Collections.ArrayList attributeList;
		/// <summary>
		/// Only these names are accepted in attribute position; any other word there is an error
		/// unless it follows a DCE_BROKER entry.
		/// </summary>
		private static readonly System.String[] attributes;
		/// <summary>
		/// Attribute most recently accepted. readValue stores into envTable under it, and while it
		/// is DCE_BROKER, later bare tokens add more brokers.
		/// </summary>
		private System.String key;
		
		/* environment variables */
		private System.Collections.ArrayList invalidAttributes = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
		
		/// <summary>
		/// Per-load results: vctBroker collects validated Broker objects without duplicates,
		/// envTable maps attribute names to raw string values from the file, and envProperties
		/// holds the snapshot taken by retrieveEnvProperties.
		/// </summary>
		private System.Collections.ArrayList vctBroker;
		private System.Collections.Hashtable envTable;
		private System.Collections.Specialized.NameValueCollection envProperties;
		
		/// <summary>
		/// Copies the accepted names into a synchronized list for the Contains lookup in
		/// readAttribute.
		/// </summary>
		static Environment()
		{
			attributes = new System.String[]{"DCE_BROKER", "DCE_DEBUGLEVEL", "DCE_LOG", "DCE_CLN_TIMEOUT", "DCE_LOCALE", "DCE_LANG", "DCE_LOG_MAXSIZE", "DCE_CLTIMEOUT", "DCE_EXTSEARCH", "DCE_NOFORWARD", "DCE_MSGBUF", "DCE_PACKETSIZE", "DCE_USERNAME", "GW_PUTNULL", "GW_TRIM", "DCE_CONNECTION_TIMEOUT", "DCE_ASYNC_CANCEL_TIMEOUT", "DCE_THREADED", "DCE_ASYNC_CLEANUP_DELAY", "DCE_CONNRETRY", "DCE_SO_LINGER", "DCE_SO_RCVBUF_LEN", "DCE_SO_SNDBUF_LEN", "DCE_TCP_NODELAY", "DCE_IPV", "DCE_DIRECTACCESS"};
			int i;
			attributeList = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(attributes.Length));
			for (i = 0; i < attributes.Length; i++)
				attributeList.Add(attributes[i]);
		}
		
		/// <summary>
		/// Only setEnv creates instances, one per load, so key and the collections never carry over
		/// between loads.
		/// </summary>
		private Environment()
		{
		}
		
		public static void  dce_setenv(System.String envFile)
		{
			setEnv(envFile);
		}

		/// <summary>
		/// Locks on the Environment type, so loads from different threads run one after another.
		/// The new Env is published through EnvList before the broker check, so an empty broker
		/// list still replaces the previous settings. That case logs an error, closes the log and
		/// skips the remaining log lines.
		/// </summary>
		public static void  setEnv(System.String envFileName)
		{
			System.Type _;
			System.Threading.Monitor.Enter(_ = typeof (Environment));
			try
			{
				Environment environment = new Environment();
				
				environment.retrieveEnvProperties();
				Env env = environment.parseEnv(envFileName);
				EnvList.setEnv(env);
				
				System.String S_METHOD = "Environment.setEnv";
				Gateway.log.debug(S_METHOD, "Debug level is <" + Gateway.log.getNormalLevel() + ":" + Gateway.log.getErrorLevel() + ">");
				try
				{
					// This fails if the host name or address does not resolve; then the failure is
					// logged in its place and the settings go on.
					Gateway.log.debug(S_METHOD, "Host Name = <" + System.Net.Dns.GetHostByAddress(System.Net.Dns.GetHostByName(System.Net.Dns.GetHostName()).AddressList[0].ToString()).HostName + ">");
				}
				catch (System.Exception e)
				{
					Gateway.log.debug(S_METHOD, "Host Name not resolved: " + e.Message);
				}
				Gateway.log.debug(S_METHOD, "encoding = " + Gateway.encoding);
				Broker[] brokers = env.getBrokers();
				if (brokers.Length == 0)
				{
					Gateway.log.error(S_METHOD, "Please set DCE_BROKER in the environment file.");
					Gateway.log.close();
					return ;
				}
				for (int i = 0; i < brokers.Length; i++)
				{
					Broker b = brokers[i];
					Gateway.log.log(S_METHOD, "Broker[" + i + "] = <" + b + ">");
				}
				
				Gateway.log.log(S_METHOD, System.DateTime.Now);
				Gateway.log.log(S_METHOD, "Finished setting environment ======================");
				// C_DELAY is reported both on the console and in the log, under the setEnvValue
				// label.
				if (env.getCDelay() != 0)
				{
					System.Console.Out.WriteLine("cDelay is set to <" + env.getCDelay() + "> secs");
					Gateway.log.log("Environment.setEnvValue", "cDelay is set to <" + env.getCDelay() + "> secs");
				}	
				Gateway.log.mark();
			}
			finally
			{
				System.Threading.Monitor.Exit(_);
			}
		}
		
		private Env parseEnv(System.String envFileName)
		{
			// key starts as an empty string because readAttribute calls key.Equals before any
			// attribute has been accepted.
			int state = STATE_ATTRIBUTE;
			
			key = "";
			vctBroker = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(DCE_ASYNC_CLEANUP_DELAY_DEFAULT));
			envTable = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
			
			System.IO.StreamReader fileReader = null;
			try
			{
				fileReader = new StreamReader(envFileName, System.Text.Encoding.Default);
				
				SupportClass.StreamTokenizerSupport st = new SupportClass.StreamTokenizerSupport(fileReader);
				
				// Digits and '.' stop being parsed as numbers and become word characters, together
				// with '_', ',', '\', '/', ':', tab, space and '%'. So "host01, 7000" arrives as
				// one word token, while '=' stays a separate ordinary token. '#' starts a comment
				// to the end of the line.
				st.OrdinaryChars('0', '9');
				st.OrdinaryChar('.');
				st.WordChars('_', '_');
				st.WordChars('0', '9');
				st.WordChars(',', ',');
				st.WordChars('\\', '\\');
				st.WordChars('/', '/');
				st.WordChars(':', ':');
				st.WordChars('\t', '\t');
				st.WordChars(' ', ' ');
				st.WordChars('.', '.');
				st.WordChars('%', '%');
				
				st.CommentChar('#');
				
				// Each loop step reads one token, and the current state decides how it is handled.
				// readAttribute itself consumes the '=' after a valid name, so the next token the
				// loop reads is the value.
				while (st.NextToken() != (int) SupportClass.StreamTokenizerSupport.TT_EOF)
				{
					switch (state)
					{
						
						case STATE_ATTRIBUTE: 
							state = readAttribute(st);
							break;
						
						case STATE_VALUE: 
							state = readValue(st);
							break;
						
						case STATE_ERROR: 
							break;
						
					}
				}
			}
			catch (System.IO.IOException e)
			{
				// An unreadable settings file ends the whole process with exit code 1.
				System.Console.Error.WriteLine("Unable to open : " + envFileName);
				System.Environment.Exit(1);
			}
			finally
			{
				if (fileReader != null)
				{
					try
					{
						fileReader.Close();
					}
					catch (System.IO.IOException e)
					{
					}
				}
			}
			// The Env is built only after the whole file is read, so values are applied in
			// setEnvValue's order rather than the file's.
			Env env = new Env();
			setEnvValue(env);
			return env;
		}
		
		private void  setEnvValue(Env env)
		{
			// Brokers keep the order in which they were first seen in the file.
			Broker[] brokers = new Broker[vctBroker.Count];
			vctBroker.CopyTo(brokers);
			env.setBrokers(brokers);

			// Debug level and log file are applied first, so later messages, including getIntValue
			// errors, go to the configured log at the configured level.
			System.String debugLevel = (System.String) envTable["DCE_DEBUGLEVEL"];
			if (debugLevel != null)
			{
				env.setDebugLevel(debugLevel);
				Gateway.log.setLevel(debugLevel);
			}
			System.String logFileName = (System.String) envTable["DCE_LOG"];
			if (logFileName != null)
			{
				env.setLogFileName(logFileName);
				Gateway.log.initLog(logFileName);
			}
			// Maximum log size must lie between 1000 and Int32.MaxValue; the long default is
			// narrowed to int to serve as the fallback.
			env.setLogMaxSize(getIntValue("DCE_LOG_MAXSIZE", (int) env.getLogMaxSize(), 1000, System.Int32.MaxValue));
			
			Gateway.log.setMaxLength(env.getLogMaxSize());
			
			System.String lang;
			// An encoding name is accepted only if Encoding.GetEncoding knows it. DCE_LOCALE wins,
			// and DCE_LANG is used when DCE_LOCALE is absent or rejected. For example,
			// DCE_LOCALE=nosuch with DCE_LANG=utf-8 records an error for nosuch and uses utf-8.
			lang = (System.String) envTable["DCE_LOCALE"];
			if (lang != null)
			{
				try
				{
					SupportClass.ToSByteArray(System.Text.Encoding.GetEncoding(lang).GetBytes(""));
				}
				catch (System.ArgumentException uee)
				{
					notifyErrorValue("DCE_LOCALE", lang);
					lang = null;
				}
			}
			
			if (lang == null)
			{
				lang = (System.String) envTable["DCE_LANG"];
				if (lang != null)
				{
					try
					{
						SupportClass.ToSByteArray(System.Text.Encoding.GetEncoding(lang).GetBytes(""));
					}
					catch (System.ArgumentException uee)
					{
						notifyErrorValue("DCE_LANG", lang);
						lang = null;
					}
				}
			}
			if (lang != null)
			{
				// A valid name also replaces the shared Gateway.encoding; otherwise that keeps the
				// system default.
				env.setEncoding(lang);
				Gateway.encoding = lang;
			}
			
			env.setSocketTimeout(getIntValue("DCE_CLN_TIMEOUT", env.getSocketTimeout(), 0, System.Int32.MaxValue));
			env.setConnectionTimeout(getIntValue("DCE_CONNECTION_TIMEOUT", env.getConnectionTimeout(), 0, System.Int32.MaxValue));
			
			// The connection timeout is also copied, as a string, into the SupportClass properties
			// under this key.
			SupportClass.GetProperties()["java.net.connectiontimeout"] = System.Convert.ToString(env.getConnectionTimeout());
			
			env.setServerListTimeout(getIntValue("DCE_CLTIMEOUT", env.getServerListTimeout(), 0, System.Int32.MaxValue));
			
			// Flags are read as integers limited to 0 or 1, where 1 means true; the current flag,
			// turned into 1 or 0, is the fallback.
			env.setExtSearch((getIntValue("DCE_EXTSEARCH", env.isExtSearch()?1:0, 0, 1) == 1));
			env.setMsgBuf(getIntValue("DCE_MSGBUF", env.getMsgBuf(), 0, System.Int32.MaxValue));
			env.setPacketSize(getIntValue("DCE_PACKETSIZE", env.getPacketSize(), 0, System.Int32.MaxValue));
			
			env.setAsyncCancelTimeout(getIntValue("DCE_ASYNC_CANCEL_TIMEOUT", env.getAsyncCancelTimeout(), 0, System.Int32.MaxValue));
			
			env.setTrim((getIntValue("GW_TRIM", env.shouldTrim()?1:0, 0, 1) == 1));
			env.setPutNull((getIntValue("GW_PUTNULL", env.shouldPutNull()?1:0, 0, 1) == 1));
			env.setThreaded(getIntValue("DCE_THREADED", env.getThreaded(), 0, System.Int32.MaxValue));
			env.setAsyncCleanupDelay(getIntValue("DCE_ASYNC_CLEANUP_DELAY", env.getAsyncCleanupDelay(), 0, System.Int32.MaxValue));
			
			env.setRetryCount(getIntValue("DCE_CONNRETRY", env.getRetryCount(), 0, System.Int32.MaxValue));
			
			// -1 is within the range for DCE_SO_LINGER, so the initial -1 can also be set
			// explicitly.
			env.setSoLinger(getIntValue("DCE_SO_LINGER", env.getSoLinger(), - 1, System.Int32.MaxValue));
			// With no setting, the fallback 0 comes back without a range check, and a rejected
			// value also returns 0. So only a positive setting reaches Env, and -1 stays
			// otherwise.
			int intValue = getIntValue("DCE_SO_RCVBUF_LEN", 0, 1, System.Int32.MaxValue);
			if (intValue > 0)
			{
				env.setReceiveBufferSize(intValue);
			}
			intValue = getIntValue("DCE_SO_SNDBUF_LEN", 0, 1, System.Int32.MaxValue);
			if (intValue > 0)
			{
				env.setSendBufferSize(intValue);
			}
			// Only 1 is stored; 0, a missing value and a rejected value all leave Env at 0.
			intValue = getIntValue("DCE_TCP_NODELAY", 0, 0, 1);
			if (intValue == 1)
			{
				env.setTcpNoDelay(intValue);
			}
			// Accepts 4 to 6 but stores only 6; DCE_IPV=5 passes the range check and leaves 4.
			intValue = getIntValue("DCE_IPV", 4, 4, 6);
			if (intValue == 6)
			{
				env.setIpv(intValue);
			}
			
			System.String directAccess = (System.String) envTable["DCE_DIRECTACCESS"];
			if (directAccess != null)
			{
				env.setDirectAccess(directAccess);
			}

			// C_DELAY is looked up only in the environment snapshot, which stays empty unless OS
			// starts with "win". A value that does not parse is dropped silently.
			System.String C_DELAY = envProperties.Get("C_DELAY");
			if (C_DELAY != null)
			{
				try
				{
					env.setCDlay(System.Int32.Parse(C_DELAY));
				}
				catch (System.Exception ile)
				{
				}
			}
			
			// DCE_CONNRETRY keeps the settings file first and its range, as read above.
			System.String RETRY_COUNT = envProperties.Get("DCE_CONNRETRY");
			if (RETRY_COUNT != null)
			{
				try
				{
					env.setRetryCount(getIntValue("DCE_CONNRETRY", env.getRetryCount(), 0, System.Int32.MaxValue));
				}
				catch (System.Exception ile)
				{
				}
			}
			
			// Errors gathered while tokenizing and checking encodings are logged here, after
			// DCE_LOG has opened the log.
			for (int i = 0; i < invalidAttributes.Count; i++)
			{
				Gateway.log.error("Environment.setEnv", invalidAttributes[i]);
			}
		}
		
		private int readAttribute(SupportClass.StreamTokenizerSupport st)
		{
			// Spaces and tabs are word characters, so they come inside the token and must be
			// trimmed.
			System.String attribute = st.sval.Trim();
			if ((attribute.StartsWith("DCE_") || attribute.StartsWith("GW_")) && attributeList.Contains(attribute))
			{
				key = attribute;
				
				st.NextToken();
				// 중요!!! 값2개를 =로 인식하는 오류를 방지하기 위해 토큰을 처리하도록 한다.
				
				return STATE_VALUE;
			}
			
			// A name outside the list right after a DCE_BROKER entry is taken as another broker.
			// DCE_BROKER=h1, 7000 followed by a line h2, 7001 adds both.
			if (key.Equals("DCE_BROKER"))
			{
				validateBroker(attribute, st.Lineno());
				return STATE_ATTRIBUTE;
			}
			
			// Any other unknown word switches the parser to STATE_ERROR.
			notifyError("Invalid attribute : <" + attribute + ">", st.Lineno());
			return STATE_ERROR;
		}
		
		private int readValue(SupportClass.StreamTokenizerSupport st)
		{
			// Tokens that are neither word nor number are skipped, and the parser goes back to
			// expecting an attribute.
			switch (st.ttype)
			{
				
				case SupportClass.StreamTokenizerSupport.TT_WORD: 
					System.String strValue = st.sval.Trim();
					if (key.Equals("DCE_BROKER"))
					{
						validateBroker(strValue, st.Lineno());
					}
					else
					{
						envTable[key] = strValue;
					}
					break;
					
				case SupportClass.StreamTokenizerSupport.TT_NUMBER: 
					// Numbers are stored truncated to int, as decimal strings, so getIntValue can
					// parse them like file text.
					envTable[key] = System.Convert.ToString((int) (st.nval));
					break;

				}
			return STATE_ATTRIBUTE;
		}
		
		/// <summary>
		/// Splits at the first comma into host and port: "srv1, 7000" gives host srv1 and port
		/// 7000. If the host does not resolve through DNS or the port does not parse, an error is
		/// recorded and nothing is added. Brokers that are equal by Broker's equality are added
		/// once.
		/// </summary>
		private void  validateBroker(System.String dceBroker, int line)
		{
			int index = dceBroker.IndexOf(',');
			if (index < 0)
			{
				notifyErrorValue("DCE_BROKER", dceBroker);
				return;
			}
			System.String name = dceBroker.Substring(0, index).Trim();
			System.String port = (dceBroker.Substring(index + 1)).Trim();
			
			try
			{
				System.Net.IPAddress address = System.Net.Dns.Resolve(name).AddressList[0];
				
				int Port = System.Int32.Parse(port);
				if (Port < PORT_MIN || Port > PORT_MAX)
				{
					notifyError("Illegal port : " + port + '\n' + "Broker port out of bounds :" + PORT_MIN + " < broker_port_# < " + PORT_MAX, line);
				}
				Broker b = new Broker(name, Port);
				if (!vctBroker.Contains(b))
				{
					vctBroker.Add(b);
				}
			}
			catch (System.Net.Sockets.SocketException uhe)
			{
				notifyError("Unknown Host : <" + name + ">", line);
			}
			catch (System.FormatException nfe)
			{
				notifyError("Illegal Port : <" + port + ">", line);
			}
		}
		
		/// <summary>
		/// The line number comes from the tokenizer at the failing token; notifyErrorValue records
		/// none.
		/// </summary>
		private void  notifyError(System.String message, int line)
		{
			invalidAttributes.Add("Error : At line = " + line + ". " + message);
		}
		
		private void  notifyErrorValue(System.String attribute, System.String value)
		{
			invalidAttributes.Add("Invalid value <" + value + "> for <" + attribute + ">");
		}
		
		/// <summary>
		/// Copies all process environment variables only when OS starts with "win". Otherwise the
		/// snapshot stays empty, and getIntValue falls through to a live lookup.
		/// </summary>
		private void  retrieveEnvProperties()
		{
			envProperties = new System.Collections.Specialized.NameValueCollection();
			try
			{
				System.String os = System.Environment.GetEnvironmentVariable("OS");
				if (os != null && os.ToLower().StartsWith("win"))
				{
					for (System.Collections.IEnumerator enumeration = System.Environment.GetEnvironmentVariables().GetEnumerator(); enumeration.MoveNext(); )
					{
						System.Collections.DictionaryEntry e = (System.Collections.DictionaryEntry) enumeration.Current;
						envProperties.Add((System.String)e.Key, (System.String)e.Value);
					}
				}
			}
			catch (System.IO.IOException e)
			{
			}
		}
		
		/// <summary>
		/// Sources are tried in this order: settings file, snapshot, live environment variable,
		/// then defaultValue, which is returned without a range check. Only the first source found
		/// is used, so a bad file value returns defaultValue without looking at the environment.
		/// For example, DCE_PACKETSIZE=abc logs "DCE_PACKETSIZE is not integer value." and keeps
		/// 1460.
		/// </summary>
		private int getIntValue(System.String variableName, int defaultValue, int min, int max)
		{
			System.String fValue = (System.String) envTable[variableName];
			System.String fileValue = envProperties.Get(variableName);
			
			try
			{
				if (fValue != null)
				{
					return getIntValue(fValue, min, max, variableName);
				}
				else if (fileValue != null)
				{
					return getIntValue(fileValue, min, max, variableName);
				}
				else
				{
					System.String env = System.Environment.GetEnvironmentVariable(variableName);
					if (env != null)
					{
						return getIntValue(env, min, max, variableName);
					}
					else
					{
						return defaultValue;
					}
				}
			}
			catch (DceBadSyntaxException e)
			{
				System.Console.Error.WriteLine(e.Message);
				Gateway.log.error("Environment.parseEnv", e.Message);
				return defaultValue;
			}
		}
		
		/// <summary>
		/// Throws DceBadSyntaxException for text Int32.Parse rejects, or for a value outside the
		/// inclusive range min..max; the caller turns this into a logged fallback.
		/// </summary>
		private int getIntValue(System.String strValue, int min, int max, System.String variableName)
		{
			int retValue;
			try
			{
				retValue = System.Int32.Parse(strValue);
			}
			catch (System.Exception x)
			{
				throw new DceBadSyntaxException(variableName + " is not integer value.");
			}
			if (!(retValue >= min && retValue <= max))
			{
				throw new DceBadSyntaxException(variableName + " is out of range.");
			}
			return retValue;
		}
	}
}
