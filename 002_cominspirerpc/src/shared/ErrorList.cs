namespace com.inspire.rpc.shared
{
	/// <summary>
	/// Marks the classes that work with the remote error numbers; the numbers themselves are in
	/// ErrorList_Fields.
	/// </summary>
	public interface ErrorList
	{
	}
}
