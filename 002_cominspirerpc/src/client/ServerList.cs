/*
 * Parses a server list string into Server entries, shuffles them once, and then hands out servers,
 * mostly the one with the fewest recorded accesses. The constructor runs parse2 and then shuffle,
 * so each instance starts in a random order. vctServer is a synchronized ArrayList, and the public
 * methods also lock this, so counting, lookup and removal do not interleave. ServerLookup removes
 * servers that fail to connect, and its createConnection raises the access count that
 * getLeastAccessedServer compares.
 */
namespace com.inspire.rpc.client
{
	using System;
	public class ServerList : System.ICloneable
	{
		/// <summary>
		/// Copies the object shallowly, then gives the copy its own ArrayList, so adding or
		/// removing servers on one does not change the other; the Server objects themselves stay
		/// shared. Any exception yields null.
		/// </summary>
		public virtual System.Object Clone()
		{
			try
			{
				ServerList ret = (ServerList) MemberwiseClone();
				if (this.vctServer != null)
				{
					ret.vctServer = (System.Collections.ArrayList) this.vctServer.Clone();
				}
				return ret;
			}
			catch (System.Exception)
			{
				return null;
			}
		}
		
		private void  shuffle(System.Collections.ArrayList vec)
		{
			lock (this)
			{
				int s = vec.Count;
				if (s < 2)
					return ;
				
				// Every place takes part. For four servers, index 0 swaps with 0..3, index 1 with
				// 1..3, index 2 with 2..3, index 3 with itself.
				for (int i = 0; i < s; i++)
				{
					int j = i + randomInt(s - i);
					swap(vec, i, j);
				}
			}
		}
		
		private int randomInt(int bound)
		{
			// Returns a value in 0..bound-1, so bound must be positive; shuffle passes s - i,
			// which is at least 1.
			return System.Math.Abs(rand.Next() % bound);
		}
		
		private void  swap(System.Collections.ArrayList vec, int i, int j)
		{
			if (i == j)
				return ;
				
			System.Object o = vec[i];
			vec[i] = vec[j];
			vec[j] = o;
		}
		
		/// <summary>
		/// Separators for parse2: '|' between entries, '+' after the address, and '#' between the
		/// remaining three values.
		/// </summary>
		private const char PLUS = '+';
		private const char HASH = '#';
		private const char PIPE = '|';
		
		/// <summary>
		/// States of the token parser in parse, which starts directly in STATE_PORTNUM; a state
		/// with no case in its switch, such as STATE_ERROR, just skips tokens until the tokenizer
		/// returns -1.
		/// </summary>
		private const int STATE_IPADDR = 0;
		private const int STATE_HOSTNAME = 1;
		private const int STATE_PORTNUM = 2;
		private const int STATE_TICKET = 3;
		private const int STATE_END = 4;
		private const int STATE_ERROR = 5;
		
		private SupportClass.StreamTokenizerSupport st;
		private System.String tmpHostname;
		private System.String tmpHostaddress;
		private System.String tmpPort;
		private System.String tmpTicket;
		private System.Collections.ArrayList vctServer;
		private Broker broker;
		private System.Random rand = new System.Random();
		
		internal ServerList(System.String serverListData, Broker broker) : base()
		{
			this.broker = broker;
			// Initial capacity 10; the synchronized wrapper guards single calls, and the methods
			// below add lock(this) around them.
			vctServer = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			
			// Parsing must come first, or shuffle would act on an empty list.
			parse2(serverListData);
			shuffle(vctServer);
		}
		
		public override System.String ToString()
		{
			return "broker=" + broker + ", serverlist=" + SupportClass.CollectionToString(vctServer);
		}
		
		public virtual int getServerCount()
		{
			lock (this)
			{
				return vctServer.Count;
			}
		}
		
		public virtual Server getServer(int index)
		{
			lock (this)
			{
				return (Server) vctServer[index];
			}
		}
		
		/// <summary>
		/// Returns the first server with access count 0 at once; otherwise the one with the lowest
		/// count, with ties going to the earlier entry because the test is strict. Counts 3, 1, 1
		/// pick the second entry. An empty list returns null.
		/// </summary>
		public virtual Server getLeastAccessedServer()
		{
			lock (this)
			{
				Server ls = null;
				System.Collections.IEnumerator e = vctServer.GetEnumerator();
				
				while (e.MoveNext())
				{
					Server s = (Server) e.Current;
					int cnt = s.getAccessCount();
					
					if (cnt == 0)
						return s;
						
					if ((ls == null) || (cnt < ls.getAccessCount()))
					{
						ls = s;
					}
				}
				return ls;
			}
		}
		
		public virtual void  addServer(Server server)
		{
			lock (this)
			{
				vctServer.Add(server);
			}
		}
		
		public virtual void  removeServer(Server server)
		{
			lock (this)
			{
				// Removes the first entry equal to server; nothing happens if it is absent.
				vctServer.Remove(server);
			}
		}
		
		public virtual void  removeServerAt(int index)
		{
			lock (this)
			{
				vctServer.RemoveAt(index);
			}
		}
		
		public virtual Broker getBroker()
		{
			return broker;
		}
		
		
		/// <summary>
		/// Each '|' piece must look like address+x#port#ticket; "a+b#80#1" becomes new Server("b",
		/// "a", 80, 1). Pieces without '+' or without exactly three '#' parts are skipped. A
		/// non-numeric port or ticket makes Int32.Parse throw out of the constructor.
		/// </summary>
		private void  parse2(System.String serverlist)
		{
			System.String[] tokens = com.inspire.rpc.client.util.StringUtils.split(serverlist, PIPE);
			for (int i=0; i<tokens.Length; i++)
			{
				System.String line = tokens[i];
				int n = line.IndexOf(PLUS);
				if (n != -1)
				{
					System.String[] values = com.inspire.rpc.client.util.StringUtils.split(line.Substring(n+1), HASH);
					if (values.Length == 3)
					{
						Server s = new Server(values[0], line.Substring(0, n), System.Int32.Parse(values[1]), System.Int32.Parse(values[2]));
						vctServer.Add(s);
					}
				}
			}
		}
		
		/// <summary>
		/// Takes the text before the first '/' and the text before the first ':' after it, then
		/// tokenizes what follows both plus two separator characters. Every character is a word
		/// character except '#' and '|', which come back as single tokens.
		/// </summary>
		private void  parse(System.String serverlist)
		{
			int state = STATE_IPADDR;
			
			tmpHostname = "";
			tmpHostaddress = "";
			tmpPort = "";
			tmpTicket = "";
			
			System.String[] serverListSplit = serverlist.Split('/');
			tmpHostaddress = serverListSplit[0];
			System.String[] hostNameTmp = serverListSplit[1].Split(':');
			tmpHostname = hostNameTmp[0];
			System.IO.StringReader reader = new System.IO.StringReader(serverlist.Substring(tmpHostaddress.Length + tmpHostname.Length + 2));
			st = new SupportClass.StreamTokenizerSupport(reader);
			st.ResetSyntax();
			st.WordChars(0, 65535);
			st.OrdinaryChar(HASH);
			st.OrdinaryChar(PIPE);
			state = STATE_PORTNUM;
			
			try
			{
				while (state != STATE_END)
				{
					int tokentype = st.NextToken();
					if (tokentype == -1)
						state = STATE_END;
					
					switch (state)
					{
						case STATE_PORTNUM: 
							state = doStatePortNum(tokentype);
							break;
						
						case STATE_TICKET: 
							state = doStateTicket(tokentype);
							break;
						}
				}
			}
			catch (System.Exception e)
			{
				Gateway.log.error("ServerList.parse", "Exception in ServerList parser: " + e);
			}
		}
		
		/// <summary>
		/// A word is kept as the port, and '#' moves on to the ticket; any other token logs an
		/// error and returns STATE_ERROR.
		/// </summary>
		private int doStatePortNum(int token)
		{
			switch (token)
			{
				case SupportClass.StreamTokenizerSupport.TT_WORD: 
					tmpPort = st.sval;
					return STATE_PORTNUM;
				
				case HASH: 
					return STATE_TICKET;
				
				default: 
					Gateway.log.error("ServerList.doStatePortNum", "Error in PortNum State");
					return STATE_ERROR;

			}
		}
		
		private int doStateTicket(int token)
		{
			switch (token)
			{
				case SupportClass.StreamTokenizerSupport.TT_WORD: 
					tmpTicket = st.sval;
					return STATE_TICKET;
				
				// '|' ends an entry: the collected fields become a Server and are cleared for the
				// next one. A parse failure here is caught and logged by parse.
				case PIPE: 
					Server s = new Server(tmpHostname, tmpHostaddress, System.Int32.Parse(tmpPort), System.Int32.Parse(tmpTicket));
					vctServer.Add(s);
					tmpHostname="";
					tmpHostaddress="";
					tmpPort="";
					tmpTicket="";
					return STATE_IPADDR;
				
				default: 
					Gateway.log.error("ServerList.doStateTicket", "Error in TicketNum State");
					return STATE_ERROR;

			}
		}
	}
}
