/// <summary>
/// Constant tables used across the program: attribute indexes for two kinds of configuration file,
/// service state bit codes with display names, and small code sets for searches, commands, log
/// levels, service types, file access, schedules, IP table separators and icon positions. Every
/// holder class is sealed and has a private constructor, so its members are reached only as static
/// constants. ServiceState.translate is the only method, and it turns one state code into its
/// display text.
/// </summary>
public sealed class EnvFileAttributes : FileAttributes {
    /// <summary>
    /// TOTAL is one more than the highest index, 42, because indexes start at 1; an array sized by
    /// TOTAL therefore holds every index and leaves slot 0 unused.
    /// </summary>
    public const byte TOTAL              = 43;
    /// <summary>
    /// Indexes run from 1 to 42 with no gaps or repeats, and TOTAL stays one above the highest of
    /// them.
    /// </summary>
    public const byte ACLFILE            =  1;
    public const byte ALLOWIP            =  2;
    public const byte BROKER             =  3;
    public const byte CLTIMEOUT          =  4;
    public const byte SRVTIMEOUT         =  5;
    public const byte CONFIRM            =  6;
    public const byte DEBUGLEVEL         =  7;
    public const byte DEDICATED          =  8;
    public const byte DEDICATEDLOGFILE   =  9;
    public const byte EXPORT             = 10;
    public const byte EXTSEARCH          = 11;
    public const byte GATESEC            = 12;
    public const byte LOCAL              = 13;
    public const byte LOG                = 14;
    public const byte LOGMAXSIZE         = 15;
    public const byte MONCFG             = 16;
    public const byte MSGBUF             = 17;
    public const byte NOFORWARD          = 18;
    public const byte PACKETSIZE         = 19;
    public const byte PWFILE             = 20;
    public const byte RECEIVETIMEOUT     = 21;
    public const byte RETRIES            = 22;
    public const byte SECURE             = 23;
    public const byte SERVERNAME         = 24;
    public const byte SERVERPORT         = 25;
    public const byte USERNAME           = 26;
    public const byte DIRNAME            = 27;
    public const byte FILENAME           = 28;
    public const byte CLNTIMEOUT         = 29;
    public const byte QUEUE              = 30;
    public const byte SO_LINGER          = 31;
    public const byte SENDTIMEOUT        = 32;
    public const byte EXTCLIENT          = 33;
    public const byte TRANSCRIPT         = 34;
    public const byte CONNTIMEOUT        = 35;
    public const byte LOCALE             = 36;
    public const byte THREADED           = 37;
    public const byte ASYNC_CLEANUP_DELAY= 38;
    public const byte PACKET4NOFRAGMENT  = 39;
    public const byte TCP_NODELAY        = 40;
    public const byte MYIPADDRESS        = 41;
    public const byte DCE_IPV            = 42;

    private EnvFileAttributes() {}
}


public sealed class DapFileAttributes : FileAttributes {
    /// <summary>
    /// Same layout as the env table: indexes 1 to 40 and TOTAL 41. ACLFILE, SERVERNAME, DIRNAME and
    /// FILENAME appear in both classes with different numbers, so the class prefix decides which
    /// index is meant.
    /// </summary>
    public const byte TOTAL             =  41;
    public const byte AUTHSVC           =  1;
    public const byte LOGFILE           =  2;
    public const byte LOGLEVEL          =  3;
    public const byte MAXLOGSIZE        =  4;
    public const byte USENAMING         =  5;
    public const byte USESECURITY       =  6;
    public const byte COMTIMEOUT        =  7;
    public const byte EXTENDEDIMPORT    =  8;
    public const byte IMPORTNAME        =  9;
    public const byte PROTLEVEL         = 10;
    public const byte CLNPROTSEQ        = 11;
    public const byte SRVBINDING        = 12;
    public const byte SRVPRINCIPAL      = 13;
    public const byte TIMERINTERVAL     = 14;
    public const byte VERIFYAVAILABILITY= 15;
    public const byte ACLFILE           = 16;
    public const byte AUTHORIZECLIENT   = 17;
    public const byte DEDLOGFILE        = 18;
    public const byte DEDMAXSTARTTIME   = 19;
    public const byte EXPORTNAME        = 20;
    public const byte GROUPNAME         = 21;
    public const byte KEYTABFILE        = 22;
    public const byte MAXCALLS          = 23;
    public const byte MAXPROCESS        = 24;
    public const byte MINPROTLEVEL      = 25;
    public const byte NEWPROCESS        = 26;
    public const byte NOROOT            = 27;
    public const byte PRINCNAME         = 28;
    public const byte REGANNOTATION     = 29;
    public const byte SERVERNAME        = 30;
    public const byte SERVICENAME       = 31;
    public const byte SINGLEINSTANCE    = 32;
    public const byte SRVPROTSEQ        = 33;
    public const byte STACKMULTIPLIER   = 34;
    public const byte UNEXPORT          = 35;
    public const byte USEGROUP          = 36;
    public const byte VERBOSE           = 37;
    public const byte ISDEDICATED       = 38;
    public const byte DIRNAME           = 39;
    public const byte FILENAME          = 40;

    private DapFileAttributes() {}
}

/// <summary>
/// Possible service state values.
/// </summary>
public sealed class ServiceState {
  /// <summary>
  /// Each code is a distinct power of two, from 2^0 up to 2^22, so codes do not overlap bitwise.
  /// The _STR constant below each code is its display text.
  /// </summary>
  public const int NEW              =   1;
    public const string NEW_STR     = "NEW";
  public const int STARTING         =   2;
    public const string STARTING_STR= "STARTING";
  public const int STARTED          =   4;
    public const string STARTED_STR = "STARTED";
  public const int STARTFAIL        =   8;
    /// <summary>
    /// Some display strings differ from their constant names: STARTFAIL shows as START FAILED,
    /// REREGISTER as REREGISTERING, STOP as STOPPING and REMOVE as UNLOADED.
    /// </summary>
    public const string STARTFAIL_STR="START FAILED";
  public const int RESTART          =  16;
    public const string RESTART_STR = "RESTART";
  public const int MAXED            =  32;
    public const string MAXED_STR   = "MAXED";
  public const int UNMANAGED        =  64;
    public const string UNMANAGED_STR="UNMANAGED";
  public const int ADOPTED          = 128;
    public const string ADOPTED_STR = "ADOPTED";
  public const int PINGING          = 256;
    public const string PINGING_STR = "PINGING";
  public const int PINGED           = 512;
    public const string PINGED_STR  = "PINGED";
  public const int VERIFYING        = 1024;
    public const string VERIFYING_STR="VERIFYING";
  public const int VERIFIED         = 2048;
    public const string VERIFIED_STR= "VERIFIED";
  public const int BUSY             = 4096;
    public const string BUSY_STR    = "BUSY";
  public const int DEDMAXED         = 8192;
    public const string DEDMAXED_STR= "DEDMAXED";
  public const int FAILED           = 16384;
    public const string FAILED_STR  = "FAILED";
  public const int LOST             = 32768;
    public const string LOST_STR    = "LOST";
  public const int OVERLOADED       = 65536;
    public const string OVERLOADED_STR="OVERLOADED";
  public const int BACKUP           = 131072;
    public const string BACKUP_STR  = "BACKUP";
  public const int REREGISTER       = 262144;
    public const string REREGISTER_STR="REREGISTERING";
  public const int STOP             = 524288;
    public const string STOP_STR    = "STOPPING";
  public const int IDLE             = 1048576;
    public const string IDLE_STR    = "IDLE";
  public const int REMOVE           = 2097152;
    public const string REMOVE_STR  = "UNLOADED";
  public const int UNREACHABLE      = 4194304;
    public const string UNREACHABLE_STR="UNREACHABLE";

    /// <summary>
    /// Translate from numerical state code to string representation
    /// </summary>
    /// <param name="code">The numerical code to translate</param>
    public static string translate(int code) {
        // Matches one exact code only. A combination such as STARTED|PINGED, 4|512 = 516, matches
        // no case and yields "UNKNOWN", as do 0 and any negative value.
        switch (code) {
        case NEW:                       return NEW_STR;
        case STARTING:                  return STARTING_STR;
        case STARTED:                   return STARTED_STR;
        case STARTFAIL:                 return STARTFAIL_STR;
        case RESTART:                   return RESTART_STR;
        case MAXED:                     return MAXED_STR;
        case UNMANAGED:                 return UNMANAGED_STR;
        case ADOPTED:                   return ADOPTED_STR;
        case PINGING:                   return PINGING_STR;
        case PINGED:                    return PINGED_STR;
        case VERIFYING:                 return VERIFYING_STR;
        case VERIFIED:                  return VERIFIED_STR;
        case BUSY:                      return BUSY_STR;
        case DEDMAXED:                  return DEDMAXED_STR;
        case FAILED:                    return FAILED_STR;
        case LOST:                      return LOST_STR;
        case OVERLOADED:                return OVERLOADED_STR;
        case BACKUP:                    return BACKUP_STR;
        case REREGISTER:                return REREGISTER_STR;
        case STOP:                      return STOP_STR;
        case IDLE:                      return IDLE_STR;
        case REMOVE:                    return REMOVE_STR;
        case UNREACHABLE:               return UNREACHABLE_STR;
        default:                        return "UNKNOWN";
	}
    }


    private ServiceState() {}
}


/// <summary>
/// Possible service types.
/// </summary>
public sealed class InstType {
    /// <summary>
    /// A text value, unlike the byte codes in ServiceType.
    /// </summary>
    public const string TCP = "TCP";

    private InstType() {}
}


/// <summary>
/// Indexes of the service log file names.
/// </summary>
public sealed class ServerFile {
    /// <summary>
    /// LOG and ERR are positions 0 and 1, so a two-entry array covers both.
    /// </summary>
    public const byte LOG             = 0;
    public const byte ERR             = 1;
    public const ushort MAXSIZE       = 29000;

    private ServerFile() {}
}


/// <summary>
/// Possible values of the search key field for the GetInstProps request.
/// </summary>
public sealed class SearchKeys {
    /// <summary>
    /// Values start at 1, so 0 matches no search key.
    /// </summary>
    public const byte ONEINSTANCE       = 1;
    public const byte INSTANCESFORHOST  = 2;
    public const byte INSTANCESFORSERVICE= 3;
    public const byte ALLSERVICES       = 4;

    private SearchKeys() {}
}


/// <summary>
/// Names of commands that can be issued from the monitor to the broker.
/// </summary>
public sealed class ServiceCommand {
    /// <summary>
    /// Each is a command name with the ICmd_ prefix. This STOP is a string and is separate from
    /// ServiceState.STOP, which is an int state code.
    /// </summary>
    public const string PING     = "ICmd_Ping";
    public const string START    = "ICmd_Start";
    public const string STOP     = "ICmd_Stop";
    public const string DELETE   = "ICmd_Delete";

    private ServiceCommand() {}
}


/// <summary>
/// Possible log levels.
/// </summary>
public sealed class LogLevel {
    /// <summary>
    /// Upper-case names, so a comparison with == is case-sensitive and "error" would match none of
    /// them.
    /// </summary>
    public const string ERROR    = "ERROR";
    public const string DEBUG    = "DEBUG";
    public const string WARN     = "WARN";
    public const string NONE     = "NONE";

    private LogLevel() {}
}


/// <summary>
/// Possible service types.
/// </summary>
public sealed class ServiceType {
    /// <summary>
    /// Codes start at 1, so 0 matches no service type.
    /// </summary>
    public const byte MASTER_BROKER= 1;
    public const byte SUB_BROKER   = 2;
    public const byte SERVER_INSTANCE= 3;

    private ServiceType() {}
}


/// <summary>
/// Configuration file access status.
/// </summary>
public sealed class AccessStatus {
    /**
     * This constant denotes the value corresponding to unlocked status.
     */
    public const byte UNLOCKED   = 0;

    /**
     * This constant denotes the value corresponding to locked status.
     */
    public const byte LOCKED     = 1;

    /**
     * This constant denotes the value corresponding to READ-ONLY status: configuration
     * file can be viewed but can not be modified.
     */
    public const byte READONLY = 2;

    private AccessStatus() {}
}


///<summary>
/// Constants that describe the schedule types.
///</summary>
public sealed class Schedule {
    /**
     *This value means that the schedule is disabled
     */
    public const char DISABLE='0';
    /// <summary>
    /// These are chars, so they compare against single characters and not against the numbers 1 and
    /// 2.
    /// </summary>
    public const char ENABLE1='1';
    public const char ENABLE2='2';

    /**
     *Schedule types
     */
    public const char DAILY='0';
    /// <summary>
    /// These reuse '0' to '2' from the enable group, so a character such as '1' means ENABLE1 or
    /// WEEKDAY depending on which field it was read from; '3' exists only in this group.
    /// </summary>
    public const char WEEKDAY='1';
    public const char WEEK='2';
    public const char NEVER='3';


    private Schedule() {}
}


/// <summary>
/// Structure semantic of the IP address table of the master broker.
/// </summary>
public sealed class IPTableString {
    /// <summary>
    /// A table string holds rows separated by a space, each row listing entries separated by
    /// commas; for example 'a,b c' is two rows, and the first has two entries.
    /// </summary>
    public const char IP_SEPARATOR  = ',';
    public const char ROW_SEPARATOR = ' ';

    private IPTableString() {}
}


/// <summary>
/// Fixed indexes of the service icons; used in monitoring the services.
/// </summary>
public sealed class AMIcons {
    /// <summary>
    /// The values start at 0 and cover positions 0 to 2 with no gap.
    /// </summary>
    public const byte CONFIG   = 0;
    public const byte BROKER   = 1;
    public const byte SERVICE  = 2;

    private AMIcons() {}
}
