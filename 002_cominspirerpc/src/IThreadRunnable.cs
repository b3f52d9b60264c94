/// <summary>
/// IThreadRunnable is the definition for a runnable object that will be added to the ThreadPool for processing. 
/// </summary>
public interface IThreadRunnable
{
	/// <summary>
	/// Entry point the thread pool calls to process this object; it takes no arguments and returns
	/// nothing, so any result or failure must be kept on the object itself.
	/// </summary>
	void Run();
}
