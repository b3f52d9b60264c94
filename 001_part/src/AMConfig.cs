/*
 * Represents one configuration file opened through a monitor connection as a tree node, and builds
 * beneath it a tree of broker and server-instance nodes read from the native library. A
 * configuration comes only from create or open, and every later operation passes the connection's
 * client handle and the file's full path to the library. Loading and refreshing both handle
 * brokers before instances, because parent lookup searches the shared service list and can only
 * find nodes already added. Every node loaded or added is kept in that flat list as well as in the
 * tree, and removal takes nodes out of both.
 */
using System;
using System.Text;
using System.Collections;
using System.Windows.Forms;

public class AMConfig : TreeNode
{
	/// <summary>
	/// Tracked locally. It is set by open, startManagement and stopManagement, and cleared during a
	/// broker refresh when a broker reports UNMANAGED.
	/// </summary>
	bool _isActive;
	/// <summary>
	/// _configType is compared with FileType.ENV and FileType.DAP in findParentNode, and any other
	/// value leaves every node at the root. _accessStatus holds the AccessStatus value last set by
	/// open, lockup or unlock.
	/// </summary>
	byte _configType, _accessStatus;
	FilePath _filePath;
	/// <summary>
	/// Flat list of every broker and instance node under this configuration, whatever its depth in
	/// the tree. It is used for parent lookup, UUID search and refresh matching.
	/// </summary>
	IList _serviceList;
	AMConnection _conn;

	/// <summary>
	/// Private, so instances come only from create and open.
	/// </summary>
	private AMConfig(AMConnection conn, FilePath filePath, byte configType, byte accessStatus, bool isActive)
	{
		this._conn = conn;
		this._filePath = filePath;
		this._configType = configType;
		this._accessStatus = accessStatus;
		this._isActive = isActive;
		this._serviceList = new ArrayList();
		this.Text = filePath.fileName;
		this.ImageIndex = this.SelectedImageIndex = AMIcons.CONFIG;
	}

	/// <summary>
	/// Asks the library for a new ENV configuration at the path, then wraps it as unlocked and
	/// inactive with an empty service list. No nodes are loaded.
	/// </summary>
	public static AMConfig create(AMConnection conn, FilePath filePath)
	{
		AMLib.newConfiguration(conn.clientHandle, FileType.ENV, filePath.fullPath);
		return new AMConfig(conn, filePath, FileType.ENV, AccessStatus.UNLOCKED, false);
	}

	/// <summary>
	/// Opens an existing file and takes its type and active flag from the library's reply. The list
	/// and file-data outputs are not read here; nodes are loaded separately by loadServiceNodeTree.
	/// </summary>
	public static AMConfig open(AMConnection conn, FilePath filePath)
	{		
		byte configType;
		bool isActive, isLocked;
		IntPtr list, fileDataList;

		AMLib.openConfiguration(conn.clientHandle, filePath.fullPath,
			out configType, out isActive, out isLocked, out list, out fileDataList);

		// Opening reports only whether the file is locked, so a locked file gets READONLY. lockup
		// sets LOCKED and unlock sets UNLOCKED, which lets the tool tell a lock taken in this
		// session from one found at open.
		byte accessStatus = isLocked ? AccessStatus.READONLY : AccessStatus.UNLOCKED;

		return new AMConfig(conn, filePath, configType, accessStatus, isActive);
	}

	public void close(bool force)
	{
		AMLib.closeConfiguration(this._conn.clientHandle, this._filePath.fullPath, force);
	}

	public void save()
	{
		AMLib.saveConfiguration(this._conn.clientHandle, this._filePath.fullPath);
	}

	/// <summary>
	/// The stored path is replaced only after the library call returns, so later save, lock and
	/// management calls use the new path.
	/// </summary>
	public void saveAs(FilePath filePath)
	{
		AMLib.saveConfigurationAs(this._conn.clientHandle, this._filePath.fullPath, filePath.fullPath);
		this._filePath = filePath; 
	}

	/// <summary>
	/// Brokers come first because instance nodes look up their parents among nodes already in the
	/// service list.
	/// </summary>
	public void loadServiceNodeTree()
	{
		this.loadBrokerNodeTree();
		this.loadInstanceNodeTree();		
	}

	/// <summary>
	/// The copy starts with every current node, and each update pass removes the nodes it matches
	/// by UUID. Whatever is left was not reported by the monitor, so it is taken out of both the
	/// list and the tree. If the library reports no brokers, for example, the broker pass returns
	/// early and every broker node stays in the copy and is removed.
	/// </summary>
	public void updateServiceNodeTree()
	{
		IList tmpServiceList = new ArrayList(this._serviceList);
		this.updateBrokerNodeTree(tmpServiceList);
		this.updateInstanceNodeTree(tmpServiceList);

		foreach (ServiceNode node in tmpServiceList)
		{
			this._serviceList.Remove(node);
			node.Parent.Nodes.Remove(node);
		}
		tmpServiceList.Clear();
	}

	/// <summary>
	/// The flag changes only after the library call returns; stopManagement follows the same order.
	/// </summary>
	public void startManagement()
	{
		AMLib.startManagement(this._conn.clientHandle, this._filePath.fullPath);
		this._isActive = true;
	}

	public void stopManagement()
	{
		AMLib.stopManagement(this._conn.clientHandle, this._filePath.fullPath);
		this._isActive = false;
	}

	public void lockup(String password)
	{
		AMLib.lockConfiguration(this._conn.clientHandle, this._filePath.fullPath, password);
		this._accessStatus = AccessStatus.LOCKED;
	}

	public void unlock(String password)
	{
		AMLib.unlockConfiguration(this._conn.clientHandle, this._filePath.fullPath, password);
		this._accessStatus = AccessStatus.UNLOCKED;
	}

	/// <summary>
	/// Linear search of the flat list, comparing the UUID attribute by value. Returns the first
	/// match, or null when none matches.
	/// </summary>
	public ServiceNode findNodeByUuid(string uuid)
	{
		foreach (ServiceNode node in this._serviceList)		
			if (node.attributes[ServiceAttributes.UUID] == uuid)
				return node;

		return null;
	}

	/// <summary>
	/// Adds a node for each broker or service the library lists for this file. The vector filled by
	/// getServiceIdentifierList is freed right after the count is read. Each identifier is then
	/// fetched through the connection handle, count times. Each pointer is set to IntPtr.Zero after
	/// it is freed, so the finally block never frees it a second time.
	/// </summary>
	private void loadBrokerNodeTree()
	{
		IntPtr list = IntPtr.Zero;
		IntPtr fileDataList = IntPtr.Zero;

		try {
			AMLib.newClientInstanceVector(out list);
			uint count;
			AMLib.getServiceIdentifierList(this._conn.clientHandle, this._filePath.fullPath, 
				SearchKeys.ALLSERVICES, list, out count);

			// With no services there is nothing to add, and the finally block frees the vector.
			if (count == 0)
				return;

			if (list != IntPtr.Zero) 
			{
				AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
			}

			// One buffer serves every string read here. Its capacity may grow to 2048 characters
			// and no further.
			StringBuilder buffer = new StringBuilder(64, 2048);			
			string uuid;					
			ServiceNode node;

			while (count-- > 0)
			{
				AMLib.getNextServiceIdentifierFromList(this._conn.clientHandle, out list);
				AMLib.getArrayElement(buffer, list, ServiceAttributes.UUID);
				uuid = buffer.ToString();

				if (list != IntPtr.Zero) 
				{
					AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
				}

				// The UUID fetches the full attribute vector and the file-data vector. The file
				// type read from the file-data vector is passed to the node's constructor.
				AMLib.getServiceData(this._conn.clientHandle, this._filePath.fullPath,
					uuid, out list, out fileDataList);
				AMLib.getArrayElement(buffer, fileDataList, FileAttributes.FILETYPE);
				node = new ServiceNode(this, buffer.ToString());
				// Attributes must be loaded before initBrokerNode and findParentNode read them.
				// The node joins the service list only after its parent is found, so it can never
				// match itself. A sub-broker listed before its parent broker finds no match and is
				// placed under the configuration node.
				AMLib.loadBrokerNode(node, list, fileDataList, buffer);
				initBrokerNode(node, buffer);
				this.findParentNode(node, buffer).Nodes.Add(node);
				this._serviceList.Add(node);

				if (list != IntPtr.Zero) 
				{
					AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
				}

				if (fileDataList != IntPtr.Zero) 
				{ 
					AMLib.freeClientFileVector(fileDataList);	fileDataList = IntPtr.Zero;
				}
			}
		} finally {

			if (list != IntPtr.Zero) 
			{
				AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
			}

			if (fileDataList != IntPtr.Zero) 
			{ 
				AMLib.freeClientFileVector(fileDataList);	fileDataList = IntPtr.Zero;
			}
		}
	}

	/// <summary>
	/// Runs the same sequence as loadBrokerNodeTree over server instances, using the server
	/// identifier calls and loadInstanceNode. It runs after the broker pass, so findParentNode can
	/// match instances to broker nodes.
	/// </summary>
	private void loadInstanceNodeTree()
	{
		IntPtr list = IntPtr.Zero;
		IntPtr fileDataList = IntPtr.Zero;

		try {
			AMLib.newClientInstanceVector(out list);
			uint count;
			AMLib.getServerIdentifierList(this._conn.clientHandle, this._filePath.fullPath, 
				SearchKeys.ALLSERVICES, list, out count);

			if (count == 0)
				return;

			if (list != IntPtr.Zero) 
			{
				AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
			}

			StringBuilder buffer = new StringBuilder(64, 2048);			
			string uuid;					
			ServiceNode node;

			while (count-- > 0)
			{
				AMLib.getNextServerIdentifierFromList(this._conn.clientHandle, out list);
				AMLib.getArrayElement(buffer, list, ServiceAttributes.UUID);
				uuid = buffer.ToString();

				if (list != IntPtr.Zero) 
				{
					AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
				}

				AMLib.getServerInstanceData(this._conn.clientHandle, this._filePath.fullPath,
					uuid, out list, out fileDataList);
				AMLib.getArrayElement(buffer, fileDataList, FileAttributes.FILETYPE);
				node = new ServiceNode(this, buffer.ToString());
				AMLib.loadInstanceNode(node, list, fileDataList, buffer);
				initInstanceNode(node, buffer);
				this.findParentNode(node, buffer).Nodes.Add(node);
				this._serviceList.Add(node);

				if (list != IntPtr.Zero) 
				{
					AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
				}

				if (fileDataList != IntPtr.Zero) 
				{ 
					AMLib.freeClientFileVector(fileDataList);	fileDataList = IntPtr.Zero;
				}
			}
		} finally {

			if (list != IntPtr.Zero) 
			{
				AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
			}

			if (fileDataList != IntPtr.Zero) 
			{ 
				AMLib.freeClientFileVector(fileDataList);	fileDataList = IntPtr.Zero;
			}
		}
	}

	/// <summary>
	/// Walks the monitor's current broker list and matches each UUID against the nodes still in
	/// tmpServiceList. A match is refreshed in place and removed from tmpServiceList. A UUID with
	/// no match gets a new node that is initialised, placed under its parent and added to the
	/// service list, but not to tmpServiceList.
	/// </summary>
	private void updateBrokerNodeTree(IList tmpServiceList)
	{
		IntPtr list = IntPtr.Zero;
		IntPtr fileDataList = IntPtr.Zero;

		try {
			AMLib.newClientInstanceVector(out list);
			uint count;
			AMLib.getServiceIdentifierList(this._conn.clientHandle, this._filePath.fullPath, 
				SearchKeys.ALLSERVICES, list, out count);

			if (count == 0)
				return;

			if (list != IntPtr.Zero) 
			{
				AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
			}

			int i;
			StringBuilder buffer = new StringBuilder(64, 2048);			
			string uuid;					
			ServiceNode node, candidate = null;
			
			while (count-- > 0)
			{
				AMLib.getNextServiceIdentifierFromList(this._conn.clientHandle, out list);
				AMLib.getArrayElement(buffer, list, ServiceAttributes.UUID);
				uuid = buffer.ToString();

				if (list != IntPtr.Zero) 
				{
					AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
				}

				AMLib.getServiceData(this._conn.clientHandle, this._filePath.fullPath,
					uuid, out list, out fileDataList);				
				node = null;

				// When no candidate matches, the loop ends with i equal to the count, which is the
				// test below for a new node. With an empty copy, i is 0 and equals the count of 0.
				for (i = 0; i < tmpServiceList.Count; i++)
				{
					candidate = (ServiceNode) tmpServiceList[i];
					if (candidate.attributes[ServiceAttributes.UUID] == uuid)
					{
						node = candidate;
						break;
					}
				}

				if (node == null)
				{
					AMLib.getArrayElement(buffer, fileDataList, FileAttributes.FILETYPE);
					node = new ServiceNode(this, buffer.ToString());
				}

				// Runs for matched and new nodes alike, so an existing node's attributes are
				// overwritten with the monitor's current values. Its tree position and text are
				// not recomputed.
				AMLib.loadBrokerNode(node, list, fileDataList, buffer);

				if (i == tmpServiceList.Count)
				{
					initBrokerNode(node, buffer);
					this.findParentNode(node, buffer).Nodes.Add(node);
					this._serviceList.Add(node);
				}
				else
				{
					// If any broker reports UNMANAGED, the whole configuration is marked inactive.
					// A missing or non-numeric status is ignored and the flag is left as it is.
					tmpServiceList.RemoveAt(i);
					// check if broker is inactive
					if (this._isActive)
					{
						try {
							if (ServiceState.UNMANAGED == int.Parse(node.attributes[ServiceAttributes.STATUS]))
								this._isActive = false;
						} catch (SystemException) {}
					}
				}		

				if (list != IntPtr.Zero) 
				{
					AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
				}

				if (fileDataList != IntPtr.Zero) 
				{ 
					AMLib.freeClientFileVector(fileDataList);	fileDataList = IntPtr.Zero;
				}
			}					
		} finally {

			if (list != IntPtr.Zero) 
			{
				AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
			}

			if (fileDataList != IntPtr.Zero) 
			{ 
				AMLib.freeClientFileVector(fileDataList);	fileDataList = IntPtr.Zero;
			}
		}
	}

	/// <summary>
	/// Instance counterpart of updateBrokerNodeTree, with the same UUID matching and the same test
	/// on i for new nodes. It does not touch the active flag.
	/// </summary>
	private void updateInstanceNodeTree(IList tmpServiceList)
	{
		IntPtr list = IntPtr.Zero;
		IntPtr fileDataList = IntPtr.Zero;

		try {
			AMLib.newClientInstanceVector(out list);
			uint count;
			AMLib.getServerIdentifierList(this._conn.clientHandle, this._filePath.fullPath, 
				SearchKeys.ALLSERVICES, list, out count);

			if (count == 0)
				return;

			if (list != IntPtr.Zero) 
			{
				AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
			}

			int i;
			StringBuilder buffer = new StringBuilder(64, 2048);			
			string uuid;					
			ServiceNode node, candidate = null;
			
			while (count-- > 0)
			{
				AMLib.getNextServerIdentifierFromList(this._conn.clientHandle, out list);
				AMLib.getArrayElement(buffer, list, ServiceAttributes.UUID);
				uuid = buffer.ToString();

				if (list != IntPtr.Zero) 
				{
					AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
				}

				AMLib.getServerInstanceData(this._conn.clientHandle, this._filePath.fullPath,
					uuid, out list, out fileDataList);				
				node = null;

				for (i = 0; i < tmpServiceList.Count; i++)
				{
					candidate = (ServiceNode) tmpServiceList[i];
					if (candidate.attributes[ServiceAttributes.UUID] == uuid)
					{
						node = candidate;
						break;
					}
				}

				if (node == null)
				{
					AMLib.getArrayElement(buffer, fileDataList, FileAttributes.FILETYPE);
					node = new ServiceNode(this, buffer.ToString());
				}

				AMLib.loadInstanceNode(node, list, fileDataList, buffer);

				if (i == tmpServiceList.Count)
				{
					initInstanceNode(node, buffer);
					this.findParentNode(node, buffer).Nodes.Add(node);
					this._serviceList.Add(node);
				}
				else
					tmpServiceList.RemoveAt(i);

				if (list != IntPtr.Zero) 
				{
					AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
				}

				if (fileDataList != IntPtr.Zero) 
				{ 
					AMLib.freeClientFileVector(fileDataList);	fileDataList = IntPtr.Zero;
				}
			}					
		} finally {

			if (list != IntPtr.Zero) 
			{
				AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
			}

			if (fileDataList != IntPtr.Zero) 
			{ 
				AMLib.freeClientFileVector(fileDataList);	fileDataList = IntPtr.Zero;
			}
		}
	}

	/// <summary>
	/// Writes a new broker or instance to the library from the caller's attribute and file-data
	/// strings, then reads the stored record back. The resulting node goes under the given parent,
	/// not through findParentNode. The buffer starts at 32 * 2 + 16 = 80 characters.
	/// </summary>
	public ServiceNode addNewService(TreeNode parent, String[] attributes, 
		String[] fileDatas, byte serviceType)
	{
		IntPtr list = IntPtr.Zero;
		IntPtr fileDataList = IntPtr.Zero;
		ServiceNode node = null;

		try {
			AMLib.newClientInstanceVector(out list);
			AMLib.newClientFileVector(1, out fileDataList);
			AMLib.setClientInstanceVector(list, attributes);			
			AMLib.setClientFileVector(fileDataList, fileDatas);

			StringBuilder buffer = new StringBuilder(ServiceAttributes.TOTAL * 2 + 16, 2048);

			// A server instance matches what initInstanceNode assigns. Any other type is stored as
			// a broker or service.
			if (serviceType == ServiceType.SERVER_INSTANCE)
			{
				// The set call fills buffer, and its text is used below as the UUID for reading
				// the stored record back.
				AMLib.setServerInstanceData(this._conn.clientHandle, this._filePath.fullPath,
					buffer, list, fileDataList);

				// The input vectors are freed before the get call reuses the same variables as
				// outputs; otherwise the new pointers would replace them unfreed.
				if (list != IntPtr.Zero) 
				{
					AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
				}
				if (fileDataList != IntPtr.Zero) 
				{ 
					AMLib.freeClientFileVector(fileDataList);	fileDataList = IntPtr.Zero;
				}

				AMLib.getServerInstanceData(this._conn.clientHandle, this._filePath.fullPath,
					buffer.ToString(), out list, out fileDataList);

				node = new ServiceNode(this, EnvFileAttributes.TOTAL);
				AMLib.loadInstanceNode(node, list, fileDataList, buffer);
				initInstanceNode(node, buffer);		
			}
			else
			{
				AMLib.setServiceData(this._conn.clientHandle, this._filePath.fullPath,
					buffer, list, fileDataList);

				if (list != IntPtr.Zero) 
				{
					AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
				}
				if (fileDataList != IntPtr.Zero) 
				{ 
					AMLib.freeClientFileVector(fileDataList);	fileDataList = IntPtr.Zero;
				}

				AMLib.getServiceData(this._conn.clientHandle, this._filePath.fullPath,
					buffer.ToString(), out list, out fileDataList);

				node = new ServiceNode(this, EnvFileAttributes.TOTAL);
				AMLib.loadBrokerNode(node, list, fileDataList, buffer);
				initBrokerNode(node, buffer);
			}

			// The node joins the tree and the list only after loading and initialising finish. The
			// finally block frees the read-back vectors on every path.
			parent.Nodes.Add(node);
			this._serviceList.Add(node);
			
			return node;

		} finally {
			
			if (list != IntPtr.Zero) 
			{
				AMLib.freeClientInstanceVector(list);	list = IntPtr.Zero;
			}

			if (fileDataList != IntPtr.Zero) 
			{ 
				AMLib.freeClientFileVector(fileDataList);	fileDataList = IntPtr.Zero;
			}
		}
	}

	/// <summary>
	/// Tells the library to delete the entry: server instances get a DELETE command and everything
	/// else goes through deleteService. It then drops the node and all its descendants from the
	/// service list and detaches the node from its parent. Returns the removed nodes, children
	/// before their parent.
	/// </summary>
	public IList removeService(ServiceNode node)
	{
		if (ServiceType.SERVER_INSTANCE == node.serviceType)
			AMLib.sendServiceCommand(this._conn.clientHandle, this._filePath.fullPath,
				node.attributes[ServiceAttributes.UUID], ServiceCommand.DELETE);
		else
			AMLib.deleteService(this._conn.clientHandle, this._filePath.fullPath,
				node.attributes[ServiceAttributes.UUID], false);
		
		IList list = new ArrayList(this._serviceList.Count);
		this.removeService(list, node);
		return list;	
	}

	/// <summary>
	/// Depth-first, so each child's subtree is collected before the node itself. A broker with one
	/// instance yields [instance, broker]. Only _serviceList is changed during the loop, never
	/// node.Nodes, so the enumeration is not disturbed.
	/// </summary>
	private void removeChildren(IList list, TreeNode node)
	{
		foreach (TreeNode child in node.Nodes)
		{
			this.removeChildren(list, child);
		}
		this._serviceList.Remove(node);
		list.Add(node);
	}

	private void removeService(IList list, TreeNode node)
	{	
		this.removeChildren(list, node);
		// Detaching the top node takes its whole subtree out of the tree view, since the children
		// stay attached to it.
		node.Parent.Nodes.Remove(node);
	}

	/// <summary>
	/// Picks the tree parent from the node's group name, upper-cased for case-insensitive matching.
	/// An empty group name, an unrecognised config type or no match returns the configuration node
	/// itself. In the ENV case it overwrites buffer.
	/// </summary>
	private TreeNode findParentNode(ServiceNode node, StringBuilder buffer)
	{		
		string parentBroker = node.attributes[ServiceAttributes.SVCGROUPNAME];

		if (parentBroker.Length > 0)
		{
			parentBroker = parentBroker.ToUpper();
			int pos;

			switch (this._configType)
			{
				case FileType.ENV:
					// The first ',' or '^' becomes ':', so a group name of "h1,Brk" becomes
					// "H1:BRK", which is compared with each node's upper-cased interface name.
					// Later separators are left as they are.
					pos = parentBroker.IndexOfAny(new Char[] { ',', '^' });
					if (pos >= 0)
					{
						buffer.Length = 0;
						buffer.Append(parentBroker.Substring(0, pos)).Append(':').Append(parentBroker.Substring(pos + 1));
						parentBroker = buffer.ToString();
					}

					foreach (ServiceNode n in this._serviceList) 
					{
						if (n.attributes[ServiceAttributes.INTERFACENAME].ToUpper() == parentBroker)
							return n;
					}
					break;
			
				// In DAP files the parent is a node with no interface name whose upper-cased group
				// name equals this one.
				case FileType.DAP:
					foreach (ServiceNode n in this._serviceList) 
					{
						if (n.attributes[ServiceAttributes.INTERFACENAME].Length == 0 && n.attributes[ServiceAttributes.SVCGROUPNAME].ToUpper() == parentBroker)
							return n;
					}
					break;
			}
		}
			
		return this;
	}	

	private static void initBrokerNode(ServiceNode node, StringBuilder buffer)
	{
		// A node with no group name is a master broker and one with a group name is a sub-broker.
		// TCP nodes show the interface name, and all others show the group name.
		node.serviceType = node.attributes[ServiceAttributes.SVCGROUPNAME].Length == 0 ? 
			ServiceType.MASTER_BROKER : ServiceType.SUB_BROKER;
		node.Text = node.attributes[ServiceAttributes.INSTTYPE] == InstType.TCP ? 
			node.attributes[ServiceAttributes.INTERFACENAME] : 
			node.attributes[ServiceAttributes.SVCGROUPNAME];
		
	}

	/// <summary>
	/// Instances are always SERVER_INSTANCE and labelled host:interface, so host "srv1" and
	/// interface "App" give "srv1:App". The buffer's earlier content is discarded.
	/// </summary>
	private static void initInstanceNode(ServiceNode node, StringBuilder buffer)
	{
		node.serviceType = ServiceType.SERVER_INSTANCE;
		buffer.Length = 0;
		buffer.Append(node.attributes[ServiceAttributes.HOST]);
		buffer.Append(':');
		buffer.Append(node.attributes[ServiceAttributes.INTERFACENAME]);
		node.Text = buffer.ToString();
	}

	//------------
	// properties
	//------------

	public bool isActive
	{
		get { return this._isActive; }
	}

	public byte configType
	{
		get { return this._configType; }
	}

	public byte accessStatus
	{
		get { return this._accessStatus; }
	}

	public FilePath filePath
	{
		get { return this._filePath; }
	}

	/// <summary>
	/// Returns the live list itself, so changes made through it alter what findParentNode and
	/// findNodeByUuid search.
	/// </summary>
	public IList serviceList
	{
		get { return this._serviceList; }
	}

	public AMConnection connection
	{
		get { return this._conn; }
	}

	//--------------
	// Object value
	//--------------

	public override string ToString()
	{
		// Reads the current path, so after saveAs it reflects the new file name.
		return this.filePath.fileName;
	}
}
