/*
 * Holds the program's constants: a few strings, RPC and file-type codes, numeric status codes, and
 * index positions into the service attribute and file-data vectors. Each holder has a private or
 * protected constructor, so its members are reached only through the class name. The attribute
 * indexes are what AMConfig uses to read node.attributes, for example UUID for matching and
 * SVCGROUPNAME for parent lookup. Because every member is const, its value is compiled into each
 * place that uses it.
 */
using System;

/// <summary>
/// String constants only; the private constructor keeps the class from being instantiated.
/// </summary>
public class AMConsts
{
	public const String BROKER_INTERFACE_NAME = "OECBroker";
	public const String BROKER_CMD = "broker -e ";
	public const String NO_LOGIN_SECURITY = "unauthenticated";

	private AMConsts() {}
}

/// <summary>
/// TCP is the value AMConnection.open passes to connectToMonitor.
/// </summary>
public sealed class RPCType
{
		public const byte TCP = 1;
		public const byte DCE = 2;
		private RPCType() {}
}

/// <summary>
/// Configuration type codes stored by AMConfig. create always uses ENV, and findParentNode switches
/// on ENV and DAP.
/// </summary>
public sealed class FileType
{
		public const byte ENV = 1;
		public const byte DAP = 2;
		private FileType() {}
}

/// <summary>
/// Status codes kept as uint constants and meant to be referred to by name.
/// </summary>
public sealed class AMLibStatus
{
	public const uint OK = 218107904;
	public const uint FREAD_FAILED = 218107905;
	public const uint FWRITE_FAILED = 218107906;
	public const uint FNO_PERMISSION = 218107907;
	public const uint FILE_NOEXIST = 218107908;
	public const uint SYNTAX_ERROR = 218107909;
	public const uint BAD_CF_RECORD = 218107910;
	public const uint BAD_ARGUMENT = 218107911;
	public const uint NO_MEMORY = 218107912;
	public const uint FOPEN_FAILED = 218107913;
	public const uint UNDEFINED_ERR = 218107914;
	public const uint BAD_SERVER_TYPE = 218107915;
	public const uint BAD_OPTION = 218107916;
	public const uint LOG_STARTED = 218107917;
	public const uint LOG_STOPPED = 218107918;
	public const uint INVALID_STATE = 218107919;
	public const uint INVALID_PORT = 218107920;
	public const uint INVALID_LOGFILE = 218107921;
	public const uint INVALID_PASSWORD = 218107922;
	public const uint INVALID_CONFIGFILE = 218107923;
	public const uint CONNECT_FAILED = 218107924;
	public const uint AUTH_FAILURE = 218107925;
	public const uint NET_NOT_INIT = 218107926;
	public const uint NET_DOWN = 218107927;
	public const uint NET_FAILURE = 218107928;
	public const uint NET_INIT_FAILED = 218107929;
	public const uint GETCWD_FAILED = 218107930;
	public const uint FAILED_CREATE_TMP = 218107931;
	public const uint PORT_UNAVAILABLE = 218107932;
	public const uint TCP_SETENV_FAILED = 218107933;
	public const uint DCE_OPEN_SESS_FAIL = 218107934;
	public const uint SIGNAL_RECV = 218107935;
	public const uint SHUTDOWN = 218107936;
	public const uint FCLOSE_FAILED = 218107937;
	public const uint CREATE_PIPE_FAILED = 218107938;
	public const uint CHDIR_FAILED = 218107939;
	public const uint TCP_TRANS_ERROR = 218107940;
	public const uint DCE_TRANS_ERROR = 218107941;
	public const uint BAD_NODETYPE = 218107942;
	public const uint ILLEGAL_ASSIGN = 218107943;
	public const uint WARNING_PTR = 218107944;
	public const uint DCE_NOT_SUPPORTED = 218107945;
	public const uint DCE_RUNTIME_ERROR = 218107946;
	public const uint BAD_DAPFILE_BUFFER = 218107947;
	public const uint HOST_NOT_FOUND = 218107948;
	public const uint BAD_REREGISTER = 218107949;
	public const uint REREG_FAILED = 218107950;
	public const uint NODE_NOT_FOUND = 218107951;
	public const uint NO_LOG_AVAIL = 218107952;
	public const uint BAD_TCP_VERSION = 218107953;
	public const uint TCP_LIB_NOT_FOUND = 218107954;
	public const uint CREATE_THREAD_FAILED = 218107955;
	public const uint ODE_LIB_NOT_FOUND = 218107956;
	public const uint BAD_ODE_VERSION = 218107957;
	public const uint DCE_LIB_NOT_FOUND = 218107958;
	public const uint BAD_RPC_TYPE = 218107959;
	public const uint MON_CONNECT_FAIL = 218107960;
	public const uint INCOMPLETE_NODE_INFO = 218107961;
	public const uint BAD_TIMESTART = 218107962;
	public const uint BAD_TIMESTOP = 218107963;
	public const uint BAD_INTEGRITY = 218107964;
	public const uint ENCRYPTION_FAILURE = 218107965;
	public const uint DECRYPTION_FAILURE = 218107966;
	public const uint NS_NOT_ACTIVE = 218107967;
	public const uint DCE_LOGIN_FAILED = 218107968;
	public const uint FAILED_GET_SERVER_PRINC = 218107969;
	public const uint FAILED_SET_AUTH_INFO = 218107970;
	public const uint PASSWORD_TOO_SHORT = 218169350;
	public const uint NO_PATH = 218238976;
	public const uint NO_RESOURCE_ALLOCATED = 218238977;
	public const uint NOT_SAVED = 218238978;
	public const uint CONFIG_OPEN = 218238979;
	public const uint NOT_CONFIG = 218238980;
	public const uint FILE_EXISTS = 218238981;
	public const uint FILE_LOADED = 218238982;
	public const uint WRONG_CONFIG_TYPE = 218238983;
	public const uint BAD_PASSWORD = 218238984;
	public const uint RESOURCES_LOCKED = 218238985;
	public const uint NO_SESSION = 218238986;
	public const uint RESOURCE_ALLOCATED = 218238987;
	public const uint NO_BROKER = 218238988;
	public const uint NO_SERVICE = 218238989;
	public const uint NO_INSTANCE = 218238990;
	public const uint DATABASE_ERROR = 218238991;
	public const uint SERVICE_EXISTS = 218238992;
	public const uint BROKER_EXISTS = 218238993;
	public const uint SERVER_NOT_REG = 218238994;
	public const uint SERVER_ALREADY_REG = 218238995;
	public const uint NO_CONFIG = 218238996;
	public const uint INVALID_SEARCH_KEY = 218238997;
	public const uint MISSING_DATA_FOR_SEARCH_KEY = 218238998;
	public const uint SERVER_ACTIVE = 218238999;
	public const uint NO_MATCH_IN_CFG = 218239000;
	public const uint FILE_NOT_ACTIVE = 218239001;
	public const uint FILE_ALREADY_ACTIVE = 218239002;
	public const uint AGENT_CMD_ERROR = 218239003;
	public const uint INVALID_TIME_LAST_VERIFIED = 218239004;
	public const uint NO_AGENT_IN_LIST = 218239005;
	public const uint AGENT_FAILED_TO_ADD_INST_RECORD = 218239006;
	public const uint INST_RECORD_IN_AGENT_NOT_FOUND = 218239007;
	public const uint SERVICE_ACTIVE = 218239008;
	public const uint INSTANCE_ACTIVE = 218239009;
	public const uint CONFIG_UNLOADING = 218234914;
	public const uint CONFIG_ACTIVE = 218239011;
	public const uint PING_FAILED = 218239012;
	public const uint PING_BUSY = 218239013;
	public const uint PING_DEDMAXED = 218239014;
	public const uint PING_NOTBOUND = 218239015;
	public const uint PROG_ERROR = 218239016;
	public const uint PWFILE_NOT_SET = 218234921;
	public const uint PWFILE_NO_EXIST = 218234922;
	public const uint NOREAD_PWFILE = 218234923;
	public const uint NOWRITE_PWFILE = 218234924;
	public const uint PW_CHANGE_FAILED = 218234925;
	public const uint USERNAME_NOT_SET = 218234926;
	public const uint BROKER_UPDATE_FAILED = 218234927;
	public const uint FAILED_TO_UPDATE_DCE_PWD = 218234928;
	public const uint BAD_BROKERKEY = 218234929;
	public const uint BAD_RPCMODE = 218234930;
	public const uint BAD_SERVERARGS = 218234931;
	public const uint RUN_EVENT_CMD_FAILURE = 218234932;
	public const uint NO_DCE_USERNAME = 218234933;

	private AMLibStatus() {}
}

/// <summary>
/// Positions 0 to 31 in a service's attribute vector, with TOTAL as the count of 32. AMConfig reads
/// HOST and INTERFACENAME for instance labels, INSTTYPE and SVCGROUPNAME for broker labels and
/// type, STATUS for the UNMANAGED check, and UUID for matching.
/// </summary>
public sealed class ServiceAttributes
{
	/// <summary>
	/// Also used to size the buffer in addNewService.
	/// </summary>
	public const byte TOTAL = 32;
	public const byte HOST = 0;
	public const byte INTERFACENAME = 1;
	public const byte STARTDIR = 2;
	public const byte STARTCMD =3;
	public const byte STARTTIME = 4;
	public const byte INSTTYPE = 5;
	public const byte BROKERKEY = 6;
	public const byte SERVERPWD = 7;
	public const byte INITDELAY = 8;
	public const byte REGDELAY = 9;
	public const byte PINGFUNCNAME = 10;
	public const byte TIMELASTPINGED = 11;
	public const byte PORT = 12;
	public const byte PID = 13;
	/// <summary>
	/// The key that both refresh passes and findNodeByUuid compare by value.
	/// </summary>
	public const byte UUID = 14;
	public const byte DCEBINDINGH = 15;
	/// <summary>
	/// Parsed as an int during broker refresh; a non-numeric value is ignored there.
	/// </summary>
	public const byte STATUS = 16;
	public const byte DOWNCOUNT = 17;
	public const byte RESTARTEDCOUNT = 18;
	public const byte OKCOUNT = 19;
	public const byte CURRENTLOAD = 20;
	public const byte DAPENVNAME = 21;
	public const byte MAXLOAD = 22;
	public const byte MINLOAD = 23;
	public const byte MAXRESTART = 24;
	public const byte SCHEDULE1 = 25;
	public const byte SCHEDULE2 = 26;
	public const byte DAPENVDIR = 27;
	public const byte ERRFILENAME = 28;
	public const byte ERRFILEDIR = 29;
	public const byte PARENTBROKER = 30;
	/// <summary>
	/// Empty for a master broker. For any other node it names the parent group that findParentNode
	/// matches.
	/// </summary>
	public const byte SVCGROUPNAME = 31;

	private ServiceAttributes() {}
}

/// <summary>
/// Abstract with a protected constructor, so it can be derived from but not created directly.
/// </summary>
public abstract class FileAttributes
{
	/// <summary>
	/// The two file-type strings, named like FileType's ENV and DAP codes.
	/// </summary>
	public const string ENV = "ENV";
	public const string DAP = "DAP";
	/// <summary>
	/// Index 0 of the file-data vector. The string read there is passed to each new ServiceNode
	/// loaded from the library.
	/// </summary>
	public const byte FILETYPE = 0;

	protected FileAttributes() {}
}
