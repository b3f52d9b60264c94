/*
 * Represents a named interface with its list of ServerList entries and its creation time. Every
 * list access locks the instance, Clone copies the list and each entry, and isValid treats the
 * object as stale once it is older than Env's server list timeout.
 */
using System;

namespace com.inspire.rpc.client
{
	
	
	public class Interface : System.ICloneable
	{
		/// <summary>
		/// Creation time in milliseconds from a fixed base; only differences of it are used.
		/// </summary>
		private long startTime;
		private System.String name;
		private System.Collections.ArrayList vctServList;
		
		internal Interface(System.String name, System.Collections.ArrayList vctServList)
		{
			this.name = name;
			// A null list becomes an empty synchronized one, so the other methods never see null.
			this.vctServList = vctServList == null?System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10)):vctServList;
			startTime = (System.DateTime.Now.Ticks - 621355968000000000) / 10000;
		}
		
		public virtual System.String getName()
		{
			return name;
		}
		
		public virtual int getServerListCount()
		{
			Interface _;
			System.Threading.Monitor.Enter(_ = this);
			try
			{
				return vctServList.Count;
			}
			finally
			{
				System.Threading.Monitor.Exit(_);
			}
		}
		
		public virtual ServerList getServerList(int index)
		{
			Interface _;
			System.Threading.Monitor.Enter(_ = this);
			try
			{
				return (ServerList) vctServList[index];
			}
			finally
			{
				System.Threading.Monitor.Exit(_);
			}
		}
		
		/// <summary>
		/// Returns the live list, not a copy; the lock covers only the return, so callers that
		/// change the list do so outside this object's lock.
		/// </summary>
		public virtual System.Collections.ArrayList getServerList()
		{
			Interface _;
			System.Threading.Monitor.Enter(_ = this);
			try
			{
				return vctServList;
			}
			finally
			{
				System.Threading.Monitor.Exit(_);
			}
		}
		
		public virtual void  removeServerListAt(int index)
		{
			Interface _;
			System.Threading.Monitor.Enter(_ = this);
			try
			{
				vctServList.RemoveAt(index);
			}
			finally
			{
				System.Threading.Monitor.Exit(_);
			}
		}

		public virtual System.Object Clone()
		{
			// Copied under this object's lock, like every other access to the list.
			System.Threading.Monitor.Enter(this);
			try
			{
				Interface interf = (Interface) this.MemberwiseClone();
				
				if (vctServList != null)
				{
					// ArrayList.Clone copies only references, so each slot is then replaced with a
					// clone of its ServerList.
					interf.vctServList = (System.Collections.ArrayList) vctServList.Clone();
					for (int i = vctServList.Count - 1; i >= 0; i--)
					{
						ServerList sl = (ServerList) vctServList[i];
						interf.vctServList[i] = sl.Clone();
					}
				}
				return interf;
			}
			catch (System.Exception e)
			{
				// Any failure while copying yields null instead of an exception.
				return null;
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Reads the current shared Env on every call. With DCE_CLTIMEOUT=3600, an instance stays
		/// valid for less than 3,600,000 ms after creation.
		/// </summary>
		public virtual bool isValid()
		{
			Env env = com.inspire.rpc.client.EnvList.getEnv();
			int serverListTimeout = env.getServerListTimeout();
			
			return ((System.DateTime.Now.Ticks - 621355968000000000) / 10000 - startTime) < (1000L * serverListTimeout);
		}
		
		public override System.String ToString()
		{
			return "interface=" + name + ", serverlists=" + SupportClass.CollectionToString(vctServList);
		}
	}
}
