using System;
namespace com.inspire.rpc.client
{
	using com.inspire.rpc.client;
	
	/// <summary>
	/// Represents a remote Broker server.
	/// </summary>
	/// 
	public class Broker : RemoteService
	{
		/// <summary>
		/// Creates a new Broker.
		/// </summary>
		public Broker(string host, int port)
		{
			this.host = host;
			this.port = port;
		}
		
		/// <summary>
		/// Gets the host name.
		/// </summary>
		/// <returns> the host name.</returns>
		public virtual string getHost()
		{
			return host;
		}
		
		/// <summary>
		/// Gets the unix port.
		/// </summary>
		/// <returns>  the unix port of the Broker.</returns>
		public virtual int getPort()
		{
			return port;
		}
		
		public override string ToString()
		{
			return host + ":" + port;
		}

		/// <summary>
		/// Two brokers are equal when host (including both null) and port match, which keeps them
		/// consistent with GetHashCode for use as keys.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			if (obj == null || !(obj is Broker))
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			Broker broker = (Broker) obj;
			bool objEq = false;
			if (host != null)
			{
				objEq = host.Equals(broker.host);
			}
			else
			{
				objEq = broker.host == null;
			}
			return objEq && port == broker.port;
		}

		public override int GetHashCode()
		{
			// A null host hashes as 0, so the result is just the port.
			return (host == null ? 0 : host.GetHashCode()) ^ port;
		}
		// 
		// host name
		// 
		private string host;
		// 
		// unix port
		// 
		private int port;

	}
}
