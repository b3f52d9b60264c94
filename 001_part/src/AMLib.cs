using System;
using System.Text;
using System.Runtime.InteropServices;

public class AMLib
{

  /// <summary>
  /// Initializes a connection to the appminder broker
  /// </summary>
  /// <param name="aRpcType">tcp or dce transport</param>
  /// <param name="hostname">dce hostname to connect to if necessary</param>
  /// <param name="port">the option post used for tcp</param>
  /// <param name="username">the appminder username for these services</param>
  /// <param name="clientHost">the host the broker runs on</param>
  /// <param name="monPasswd">the password used with the username for these services</param>
  /// <param name="clientHandle">the handle/pointer for this new connection</param>
  #region amClientConnectToMonitor
  [DllImport("libamclient.dll")]
  private static extern void amClientConnectToMonitor(
    uint aRpcType, string hostname, uint port, 
    string username, string clientHost, string monPasswd, out IntPtr clientHandle, out uint status);
  #endregion

  /// <summary>
  /// Opens a configuration, if the configuration was already open
  /// the already open server handle is returned.
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the name of the configuration to open</param>
  /// <param name="configType">the returned type of the configuration</param>
  /// <param name="isActive">configuration is actively managed</param>
  /// <param name="isLocked">configuration is locked from editing</param>
  /// <param name="pEvtCmdList">array of event commands</param>
  /// <param name="pBindings">master bindings</param>
  #region amClientOpenConfiguration
  [DllImport("libamclient.dll")]
  private static extern void amClientOpenConfiguration(
    IntPtr clientHandle, string cfgFile, 
    out uint configType, out bool isActive, out bool isLocked, 
    out IntPtr pEvtCmdList, out IntPtr pBindings, out uint status);
  #endregion

  /// <summary>
  /// This function is used to decrement the number of viewers
  /// (openers) of a configuration. It should be called with 
  /// forceClose set to 0 before the viewer exits.
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the name of the configuration to close</param>
  /// <param name="forceClose">force the configuration to be closed even if open</param>
  #region amClientCloseConfiguration
  [DllImport("libamclient.dll")]
  private static extern void amClientCloseConfiguration(
    IntPtr clientHandle, string cfgFile, bool forceClose, out uint status);
  #endregion

  /// <summary>
  /// Remove a configuration from this viewers list of active
  /// configs this should be called after closing a config
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the name of the configuration to close</param>
  #region amClientReleaseActiveConfiguration
  [DllImport("libamclient.dll")]
  private static extern void amClientReleaseActiveConfiguration(
    IntPtr clientHandle, string cfgFile, out uint status);
  #endregion

  /// <summary>
  /// Request to save the open configuration
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the name of the configuration to save</param>
  #region amClientSaveConfiguration
  [DllImport("libamclient.dll")]
  private static extern void amClientSaveConfiguration(
    IntPtr clientHandle, string cfgFile, out uint status);
  #endregion

  /// <summary>
  /// Requests that a configuration open in clientHandle is saved with
  /// the new name newCfgFile
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="oldCfgFile">the old name of the open configuration</param>
  /// <param name="newCfgFile">the new name of the configuration to save</param>
  #region amClientSaveConfigurationAs
  [DllImport("libamclient.dll")]
  private static extern void amClientSaveConfigurationAs(
    IntPtr clientHandle, string oldCfgFile, string newCfgFile, out uint status);
  #endregion

  /// <summary>
  /// Creates a new configuration on the monitoring service
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="configType">the type of configuration to create</param>
  /// <param name="cfgFile">the name of the new configuration</param>
  #region amClientNewConfiguration
  [DllImport("libamclient.dll")]
  private static extern void amClientNewConfiguration(
    IntPtr clientHandle, uint configType, string cfgFile, out uint status);
  #endregion

  /// <summary>
  /// Once hostnames are acquired at connect time this function may be called
  /// to obtain a list of configurations actively managed on the broker
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="pConfigs">a vector of active configuration names</param>
  #region amClientGetActiveConfigurations
  [DllImport("libamclient.dll")]
  private static extern void amClientGetActiveConfigurations(
    IntPtr clientHandle, out IntPtr pConfigs, out uint status);
  #endregion

  /// <summary>
  /// Loads the configuration, it will be actively managed and responding to rpc requests
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the configuration to load</param>
  #region amClientLoadConfiguration
  [DllImport("libamclient.dll")]
  private static extern void amClientLoadConfiguration(
    IntPtr clientHandle, string cfgFile, out uint status);
  #endregion

  /// <summary>
  /// Unloads the configuration it will no longer be actively managed
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the configuration to load</param>
  #region amClientUnloadConfiguration
  [DllImport("libamclient.dll")]
  private static extern void amClientUnloadConfiguration(
    IntPtr clientHandle, string cfgFile, out uint status);
  #endregion

  /// <summary>
  /// Gets a list of service identifiers belonging to a specific host and configuration
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the name of the configuration (for file types USER_KEY, SEARCH_KEY)</param>
  /// <param name="searchKey">used for filtering list by service type, named config, or default config</param>
  /// <param name="searchData">holds a configuration name or zero</param>
  /// <param name="instanceCount">the number of matching services found</param>
  #region amClientGetServiceIdentifierList
  [DllImport("libamclient.dll")]
  private static extern void amClientGetServiceIdentifierList(
    IntPtr clientHandle, string cfgFile, uint searchKey, IntPtr searchData, 
    out uint instanceCount, out uint status);
  #endregion

  /// <summary>
  /// Used in conjunction with amClientGetServiceIdentifierList to pull
  /// out a vector for each service in that list 
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="serviceVector">dynamically allocated array of service names, types and ids</param>
  #region amClientGetNextServiceIdentifierFromList
  [DllImport("libamclient.dll")]
  private static extern void amClientGetNextServiceIdentifierFromList(
    IntPtr clientHandle, out IntPtr serviceVector, out uint status);
  #endregion

  /// <summary>
  /// Returns the information for a service if successful usage
  /// pattern is for amClientGetServiceData pull the number of
  /// instances out of the returned serviceVector then call
  /// amClientGetInstanceData for each instance.  
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the configuration containing the service, NULL for default mbm</param>
  /// <param name="uuid">the service id used previously</param>
  /// <param name="serviceVector">array of attributes for the service BROKER_VALUE_COUNT values</param>
  /// <param name="fileVector">array of file names and dates FILE_VALUE_COUNT in size</param>
  #region amClientGetServiceData
  [DllImport("libamclient.dll")]
  private static extern void amClientGetServiceData(
    IntPtr clientHandle, string cfgFile, string uuid, 
    out IntPtr serviceVector, out IntPtr fileVector, out uint status);
  #endregion

  /// <summary>
  /// Allocates and returns a zero filled sv (service vector) array
  /// </summary>
  /// <param name="newVector">the new array to allocate should have BROKER_VALUE_COUNT values</param>
  #region amClientNewClientInstanceVector
  [DllImport("libamclient.dll")]
  private static extern void amClientNewClientInstanceVector(out IntPtr newVector, out uint status);
  #endregion

  /// <summary>
  /// Frees an instance vector returned by amClientNewInstanceVector.
  /// </summary>
  /// <param name="vector">the array to deallocate</param>
  #region amClientFreeInstanceVector
  [DllImport("libamclient.dll")]
  private static extern void amClientFreeClientInstanceVector(IntPtr vector);
  #endregion

  /// <summary>
  /// Allocates and returns a zero filled file vector for dealing with monitored config files 
  /// </summary>
  /// <param name="vectorType">may be MBM_FILE_COUNT or APP_FILE_COUNT as appropriate</param>
  /// <param name="newVector">the new array to allocate should have value based on type specified</param>
  #region amClientNewClientFileVector
    [DllImport("libamclient.dll")]
  private static extern void amClientNewClientFileVector(int vectorType, out IntPtr newVector, out uint status);
  #endregion

  /// <summary>
  /// Frees a file data vector returned by amClientNewClientFileVector.
  /// 
  /// vector   the array to free.
  /// </summary>
  #region amClientFreeClientFileVector
  [DllImport("libamclient.dll")]
  private static extern void amClientFreeClientFileVector(IntPtr vector, out uint status);
  #endregion

  /// <summary>
  /// Gets a list of server identifiers belonging to a specific host and configuration
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the name of the configuration (for file types USER_KEY, SEARCH_KEY)</param>
  /// <param name="searchKey">used for filtering list by service type, named config, or default config</param>
  /// <param name="searchData">holds a configuration name or zero</param>
  /// <param name="instanceCount">the number of matching services found</param>
  #region amClientGetServerIdentifierList
  [DllImport("libamclient.dll")]
  private static extern void amClientGetServerIdentifierList(
    IntPtr clientHandle, string cfgFile, uint searchKey, IntPtr searchData, 
    out uint instanceCount, out uint status);
  #endregion

  /// <summary>
  /// Used in conjustion with amClientGetServiceIdentifierList to pull
  /// out a vector for each service in that list 
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="serviceVector">dynamically allocated array of service names, types and ids</param>
  #region amClientGetNextServerIdentifierFromList
  [DllImport("libamclient.dll")]
  private static extern void amClientGetNextServerIdentifierFromList(
    IntPtr clientHandle, out IntPtr serviceVector, out uint status);
  #endregion

  /// <summary>
  /// Returns the information for an instance.
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the configuration containing the instance, NULL for default mbm</param>
  /// <param name="uuid">the instance id used previously</param>
  /// <param name="serviceVector">array of attributes for the service INSTANCE_VALUE_COUNT values</param>
  /// <param name="fileVector">array of file names and dates FILE_VALUE_COUNT in size</param>
  #region amClientGetServerInstanceData
  [DllImport("libamclient.dll")]
  private static extern void amClientGetServerInstanceData(
    IntPtr clientHandle, string cfgFile, string uuid, 
    out IntPtr serviceVector, out IntPtr fileVector, out uint status);
  #endregion

  /// <summary>
  /// Deletes a service from a configuration
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the configuration to contains the service</param>
  /// <param name="uuid">the service to be deleted</param>
  /// <param name="forceDelete">if true then force the deletion regardless of state</param>
  #region amClientDeleteService
  [DllImport("libamclient.dll")]
  private static extern void amClientDeleteService(
    IntPtr clientHandle, string cfgFile, string uuid, bool forceDelete, out uint status);
  #endregion

  /// <summary>
  /// Starts a service running
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the configuration to contains the service</param>
  /// <param name="svcUuid">the serviceid to be started</param>
  #region amClientStartService
  [DllImport("libamclient.dll")]
  private static extern void amClientStartService(
    IntPtr clientHandle, string cfgFile, string svcUuid, out uint status);
  #endregion

  /// <summary>
  /// Stops a service
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the configuration to contains the service</param>
  /// <param name="svcUuid">the serviceid to be stopped</param>
  #region amClientStopService
  [DllImport("libamclient.dll")]
  private static extern void amClientStopService(
    IntPtr clientHandle, string cfgFile, string svcUuid, out uint status);
  #endregion

  /// <summary>
  /// Sends a signal to an individual instance on a broker instance
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the configuration to contains the service</param>
  /// <param name="svcUuid">the serviceid that is the parent of the instance</param>
  /// <param name="instCmd">the service instance that the command is being sent</param>
  #region amClientSendSrvcInstCmd
  [DllImport("libamclient.dll")]
  private static extern void amClientSendSrvcInstCmd(
    IntPtr clientHandle, string cfgFile, string svcUuid, string instCmd, out uint status);
  #endregion

  /// <summary>
  /// This function is used to request diagnostics of an agent monitor
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="hostname">The host running the agent</param>
  #region amClientAgentDiagnostics
  [DllImport("libamclient.dll")]
  private static extern void amClientAgentDiagnostics(IntPtr clientHandle, string hostname, out uint status);
  #endregion

  /// <summary>
  /// Changes the event command mapping for an event code
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the configuration to change the command for</param>
  /// <param name="aEvent">event code to map with</param>
  /// <param name="aCmd">the command line to map with the event data</param>
  #region amClientSetEventCommand
  [DllImport("libamclient.dll")]
  private static extern void amClientSetEventCommand(
    IntPtr clientHandle, string cfgFile, int aEvent, string aCmd, out uint status);
  #endregion

  /// <summary>
  /// Resets the event command mapping for an event code
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the configuration to reset the command in</param>
  /// <param name="aEvent">event code to remove mapping with</param>
  #region amClientResetEventCommand
  [DllImport("libamclient.dll")]
  private static extern void amClientResetEventCommand(
    IntPtr clientHandle, string cfgFile, int aEvent, out uint status);
  #endregion

  /// <summary>
  /// Unregisters an event server that will be receiving events of a config
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the configuration to unregister the server with</param>
  /// <param name="paHost">the event server to remove</param>
  /// <param name="aPort">the event server port to remove</param>
  #region amClientUnregisterEventServer
  [DllImport("libamclient.dll")]
  private static extern void amClientUnregisterEventServer(
    IntPtr clientHandle, string cfgFile, string paHost, int aPort, out uint status);
  #endregion

  /// <summary>
  /// Disconnects a viewer from a monitor
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="forceClose">if true force the connection closed</param>
  #region amClientDisconnectFromMonitor
  [DllImport("libamclnutl.dll")]
  private static extern void amUtilClientDisconnectFromMonitor(
    IntPtr clientHandle, bool forceClose, out uint status);
  #endregion

  /// <summary>
  /// Returns the list of available monitors hosts and ports there should probably
  /// be more error checking here, if one pointer is null the other should be null also
  /// </summary>
  /// <param name="pHosts">pointer to an array of hosts</param>
  /// <param name="pPorts">pointer to an array of ports</param>
  /// <param name="mode">If zero it will check which transport was compiled in</param>
  /// <returns>the number of hosts returned, or MAX_HOST if greater than maxhost</returns>
  #region amUtilGetMonitorList
  [DllImport("libamclnutl.dll")]
  private static extern int amUtilGetMonitorList(out IntPtr pHosts, out IntPtr pPorts, uint mode);
  #endregion

  /// <summary>
  /// Gets a specific element from a string array
  /// </summary>
  /// <param name="ptr">the pointer to the start of the array</param>
  /// <param name="index">the index of the element you would like to retrieve</param>
  /// <param name="output">the buffer that gets the array element</param>
  #region amUtilGetArrayElement
  [DllImport("libamclnutl.dll")]
  private static extern void amUtilGetArrayElement(IntPtr ptr, int index, StringBuilder output);
  #endregion

  /// <summary>
  /// Frees a dynamically allocated array of string arrays
  /// </summary>
  /// <param name="pArray">the pointer to the start of the array</param>
  /// <param name="count">the size of the array</param>
  #region amUtilReleaseArray
  [DllImport("libamclnutl.dll")]
  private static extern void amUtilReleaseArray(IntPtr pArray, int count);
  #endregion

  /// <summary>
  /// Gets the width/size of a specific element
  /// </summary>
  /// <param name="ptr">the pointer to the start of the array</param>
  /// <param name="index">the index of the element you would like get the width of</param>
  /// <returns>the width of the element</returns>
  #region amUtilGetElementWidth
  [DllImport("libamclnutl.dll")]
  private static extern int amUtilGetElementWidth(IntPtr ptr, int index);
  #endregion

  /// <summary>
  /// Finds index to end of command line args
  /// </summary>
  /// <param name="cmdLine">the command line</param>
  /// <returns>returns the index of the -- element</returns>
  #region amUtilFindExtraArgs
  [DllImport("libamclnutl.dll")]
  private static extern int amUtilFindExtraArgs(string cmdLine);
  #endregion

  /// <summary>
  /// Gets the error message of a status
  /// </summary>
  /// <param name="code">the error code</param>
  /// <param name="message">contains the error message after the call returns</param>
  #region amUtilGetErrorMessage
  [DllImport("libamclnutl.dll")]
  private static extern void amUtilGetErrorMessage(uint code, StringBuilder message);
  #endregion

  /// <summary>
  /// Gets the size of an array
  /// </summary>
  /// <param name="ptr">pointer to the start of the array</param>
  /// <returns>the number of elements in the array</returns>
  #region amUtilGetArraySize
  [DllImport("libamclnutl.dll")]
  private static extern int amUtilGetArraySize(IntPtr ptr);
  #endregion

  #region amUtilClientGetFiles
  [DllImport("libamclnutl.dll")]
  private static extern void amUtilClientGetFiles(
    IntPtr clientHandle, string driveLetter, string directory, 
    string fileFilter, StringBuilder path, out IntPtr pDrives, 
    out IntPtr pDirList, out IntPtr pFileList, out uint status);
  #endregion

  /// <summary>
  /// Sets the data in a string element, all other inputs are assumed to be strings
  /// </summary>
  /// <param name="data">the string to set</param>
  /// <param name="pArray">the array to set it in</param>
  /// <param name="index">the index to change</param>
  #region amUtilSetArrayElement
  [DllImport("libamclnutl.dll")]
  private static extern void amUtilSetArrayElement(string data, IntPtr pArray, int index);
  #endregion

  /// <summary>
  /// Sets a new service identifier, must pass a service vector, instance file vector with
  /// the data filled in for the service
  /// </summary>
  #region amUtilClientSetServiceData
  [DllImport("libamclnutl.dll")]
  private static extern void amUtilClientSetServiceData(
    IntPtr clientHandle, string cfgFile, StringBuilder uuid, 
    IntPtr instVector, IntPtr instFileVector, out uint status);
  #endregion

  /// <summary>
  /// Sets a new instance identifier, must pass a service vector, instance file vector with
  /// the data filled in for the service
  /// </summary>
  #region amUtilClientSetServerInstanceData
  [DllImport("libamclnutl.dll")]
  private static extern void amUtilClientSetServerInstanceData(
    IntPtr clientHandle, string cfgFile, StringBuilder uuid, 
    IntPtr instVector, IntPtr instFileVector, out uint status);
  #endregion

  /// <summary>
  /// Releases an array of pointers like service id arrays or name arrays
  /// </summary>
  /// <param name="pArray">the array of pointers to release</param>
  /// <param name="count">the size of the array</param>
  #region amClientReleaseArray
  [DllImport("libamclnutl.dll")]
  private static extern void amUtilClientReleaseArray(IntPtr pArray, int count);
  #endregion

  /// <summary>
  /// This function Retrieves a sorted server log from a remote host
  /// </summary>
  #region amUtilClientGetServerFile
  [DllImport("libamclnutl.dll")]
  private static extern void amUtilClientGetServerFile(
    IntPtr clientHandle, string cfgFile, string uuid, 
    int logType, StringBuilder logOutput, out uint status);
  #endregion


  /// <summary>
  /// Gets the path index into the path/filename string
  /// useful when tied to the futil function list to get the path
  /// and filename of the file. seperatly
  /// </summary>
  /// <param name="filepath">the filepath as from futil</param>
  /// <returns>the index</returns>
  #region strGetPathFilenameIndex
  [DllImport("liboecstring.dll")]
  private static extern int strGetPathFilenameIndex(string filepath);
  #endregion

  [DllImport("librpc.dll")]
  private static extern int dce_setenv(string file, string login, string password);

  [DllImport("librpc.dll")]
  private static extern int dce_error(StringBuilder msg);

  [DllImport("librpc.dll")]
  private static extern void dce_release();

  /// <summary>
  /// Set only after dce_setenv reports success, so it stays false when the environment could not be
  /// prepared. Callers read it through isTCPSet to learn whether the TCP environment is ready to
  /// use.
  /// </summary>
  private static bool _isTCPSet = false;
  public static bool isTCPSet
  {
    get { return _isTCPSet; }
  }

  /// <summary>
  /// Prepares the TCP transport environment from AMEnvironment. On failure the transport's own
  /// error text is shown to the operator and isTCPSet keeps its previous value. No exception is
  /// thrown, so callers must check isTCPSet afterwards.
  /// </summary>
  public static void setupTCPEnvironment()
  {
    //if this user is unauthenticated pass empty login and password parameters

    int status;
    // The user name "unauthenticated" is sent as an empty login and an empty password. Any other
    // user is sent with the stored name and password.
    if (AMEnvironment.instance.userName == AMConsts.NO_LOGIN_SECURITY)
      status = dce_setenv(AMEnvironment.instance.envFile, string.Empty, string.Empty);
    else
      status = dce_setenv(AMEnvironment.instance.envFile, AMEnvironment.instance.userName, AMEnvironment.instance.userPassword);

    // dce_setenv reports success only with 1. Every other value, zero included, counts as a
    // failure.
    if (status != 1)
    {
      AMMessage.showTCPError();
      return;
    }

    _isTCPSet = true;
  }

  /// <summary>
  /// Releases the transport environment and clears the flag without checking any result. After this
  /// call isTCPSet is false, even if it was never set.
  /// </summary>
  public static void clearTCPEnvironment()
  {
    dce_release();
    _isTCPSet = false;
  }

  public static void getTCPErrorMessage(StringBuilder buffer)
  {
    dce_error(buffer);
  }

  /// <summary>
  /// Reads the element count from the native array, then copies out every element. Each element is
  /// allocated to its own width.
  /// </summary>
  public static string[] getArray(IntPtr pointer)
  {
    return getArray(pointer, getArraySize(pointer));
  }

  public static string[] getArray(IntPtr pointer, StringBuilder buffer)
  {
    return getArray(pointer, getArraySize(pointer), buffer);
  }

  /// <summary>
  /// Copies the first length elements into a new array. A length of zero gives an empty array and
  /// makes no native call.
  /// </summary>
  public static string[] getArray(IntPtr pointer, int length)
  {
    string[] array = new string[length];
    getArray(array, pointer, length);
    return array;
  }

  public static string[] getArray(IntPtr pointer, int length, StringBuilder buffer)
  {
    string[] array = new string[length];
    getArray(array, pointer, length, buffer);
    return array;
  }

  public static void getArray(string[] array, IntPtr pointer, int length)
  {
    getArray(array, pointer, length, new StringBuilder());
  }

  /// <summary>
  /// Reuses one buffer for every element to avoid a fresh allocation each time. The buffer is
  /// turned into a string before the next element overwrites it. An element of width zero comes
  /// back as an empty string, because getArrayElement clears the buffer first.
  /// </summary>
  public static void getArray(string[] array, IntPtr pointer, int length, StringBuilder buffer)
  {
    for (int i = 0; i < length; i++)
    {
      getArrayElement(buffer, pointer, i);
      array[i] = buffer.ToString();
    }
  }

  /// <summary>
  /// A width of zero gives string.Empty without reading the element. Otherwise the builder is sized
  /// exactly to the width, with both capacity and maximum capacity set to it. For example, a width
  /// of 12 gives a builder that holds 12 characters and can grow no larger.
  /// </summary>
  public static string getArrayElement(IntPtr pointer, int index)
  {
    int width = amUtilGetElementWidth(pointer, index);

    if (width == 0)
      return string.Empty;

    StringBuilder output = new StringBuilder(width, width);

    amUtilGetArrayElement(pointer, index, output);

    return output.ToString();
  }

  public static void getArrayElement(StringBuilder buffer, IntPtr pointer, int index)
  {
    // Clears the buffer first, so a zero-width element leaves it empty and no text from an earlier
    // element remains.
    buffer.Length = 0;

    int width = amUtilGetElementWidth(pointer, index);

    if (width == 0)
      return;

    // The buffer only grows and never shrinks. This lets later calls reuse the larger capacity.
    if (width > buffer.Capacity)
      buffer.Capacity = width;

    amUtilGetArrayElement(pointer, index, buffer);
  }

  public static int getArraySize(IntPtr ptr)
  {
    return amUtilGetArraySize(ptr);
  }

  /// <summary>
  /// Writes array[i] to slot i for every i. Null or empty entries are skipped, so those slots keep
  /// whatever value the native vector already holds.
  /// </summary>
  public static void setArray(IntPtr vector, string[] array)
  {
    for (int i = 0; i < array.Length; i++)
      setArrayElement(vector, array[i], i);
  }

  /// <summary>
  /// Null and empty strings are never sent to the native array. The slot at that index is left
  /// unchanged.
  /// </summary>
  public static void setArrayElement(IntPtr vector, string val, int index)
  {
    if (val != null && val.Length > 0)
      amUtilSetArrayElement(val, vector, index);
  }

  public static void setArrayElement(IntPtr vector, string[] array, int index)
  {
    setArrayElement(vector, array[index], index);
  }

  public static void releaseArray(IntPtr pArray, int count)
  {
    amUtilReleaseArray(pArray, count);
  }

  /// <summary>
  /// Returns the list of available monitors hosts and ports there should probably
  /// be more error checking here, if one pointer is null the other should be null also
  /// </summary>
  /// <param name="pHosts">pointer to an array of hosts</param>
  /// <param name="pPorts">pointer to an array of ports</param>
  /// <param name="mode">If zero it will check which transport was compiled in</param>
  /// <returns>the number of hosts returned, or MAX_HOST if greater than maxhost</returns>
  public static int getMonitorList(out IntPtr pHosts, out IntPtr pPorts, byte mode)
  {
    return amUtilGetMonitorList(out pHosts, out pPorts, mode);
  }

  /// <summary>
  /// Initializes a connection to the appminder broker
  /// </summary>
  /// <param name="aRpcType">tcp or dce transport</param>
  /// <param name="hostname">dce hostname to connect to if necessary</param>
  /// <param name="port">the option post used for tcp</param>
  /// <param name="username">the appminder username for these services</param>
  /// <param name="clientHost">the host the broker runs on</param>
  /// <param name="monPasswd">the password used with the username for these services</param>
  /// <param name="clientHandle">the handle/pointer for this new connection</param>
  public static void connectToMonitor(uint aRpcType, string hostname, uint port,
    string username, string clientHost, string monPasswd, out IntPtr clientHandle)
  {
    uint status;
    amClientConnectToMonitor(aRpcType, hostname, port, username, clientHost, monPasswd, out clientHandle, out status);
    checkStatus(status);
  }

  /// <summary>
  /// Disconnects a viewer from a monitor
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="forceClose">force the connection closed</param>
  public static void disconnectFromMonitor(IntPtr clientHandle, bool forceClose)
  {
    uint status;
    amUtilClientDisconnectFromMonitor(clientHandle, forceClose, out status);
    checkStatus(status);
  }

  /// <summary>
  /// Creates a new configuration on the monitoring service
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="configType">the type of configuration to create</param>
  /// <param name="cfgFile">the name of the new configuration</param>
  public static void newConfiguration(IntPtr clientHandle, byte configType, string cfgFile)
  {
    uint status;
    amClientNewConfiguration(clientHandle, configType, cfgFile, out status);
    checkStatus(status);
  }

  /// <summary>
  /// Opens a configuration, if the configuration was already open
  /// the already open server handle is returned.
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the name of the configuration to open</param>
  /// <param name="configType">the returned type of the configuration</param>
  /// <param name="isActive">configuration is actively managed</param>
  /// <param name="isLocked">configuration is locked from editing</param>
  /// <param name="pEvtCmdList">array of event commands</param>
  /// <param name="pBindings">master bindings</param>
  public static void openConfiguration(IntPtr clientHandle, string cfgFile, out byte configType,
    out bool isActive, out bool isLocked, out IntPtr pEvtCmdList, out IntPtr pBindings)
  {
    // The native type is a uint, but only its low byte is kept. For example, 0x102 becomes 0x02.
    // The type is assigned before the status check, so the out values are already written when the
    // call throws.
    uint status;
    uint nativeType;
    amClientOpenConfiguration(clientHandle, cfgFile, out nativeType,
      out isActive, out isLocked, out pEvtCmdList, out pBindings, out status);

    configType = (byte) nativeType;

    checkStatus(status, cfgFile);
  }

  /// <summary>
  /// This function is used to decrement the number of viewers
  /// (openers) of a configuration. It should be called with 
  /// forceClose set to 0 before the viewer exits.
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the name of the configuration to close</param>
  /// <param name="forceClose">force the configuration to be closed even if open</param>
  public static void closeConfiguration(IntPtr clientHandle, string cfgFile, bool forceClose)
  {
    uint status;
    amClientCloseConfiguration(clientHandle, cfgFile, forceClose, out status);

    // When the close reports an interrupted configuration or an interrupted old viewer, this
    // viewer's active entry is released as well. The status of that release then replaces the
    // close status. An interrupted close therefore throws only if the release fails.
    if (status == AMLibStatus.CONFIG_ACTIVE || 
      status == AMLibStatus.NO_SESSION)
      amClientReleaseActiveConfiguration(clientHandle, cfgFile, out status);

    checkStatus(status, cfgFile);
  }

  /// <summary>
  /// Request to save the open configuration
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the name of the configuration to save</param>
  public static void saveConfiguration(IntPtr clientHandle, string cfgFile)
  {
    uint status;
    amClientSaveConfiguration(clientHandle, cfgFile, out status);
    checkStatus(status, cfgFile);
  }

  /// <summary>
  /// Requests that a configuration open in clientHandle is saved with
  /// the new name newCfgFile
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="oldCfgFile">the old name of the open configuration</param>
  /// <param name="newCfgFile">the new name of the configuration to save</param>
  public static void saveConfigurationAs(IntPtr clientHandle, string oldCfgFile, string newCfgFile)
  {
    uint status;
    amClientSaveConfigurationAs(clientHandle, oldCfgFile, newCfgFile, out status);
    // A failure is reported against the new name, because that is the file the save was writing.
    checkStatus(status, newCfgFile);
  }

  /// <summary>
  /// Once hostnames are acquired at connect time this function may be called
  /// to obtain a list of configurations actively managed on the broker
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="pConfigs">a vector of active configuration names</param>
  public static void getActiveConfigurations(IntPtr clientHandle, out IntPtr pConfigs)
  {
    uint status;
    amClientGetActiveConfigurations(clientHandle, out pConfigs, out status);
    checkStatus(status);
  }

  /// <summary>
  /// Locks the config from editing allows configurations to be locked
  /// from accidental editing
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the configuration to lock</param>
  /// <param name="password">the password to write into the config</param>
  #region amClientLockConfiguration
  [DllImport("libamclient.dll")]
  private static extern void amClientLockConfiguration(
    IntPtr clientHandle, string cfgFile, string password, out uint status);
  #endregion

  /// <summary>
  /// Unlocks the config that was previously locked
  /// </summary>
  /// <param name="clientHandle">the appminder connection handle</param>
  /// <param name="cfgFile">the configuration to unlock</param>
  /// <param name="password">the password the configuration is locked with</param>
  #region amClientUnlockConfiguration
  [DllImport("libamclient.dll")]
  private static extern void amClientUnlockConfiguration(
    IntPtr clientHandle, string cfgFile, string password, out uint status);
  #endregion

  /// <summary>
  /// Locks the configuration with the given password. Any status other than Success throws, with
  /// the configuration name as the message argument.
  /// </summary>
  public static void lockConfiguration(IntPtr clientHandle, string cfgFile, string password)
  {
    uint status;
    amClientLockConfiguration(clientHandle, cfgFile, password, out status);
    checkStatus(status, cfgFile);
  }

  /// <summary>
  /// Unlocks with the password the configuration was locked with. A non-Success status throws with
  /// the configuration name.
  /// </summary>
  public static void unlockConfiguration(IntPtr clientHandle, string cfgFile, string password)
  {
    uint status;
    amClientUnlockConfiguration(clientHandle, cfgFile, password, out status);
    checkStatus(status, cfgFile);
  }

  /// <summary>
  /// Allocates a native service vector. It must later be passed to freeClientInstanceVector.
  /// </summary>
  public static void newClientInstanceVector(out IntPtr newVector)
  {
    uint status;
    amClientNewClientInstanceVector(out newVector, out status);
    checkStatus(status);
  }

  /// <summary>
  /// Allocates a native file vector of the given kind. It must later be passed to
  /// freeClientFileVector.
  /// </summary>
  public static void newClientFileVector(byte vectorType, out IntPtr newVector)
  {
    uint status;
    amClientNewClientFileVector(vectorType, out newVector, out status);
    checkStatus(status);
  }

  /// <summary>
  /// Copies only the named service fields from array into the vector. The array must be long enough
  /// for the largest ServiceValueType index used here. Empty or null entries leave their slots
  /// untouched.
  /// </summary>
  public static void setClientInstanceVector(IntPtr vector, string[] array)
  {
    setArrayElement(vector, array, ServiceAttributes.HOST);
    setArrayElement(vector, array, ServiceAttributes.INTERFACENAME);
    setArrayElement(vector, array, ServiceAttributes.STARTDIR);
    setArrayElement(vector, array, ServiceAttributes.STARTCMD);
    setArrayElement(vector, array, ServiceAttributes.INSTTYPE);
    setArrayElement(vector, array, ServiceAttributes.BROKERKEY);
    setArrayElement(vector, array, ServiceAttributes.SERVERPWD);
    setArrayElement(vector, array, ServiceAttributes.INITDELAY);
    setArrayElement(vector, array, ServiceAttributes.REGDELAY);
    setArrayElement(vector, array, ServiceAttributes.PINGFUNCNAME);
    setArrayElement(vector, array, ServiceAttributes.PORT);
    setArrayElement(vector, array, ServiceAttributes.DAPENVNAME);
    setArrayElement(vector, array, ServiceAttributes.MAXRESTART);
    setArrayElement(vector, array, ServiceAttributes.SCHEDULE1);
    setArrayElement(vector, array, ServiceAttributes.SCHEDULE2);
    setArrayElement(vector, array, ServiceAttributes.DAPENVDIR);
    setArrayElement(vector, array, ServiceAttributes.ERRFILENAME);
    setArrayElement(vector, array, ServiceAttributes.ERRFILEDIR);
    setArrayElement(vector, array, ServiceAttributes.SVCGROUPNAME);
  }

  /// <summary>
  /// Copies only the named file fields into the file vector. The array must be long enough for the
  /// largest FileValueType index used here. Empty or null entries are skipped.
  /// </summary>
  public static void setClientFileVector(IntPtr vector, string[] array)
  {
    setArrayElement(vector, array, EnvFileAttributes.ACLFILE);
    setArrayElement(vector, array, EnvFileAttributes.ALLOWIP);
    setArrayElement(vector, array, EnvFileAttributes.BROKER);
    setArrayElement(vector, array, EnvFileAttributes.CLTIMEOUT);
    setArrayElement(vector, array, EnvFileAttributes.SRVTIMEOUT);
    setArrayElement(vector, array, EnvFileAttributes.DEBUGLEVEL);
    setArrayElement(vector, array, EnvFileAttributes.DEDICATED);
    setArrayElement(vector, array, EnvFileAttributes.DEDICATEDLOGFILE);
    setArrayElement(vector, array, EnvFileAttributes.EXPORT);
    setArrayElement(vector, array, EnvFileAttributes.EXTSEARCH);
    setArrayElement(vector, array, EnvFileAttributes.LOCAL);
    setArrayElement(vector, array, EnvFileAttributes.LOG);
    setArrayElement(vector, array, EnvFileAttributes.LOGMAXSIZE);
    setArrayElement(vector, array, EnvFileAttributes.MSGBUF);
    setArrayElement(vector, array, EnvFileAttributes.NOFORWARD);
    setArrayElement(vector, array, EnvFileAttributes.PACKETSIZE);
    setArrayElement(vector, array, EnvFileAttributes.PWFILE);
    setArrayElement(vector, array, EnvFileAttributes.RECEIVETIMEOUT);
    setArrayElement(vector, array, EnvFileAttributes.SECURE);
    setArrayElement(vector, array, EnvFileAttributes.SERVERNAME);
    setArrayElement(vector, array, EnvFileAttributes.SERVERPORT);
    setArrayElement(vector, array, EnvFileAttributes.USERNAME);
    setArrayElement(vector, array, EnvFileAttributes.CLNTIMEOUT);
    setArrayElement(vector, array, EnvFileAttributes.SO_LINGER);
    setArrayElement(vector, array, EnvFileAttributes.EXTCLIENT);
    setArrayElement(vector, array, EnvFileAttributes.TRANSCRIPT);
    setArrayElement(vector, array, EnvFileAttributes.CONNTIMEOUT);
    setArrayElement(vector, array, EnvFileAttributes.LOCALE);
    setArrayElement(vector, array, EnvFileAttributes.THREADED);
    setArrayElement(vector, array, EnvFileAttributes.ASYNC_CLEANUP_DELAY);
    setArrayElement(vector, array, EnvFileAttributes.PACKET4NOFRAGMENT);
    setArrayElement(vector, array, EnvFileAttributes.TCP_NODELAY);
    setArrayElement(vector, array, EnvFileAttributes.MYIPADDRESS);
    setArrayElement(vector, array, EnvFileAttributes.DCE_IPV);
  }

  /// <summary>
  /// This native free returns no status, so nothing is checked here.
  /// </summary>
  public static void freeClientInstanceVector(IntPtr vector)
  {
    amClientFreeClientInstanceVector(vector);
  }

  public static void freeClientFileVector(IntPtr vector)
  {
    uint status;
    amClientFreeClientFileVector(vector, out status);
    checkStatus(status);
  }

  // used for getting list of services
  public static void getServiceIdentifierList(IntPtr clientHandle, string cfgFile, byte searchKey, 
    IntPtr searchData, out uint instanceCount)
  {
    uint status;
    amClientGetServiceIdentifierList(clientHandle, cfgFile, searchKey, searchData, out instanceCount, out status);
    // A missing server is treated as an empty list: the count becomes 0 and no exception is
    // thrown. All other failures throw.
    if (status == AMLibStatus.NO_MATCH_IN_CFG)
    {
      instanceCount = 0;
      return;
    }

    checkStatus(status);
  }

  public static void getNextServiceIdentifierFromList(IntPtr clientHandle, out IntPtr serviceVector)
  {
    uint status;
    amClientGetNextServiceIdentifierFromList(clientHandle, out serviceVector, out status);
    checkStatus(status);
  }

  public static void getServiceData(IntPtr clientHandle, string cfgFile, string uuid, 
    out IntPtr serviceVector, out IntPtr fileVector)
  {
    uint status;
    amClientGetServiceData(clientHandle, cfgFile, uuid, out serviceVector, out fileVector, out status);
    checkStatus(status);
  }

  public static void getServerIdentifierList(IntPtr clientHandle, string cfgFile, byte searchKey,
    IntPtr searchData, out uint instanceCount)
  {
    uint status;
    amClientGetServerIdentifierList(clientHandle, cfgFile, searchKey, searchData, out instanceCount, out status);
    // A missing server gives a count of 0 rather than an exception, the same as the service list.
    if (status == AMLibStatus.NO_MATCH_IN_CFG)
    {
      instanceCount = 0;
      return;
    }

    checkStatus(status);
  }

  public static void getNextServerIdentifierFromList(IntPtr clientHandle, out IntPtr serviceVector)
  {
    uint status;
    amClientGetNextServerIdentifierFromList(clientHandle, out serviceVector, out status);
    checkStatus(status);
  }

  public static void getServerInstanceData(IntPtr clientHandle, string cfgFile, string uuid,  
    out IntPtr serviceVector, out IntPtr fileVector)
  {
    uint status;
    amClientGetServerInstanceData(clientHandle, cfgFile, uuid, out serviceVector, out fileVector, out status);
    checkStatus(status);
  }

  public static void setServiceData(IntPtr clientHandle, string cfgFile, StringBuilder uuid,
    IntPtr instVector, IntPtr instFileVector)
  {
    uint status;
    amUtilClientSetServiceData(clientHandle, cfgFile, uuid, instVector, instFileVector, out status);
    checkStatus(status);
  }

  public static void setServerInstanceData(IntPtr clientHandle, string cfgFile, StringBuilder uuid, 
    IntPtr instVector, IntPtr instFileVector)
  {
    uint status;
    amUtilClientSetServerInstanceData(clientHandle, cfgFile, uuid, instVector, instFileVector, out status);
    checkStatus(status);
  }

  /// <summary>
  /// The vectors are read into the node's existing arrays, up to each array's length. The Node
  /// attribute is then replaced with "Platform:Port". For example, a platform of "hostA" and a port
  /// of "5000" give "hostA:5000". The shared buffer is cleared before the name is built, because it
  /// still holds the last vector element.
  /// </summary>
  public static void loadBrokerNode(ServiceNode node, IntPtr instanceVector, IntPtr fileVector, StringBuilder buffer)
  {
    getArray(node.attributes, instanceVector, node.attributes.Length, buffer);
    getArray(node.fileDatas, fileVector, node.fileDatas.Length, buffer);

    buffer.Length = 0;
    buffer.Append(node.attributes[ServiceAttributes.HOST]);
    buffer.Append(':');
    buffer.Append(node.attributes[ServiceAttributes.PORT]);
    node.attributes[ServiceAttributes.INTERFACENAME] = buffer.ToString();
  }

  /// <summary>
  /// The same as loadBrokerNode, but the Node attribute is left exactly as the vector supplied it.
  /// </summary>
  public static void loadInstanceNode(ServiceNode node, IntPtr instanceVector, IntPtr fileVector, StringBuilder buffer)
  {
    getArray(node.attributes, instanceVector, node.attributes.Length, buffer);
    getArray(node.fileDatas, fileVector, node.fileDatas.Length, buffer);
  }

  public static void startManagement(IntPtr clientHandle, string cfgFile)
  {
    uint status;
    amClientLoadConfiguration(clientHandle, cfgFile, out status);
    
    // FILE_ALREADY_ACTIVE is accepted as a successful load alongside OK. Every other status
    // throws.
    if (status != AMLibStatus.FILE_ALREADY_ACTIVE)
      checkStatus(status);
  }

  public static void stopManagement(IntPtr clientHandle, string cfgFile)
  {
    uint status;
    amClientUnloadConfiguration(clientHandle, cfgFile, out status);
    checkStatus(status);
  }

  public static void deleteService(IntPtr clientHandle, string cfgFile, string uuid, bool forceDelete)
  {
    uint status;
    amClientDeleteService(clientHandle, cfgFile, uuid, forceDelete, out status);
    checkStatus(status);
  }

  public static void sendServiceCommand(IntPtr clientHandle, string cfgFile, string svcUuid, string instCmd)
  {
    uint status;
    amClientSendSrvcInstCmd(clientHandle, cfgFile, svcUuid, instCmd, out status);
    checkStatus(status);
  }

  public static void getDirectoryInfo(IntPtr clientHandle, string driveLetter, string directory,
    string fileFilter, StringBuilder path, out IntPtr pDrives, 
    out IntPtr pDirList, out IntPtr pFileList)
  {
    uint status;
    amUtilClientGetFiles(clientHandle, driveLetter, directory,
      fileFilter, path, out pDrives, out pDirList, out pFileList, out status);
    // A failure is reported against the requested directory name.
    checkStatus(status, directory);
  }


  /// <summary>
  /// This function Retrieves a sorted server log from a remote host
  /// </summary>
  public static void getServerFile(IntPtr clientHandle, string cfgFile, string uuid,
    byte logType, StringBuilder logOutput)
  {
    uint status;
    amUtilClientGetServerFile(clientHandle, cfgFile, uuid, logType, logOutput, out status);
    checkStatus(status);
  }

  public static void getErrorMessage(uint code, StringBuilder message)
  {
    amUtilGetErrorMessage(code, message);
  }

  public static int findExtraArgs(string cmdLine)
  {
    return amUtilFindExtraArgs(cmdLine);
  }

  private static void checkStatus(uint status)
  {
    checkStatus(status, string.Empty);
  }

  /// <summary>
  /// Any status other than Success is thrown as AMLibException. The argument is carried along so it
  /// can fill the message placeholder.
  /// </summary>
  private static void checkStatus(uint status, string arg)
  {
    if (AMLibStatus.OK != status)
      throw new AMLibException(status, arg);
  }

  /// <summary>
  /// The constructor is private because the class only holds static members.
  /// </summary>
  private AMLib()
  {
  }
}

/// <summary>
/// Carries a native status code and an optional argument. The argument is inserted into the native
/// message text when the error is shown.
/// </summary>
public class AMLibException : AMException
{
  private uint _errorCode;
  private string _arg;

  public uint errorCode
  {
    get { return _errorCode; }
  }

  public string arg
  {
    get { return _arg; }
    set { _arg = value; }
  }

  public AMLibException(uint errorCode) : this(errorCode, string.Empty)
  {
  }
  
  public AMLibException(uint errorCode, string arg)
  {
    _errorCode = errorCode;
    _arg = arg;
  }

  public override void showErrorMessage()
  {
    AMMessage.showError(_errorCode, _arg);
  }

  /// <summary>
  /// Replaces the stored argument before showing the message, so later calls to showErrorMessage()
  /// also use the new argument.
  /// </summary>
  public void showErrorMessage(string arg)
  {
    _arg = arg;
    AMMessage.showError(_errorCode, _arg);
  }
}
