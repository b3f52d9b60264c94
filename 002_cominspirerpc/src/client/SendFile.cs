/*
 * send accepts a file and a thread count, then returns at once without doing anything.
 */
namespace com.inspire.rpc.client
{	
	public class SendFile
	{

		public virtual void  send(System.IO.FileInfo path, int numberOfThreads)
		{
		}
	}
}
