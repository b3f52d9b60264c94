/*
 * Process-wide registry of pending asynchronous receive threads, keyed by RPC id. A receive thread
 * registers itself when constructed and unregisters when its run ends, cancellation looks threads
 * up here, and the count limits new async calls. The map is static and synchronized, and a second
 * registration with the same id replaces the first.
 */
namespace com.inspire.rpc.client
{
	using com.inspire.rpc.shared;
	using System.Collections;
	
	public class AsyncThreadRepository
	{
		private AsyncThreadRepository()
		{
		}

		public static AsyncThreadRepository getInstance()
        {
            return instance;
		}

		public virtual int getNumberOfThreads()
		{
			return repository.Count;
		}

		public virtual AsyncReceiveThread get(string RPCid)
		{
			return (AsyncReceiveThread) repository[RPCid];
		}

		public virtual void  register(AsyncReceiveThread t)
		{
			lock (repository.SyncRoot)
			{
				repository[t.getRPCid()] = t;
			}
		}

		public virtual void  unregister(string RPCid)
		{
			AsyncReceiveThread t = (AsyncReceiveThread) repository[RPCid];
			if (t != null)
			{
				lock (repository.SyncRoot)
				{
					repository.Remove(RPCid);
				}
			}
		}

		private static readonly AsyncThreadRepository instance = new AsyncThreadRepository();

		private static Hashtable repository = System.Collections.Hashtable.Synchronized(new Hashtable());
	}
}
