/*
 * Describes one server. The internal constructor fixes the address, host name, port and ticket,
 * while accessCount counts uses and getHost may rewrite ipaddress. getHost and
 * incrementAccessCount both lock on the instance.
 */
using System;

namespace com.inspire.rpc.client
{
	public class Server:RemoteService
	{
		private System.String hostname;
		private System.String ipaddress;
		private int port;
		private int ticket;
		
		private int accessCount;

		
		internal Server(System.String hostname, System.String ipaddress, int port, int ticket)
		{
			this.hostname = hostname;
			this.ipaddress = ipaddress;
			this.port = port;
			this.ticket = ticket;
		}
		
        public virtual System.String getHost()
        {
            // In IPv4 mode a leading "::ffff:" prefix, matched without regard to case, is cut off
            // and the field itself is rewritten. Later getHostAddress and ToString calls therefore
            // also see the shortened form. In other modes the address is returned as stored.
            if (EnvList.getEnv().getIpv() == 4)
            {
                    lock(this)
                    {
                        if (System.String.Compare(ipaddress, 0, "::ffff:", 0, 7, true) == 0)
                        {
                            ipaddress = ipaddress.Substring(7, (ipaddress.Length) - (7));
                            Gateway.log.debug("getHost", "IPv4-mapped (IPv6) address mapped back to <" + ipaddress + ">");
                        }
                    }
            }
            return ipaddress;
        }
        public virtual System.Int32 getPort()
        {
            return port;
        }
        public virtual System.String getHostName()
        {
            return hostname;
        }
        public virtual System.String getHostAddress()
        {
            return ipaddress;
        }
        public virtual System.Int32 getTicket()
        {
            return ticket;
        }
		/// <summary>
		/// Uses the same address+hostname#port layout that removeBadServer sends to the broker.
		/// </summary>
		public override System.String ToString()
		{
			return ipaddress + "+" + hostname + "#" + port;
		}
		public virtual int getAccessCount()
		{
			return accessCount;
		}
		public virtual void  incrementAccessCount()
		{
			// Stops at Int32.MaxValue instead of wrapping to a negative count. Locked, as clients
			// on several threads count the same cached server.
			lock (this)
			{
				if (accessCount < System.Int32.MaxValue)
				{
					accessCount++;
				}
			}
		}
	}
}
