/*
 * Holds one monitored service as a tree node, with its type, its attribute and file-data string
 * arrays, and the AMConfig that supplies the connection handle and file path. Every remote action
 * goes through AMLib and is keyed by the node's UUID attribute. update sends new values, then
 * reads the stored data back and reloads the node. start and stop also set the node's local status
 * after sending their command.
 */
using System;
using System.Text;
using System.Windows.Forms;

public class ServiceNode : TreeNode
{
	private const byte TYPE_NONE = 0;
	private const byte TYPE_SERVER_INSTANCE = ServiceType.SERVER_INSTANCE;
	private const int ATTRIBUTE_SIZE = ServiceAttributes.TOTAL;
	private const int IMAGE_BROKER = AMIcons.BROKER;
	private const int IMAGE_SERVICE = AMIcons.SERVICE;
	private const int SERVICE_BOOT = ServiceState.STARTING;
	private const int SERVICE_SHUTDOWN = ServiceState.STOP;

	private byte _serviceType;
	private string[] _attributes;
	private string[] _fileDatas;
	private AMConfig _config;

	/// <summary>
	/// Both arrays start with null entries. The attribute array is always ServiceAttributes.TOTAL
	/// long, and the file-data length is set by the caller.
	/// </summary>
	public ServiceNode(AMConfig config, int fileDataLen)
	{
	    _serviceType = TYPE_NONE;
	    _config = config;
	    _attributes = new string [ATTRIBUTE_SIZE];
	    _fileDatas = new string [fileDataLen];
	}

	/// <summary>
	/// "ENV" nodes get the full file-data array; any other type gets the shorter DAP layout.
	/// </summary>
	public ServiceNode(AMConfig config, string fileType) : this(config, (fileType == FileAttributes.ENV) ? EnvFileAttributes.TOTAL : DapFileAttributes.TOTAL)
	{
	}

	public void update(string[] attributes, string[] fileDatas)
	{
	    // Native vectors are allocated here and freed in finally. Each earlier free resets its
	    // pointer to Zero, so finally frees only what is still held.
	    IntPtr vector = IntPtr.Zero;
	    IntPtr lines = IntPtr.Zero;
	    try
	    {
		AMLib.newClientInstanceVector(out vector);
		AMLib.newClientFileVector(1, out lines);
		AMLib.setClientInstanceVector(vector, attributes);
		AMLib.setClientFileVector(lines, fileDatas);
		
		// The buffer starts with this node's UUID and is passed to the set call, then to the node
		// load. Its capacity is capped at 2048 characters.
		StringBuilder buf = new StringBuilder(80, 2048);
		buf.Append(_attributes[ServiceAttributes.UUID]);

		// Server instances use the instance set/get/load calls, and every other type uses the
		// service/broker calls. Each branch frees the sent vectors before the get call reuses the
		// same variables.
		if (_serviceType == TYPE_SERVER_INSTANCE)
		{
		    AMLib.setServerInstanceData(_config.connection.clientHandle, config.filePath.fullPath,
			buf, vector, lines);
		    
		    if (vector != IntPtr.Zero)
		    {
			AMLib.freeClientInstanceVector(vector);
			vector = IntPtr.Zero;
		    }

		    if (lines != IntPtr.Zero)
		    {
			AMLib.freeClientFileVector(lines);
			lines = IntPtr.Zero;
		    }

		    AMLib.getServerInstanceData(_config.connection.clientHandle, config.filePath.fullPath,
			_attributes[ServiceAttributes.UUID], out vector, out lines);
		    
		    AMLib.loadInstanceNode(this, vector, lines, buf);
		}
		else
		{
		    AMLib.setServiceData(_config.connection.clientHandle, config.filePath.fullPath,
			buf, vector, lines);
		    
		    if (vector != IntPtr.Zero)
		    {
			AMLib.freeClientInstanceVector(vector);
			vector = IntPtr.Zero;
		    }

		    if (lines != IntPtr.Zero)
		    {
			AMLib.freeClientFileVector(lines);
			lines = IntPtr.Zero;
		    }

		    AMLib.getServiceData(_config.connection.clientHandle, config.filePath.fullPath,
			_attributes[ServiceAttributes.UUID], out vector, out lines);
		    
		    AMLib.loadBrokerNode(this, vector, lines, buf);
		}
	    }
	    finally
	    {
		if (vector != IntPtr.Zero)
		{
		    AMLib.freeClientInstanceVector(vector);
		    vector = IntPtr.Zero;
		}

		if (lines != IntPtr.Zero)
		{
		    AMLib.freeClientFileVector(lines);
		    lines = IntPtr.Zero;
		}
	    }
	}

	public void ping()
	{
	    sendCommand(ServiceCommand.PING);
	}

	public void start()
	{
	    sendCommand(ServiceCommand.START);
	    // The status is set only after sendCommand returns, so if the command throws, the status
	    // is left unchanged.
	    _attributes[ServiceAttributes.STATUS] = SERVICE_BOOT.ToString();
	}

	public void stop()
	{
	    sendCommand(ServiceCommand.STOP);
	    _attributes[ServiceAttributes.STATUS] = SERVICE_SHUTDOWN.ToString();
	}

	private void sendCommand(string command)
	{
	    AMLib.sendServiceCommand(_config.connection.clientHandle, _config.filePath.fullPath,
		_attributes[ServiceAttributes.UUID], command);
	}

	public void getLog(StringBuilder buf, byte type)
	{
	    AMLib.getServerFile(_config.connection.clientHandle, _config.filePath.fullPath,
		_attributes[ServiceAttributes.UUID], type, buf);
	}

	public byte serviceType
	{
	    get { return _serviceType; }
	    // Setting the type also sets both image indexes: the service icon for a server instance
	    // and the broker icon for any other type.
	    set { SelectedImageIndex = ImageIndex = ((_serviceType = value) == TYPE_SERVER_INSTANCE)
			? IMAGE_SERVICE : IMAGE_BROKER; }
	}

	public string[] attributes
	{
	    get { return _attributes; }
	}

	public string[] fileDatas
	{
	    get { return _fileDatas; }
	}

	public AMConfig config
	{
	    get { return _config; }
	}
}
