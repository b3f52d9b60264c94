/*
 * Holds the state of one asynchronous RPC: the CallBack that receives the result, a map from keys
 * to tag strings and a map from keys to string arrays, both wrapped with Hashtable.Synchronized. A
 * missing key gives null from getTag and getStringArray.
 */
namespace com.inspire.rpc.client
{
	using System.Collections;
	using com.inspire.rpc.shared;

	/// <summary>
	/// Class AsyncTable
	/// </summary>
	public class AsyncTable
	{
		private AsyncTable()
		{
		}

		public AsyncTable(CallBack callBack)
		{
			if (callBack == null)
			{
				throw new DceNoSuchFuncException();
			}
			this.callBack = callBack;
			// For a CallBackBase this resets the stored result, completion flag and exception, so
			// a CallBack reused for a new call starts empty.
			this.callBack.clear();
		}

		public virtual CallBack getCallBack()
		{
			return callBack;
		}

		public virtual void addTag(string key, string tag)
		{
			outVarTagMap[key] = tag;
		}

		public virtual string getTag(string key)
		{
			return (string)outVarTagMap[key];
		}

		public virtual string[] getStringArray(string tag)
		{
			return (string[])asyncTable[tag];
		}
		
		public virtual void putStringArray(string key, string[] array)
		{
			asyncTable[key] = array;
		}

		// 
		// private parameter
		// 
		private CallBack callBack = null;
		private Hashtable asyncTable = Hashtable.Synchronized(new Hashtable());
		private Hashtable outVarTagMap = Hashtable.Synchronized(new Hashtable());
		// end of private parameter
	}
}
