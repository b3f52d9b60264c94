/*
 * Wraps one client handle to a monitor, obtained by open over TCP, and sends every later request
 * through that handle. These requests list active configurations, browse drives and directories,
 * and create or open configurations. Each library array it receives is copied into managed strings
 * and then released with its element count. open also records the host and port as the
 * environment's defaults.
 */
using System;
using System.Net;
using System.Text;

public class AMConnection
{
	String _host;
	UInt16 _port;
	IntPtr _clientHandle;

	private AMConnection(String host, UInt16 port, IntPtr clientHandle)
	{
		this._host = host;
		this._port = port;
		this._clientHandle = clientHandle;
	}

	public String host
	{
		get { return this._host; }
	}

	public UInt16 port
	{
		get { return this._port; }
	}

	public IntPtr clientHandle
	{
		get { return this._clientHandle; }
	}

	/// <summary>
	/// Connects with the environment's user name and monitor password and this machine's name from
	/// Dns.GetHostName. The defaults are updated only after connectToMonitor returns.
	/// </summary>
	public static AMConnection open(String monitorHost, UInt16 monitorPort)
	{				
		IntPtr clientHandle;
		AMLib.connectToMonitor(RPCType.TCP, monitorHost, monitorPort, 
			AMEnvironment.instance.userName, Dns.GetHostName(), 
			AMEnvironment.instance.monitorPassword, out clientHandle);

		AMEnvironment.instance.defaultMonitorHost = monitorHost;
		AMEnvironment.instance.defaultMonitorPort = monitorPort;

		return new AMConnection(monitorHost, monitorPort, clientHandle);
	}

	public void close(bool force)
	{
		AMLib.disconnectFromMonitor(this._clientHandle, force);
	}

	/// <summary>
	/// Reads the array size, copies each element through a shared buffer into a FilePath, then
	/// releases the array. An empty array gives an empty result.
	/// </summary>
	public FilePath[] getActiveConfigList()
	{
		IntPtr list;
		AMLib.getActiveConfigurations(this._clientHandle, out list);
		int count = AMLib.getArraySize(list);
		FilePath[] configList = new FilePath[count];
		StringBuilder buffer = new StringBuilder(64, 2048);
		for (int i = 0; i < configList.Length; i++)
		{
			AMLib.getArrayElement(buffer, list, i);
			configList[i] = FilePath.Parse(buffer.ToString());
		}
		AMLib.releaseArray(list, count);
		return configList;
	}

	public DriveDirInfo getDriveDirInfo(String driveLetter, String directory, String fileFilter)
	{
		StringBuilder buffer = new StringBuilder(256, 2048);
		IntPtr pDrives, pDirList, pFileList;

		AMLib.getDirectoryInfo(this._clientHandle, driveLetter, 
			directory, fileFilter, buffer, out pDrives, out pDirList, out pFileList);

		// Only the first character of the directory name is upper-cased, so "c:\work" becomes
		// "C:\work".
		if (char.IsLower(buffer[0]))
			buffer[0] = char.ToUpper(buffer[0]);

		string directoryName = buffer.ToString();

		string[] drives = new String[AMLib.getArraySize(pDrives)];
		for (int i = 0; i < drives.Length; i++)
		{
			AMLib.getArrayElement(buffer, pDrives, i);
			// Each drive entry is reduced to its first character, upper-cased.
			drives[i] = char.ToUpper(buffer[0]).ToString();
		}
		AMLib.releaseArray(pDrives, drives.Length);
		string[] dirList = AMLib.getArray(pDirList, buffer);
		AMLib.releaseArray(pDirList, dirList.Length);
		string[] fileList = AMLib.getArray(pFileList, buffer);
		AMLib.releaseArray(pFileList, fileList.Length);

		return new DriveDirInfo(directoryName, dirList, fileList, drives);
	}

	public DirInfo getDirInfo(String driveLetter, String directory, String fileFilter)
	{
		StringBuilder buffer = new StringBuilder(256, 2048);
		IntPtr pDrives, pDirList, pFileList;

		AMLib.getDirectoryInfo(this._clientHandle, driveLetter, 
			directory, fileFilter, buffer, out pDrives, out pDirList, out pFileList);

		if (char.IsLower(buffer[0]))
			buffer[0] = char.ToUpper(buffer[0]);

		string directoryName = buffer.ToString();

		// The drives array is released without being read, because DirInfo carries no drives.
		AMLib.releaseArray(pDrives, AMLib.getArraySize(pDrives));
		string[] dirList = AMLib.getArray(pDirList, buffer);
		AMLib.releaseArray(pDirList, dirList.Length);
		string[] fileList = AMLib.getArray(pFileList, buffer);
		AMLib.releaseArray(pFileList, fileList.Length);

		return new DirInfo(directoryName, dirList, fileList);
	}

	/// <summary>
	/// Delegates to AMConfig.create; the connection keeps no record of the configurations it
	/// creates or opens.
	/// </summary>
	public AMConfig newConfig(FilePath filePath)
	{
		return AMConfig.create(this, filePath);
	}

	public AMConfig openConfig(FilePath filePath)
	{
		return AMConfig.open(this, filePath);
	}
}
