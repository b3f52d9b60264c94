namespace com.inspire.rpc.client
{
	/// <summary>
	/// Provides access to host remote service.
	/// </summary>
	public interface RemoteService
	{
		/// <summary>
		/// Host name of the machine that provides the remote service.
		/// </summary>
		string getHost();

		/// <summary>
		/// Port to connect to on that host.
		/// </summary>
		int getPort();
	}
}
