/*
 * Holds window layout, column widths, monitor connection and other settings as one shared
 * instance, read from and written back to a plain text file of key=value lines. The static load
 * builds a fresh instance, whose constructor parses the file through the private load and
 * setProperty, and then publishes it through instance, which returns null until load has run.
 * Callers read and change values through the properties and persist them with save or saveAs.
 * saveAs keeps the file's lines for keys it does not manage and then appends every managed key
 * with its current value, so those values come back on the next load. Read, parse and write
 * failures are swallowed, which leaves defaults or earlier values in place.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class AMEnvironment
{
    /// <summary>
    /// Parsing compares these against the int returned by StreamReader.Read, so they act as
    /// character codes: '=' splits a key from its value, and either CR or LF ends a line.
    /// </summary>
    private const byte KEY_VALUE_SEPARATOR = (byte)'=';
    private const byte ASCII_NL = (byte)'\n';
    private const byte ASCII_CR = (byte)'\r';
    // environment property variables
    private const string KEY_USER_SECURITY       = "UserSecurity";
    private const string KEY_MONITOR_SECURITY    = "MonitorSecurity";
    private const string KEY_MONITOR_HOST        = "MonitorHost";
    private const string KEY_MONITOR_PORT        = "MonitorPort";
    private const string KEY_RPC_TYPE            = "RPCType";
    private const string KEY_DAP_FILE            = "DapFile";
    private const string KEY_ENV_FILE            = "EnvFile";
    private const string KEY_SCREEN_LEFT         = "ScreenLeft";
    private const string KEY_SCREEN_TOP          = "ScreenTop";
    private const string KEY_SCREEN_WIDTH        = "ScreenWidth";
    private const string KEY_SCREEN_HEIGHT       = "ScreenHeight";
    private const string KEY_SCREEN_MAXIMIZED    = "ScreenMaximized";
    private const string KEY_MONITOR_WIDTH       = "MonitorWidth";
    private const string KEY_MONITOR_HEIGHT      = "MonitorHeight";
    private const string KEY_MONITOR_MAXIMIZED   = "MonitorMaximized";
    private const string KEY_CONF_FRAME_WIDTH    = "ConfFrameWidth";
    private const string KEY_SERVICE_WIDTH       = "ServiceWidth";
    private const string KEY_HOST_WIDTH          = "HostWidth";
    private const string KEY_PORT_WIDTH          = "PortWidth";
    private const string KEY_PID_WIDTH           = "PidWidth";
    private const string KEY_STATUS_WIDTH        = "StatusWidth";
    private const string KEY_UPDATE_WIDTH        = "UpdateWidth";
    private const string KEY_FAILURES_WIDTH      = "FailuresWidth";
    private const string KEY_UPDATE_TIME         = "UpdateTime";
    private const string KEY_ENV_DIRECTORY       = "EnvDirectory";

    /// <summary>
    /// Set by each call to the static load, so a caller still holding an older reference keeps a
    /// separate copy of the settings.
    /// </summary>
    private static AMEnvironment singleton;
    // private fields: environment properties
    private string          _filePath;
    /// <summary>
    /// Field initializers are the values that stand when the file is missing, lacks a key or holds
    /// an unparsable number, because setProperty overwrites a field only on a successful parse.
    /// </summary>
    private string          _defaultMonitorHost = string.Empty;
    private ushort          _defaultMonitorPort = 0;
    private byte            _defaultRPCType = RPCType.TCP;
    private string          _envFile = string.Empty;
    private string          _dapFile = string.Empty;
    /// <summary>
    /// The security flags, user name and passwords are neither loaded from nor saved to the file by
    /// this class; they exist only in memory for the life of the instance.
    /// </summary>
    private bool            _isUserSecurityMode;
    private string          _userName = AMConsts.NO_LOGIN_SECURITY;
    private string          _userPassword = string.Empty;
    private bool            _isMonitorSecurityMode;
    private string          _monitorPassword = string.Empty;
    /// <summary>
    /// Layout values are stored as short, and the int properties further down cast to short when
    /// set.
    /// </summary>
    private short   _screenLeft = -1;
    private short   _screenTop = -1;
    private short   _screenWidth = 870;
    private short   _screenHeight = 490;
    private bool    _screenMaximized = false;
    private short   _monitorWidth = 770;
    private short   _monitorHeight = 330;
    private bool    _monitorMaximized = true;
    private short   _configFrameWidth = 280;
    private short   _colServiceWidth = 70;
    private short   _colHostWidth = 60;
    private short   _colPortWidth = 45;
    private short   _colPidWidth = 45;
    private short   _colStatusWidth = 60;
    private short   _colUpdatedWidth = 60;
    private short   _colFailuresWidth = 60;
    private short            _updateTime = 60;
    /// <summary>
    /// Taken from the process's current directory at the moment the instance is built, unless the
    /// file supplies EnvDirectory.
    /// </summary>
    private string  _envDirectory = Environment.CurrentDirectory;


    /// <summary>
    /// Private, so instances come only from the static load; the file has been parsed by the time
    /// the constructor returns.
    /// </summary>
    private AMEnvironment(string filePath)
    {
        _filePath = filePath;
        load();
    }
    /// <summary>
    /// Always parses the file again into a new instance rather than reusing the current one.
    /// </summary>
    public static AMEnvironment load(string filePath)
    {
        singleton = new AMEnvironment(filePath);
        return singleton;
    }
    /// <summary>
    /// Character-by-character key=value parser. Text up to the first '=' on a line becomes the key,
    /// the rest of the line becomes the value, and both are trimmed; for example ' MonitorPort =
    /// 8080 ' calls setProperty("MonitorPort", "8080"). Lines with no '=' are dropped.
    /// </summary>
    private void load()
    {
        // Any SystemException, including a missing or unreadable file, ends parsing silently;
        // properties applied before the failure keep their new values and the rest keep their
        // defaults.
        try {
            using(var reader = new StreamReader(_filePath)) {
                try {
                    // isKey stays true until the current line reaches its first '='.
                    bool isKey = true;
                    string key = null;
                    StringBuilder valBuffer = new StringBuilder();
                    int ch;
                    while ((ch = reader.Read()) != -1) {
                        switch (ch) {
                        case ASCII_NL:
                        case ASCII_CR:
                            // Only a line that had a separator produces a property. The buffer is
                            // cleared either way, so the LF of a CRLF pair acts as an empty line
                            // and changes nothing.
                            if (!isKey) {
                                setProperty(key, valBuffer.ToString().Trim());
                                isKey = true;
                            }
                            valBuffer.Length = 0;
                            break;
                        case KEY_VALUE_SEPARATOR:
                            if (isKey) {
                                key = valBuffer.ToString().Trim();
                                valBuffer.Length = 0;
                                isKey = false;
                            } else {
                                // A second '=' belongs to the value, so the line 'a=b=c' sets key
                                // a to 'b=c'.
                                valBuffer.Append((char)ch);
                            }
                            break;
                        default:
                            valBuffer.Append((char)ch);
                            break;
                        }
                    }
                    // Handles a last line with no trailing newline. A key followed by nothing at
                    // the very end, such as 'MonitorHost=', leaves the buffer empty and is not
                    // applied.
                    if (valBuffer.Length > 0) {
                        if (!isKey) {
                            setProperty(key, valBuffer.ToString().Trim());
                        }
                        valBuffer.Length = 0;
                    }
                } finally {
                    reader.Close();
                }
            }
        } catch (SystemException) {}
    }
    /// <summary>
    /// Writes back to the path the settings were loaded from, or to the path of the last saveAs to
    /// a different file.
    /// </summary>
    public void save()
    {
        saveAs(_filePath);
    }
    /// <summary>
    /// When filePath is the current path and the file exists, lines whose key is not managed are
    /// copied first, so entries such as DapFile, EnvFile, UserSecurity or unknown keys survive.
    /// Saving to any other path writes only the managed keys.
    /// </summary>
    public void saveAs(string filePath)
    {
        StringBuilder oldContent = null;
        if (filePath == _filePath
            && File.Exists(filePath)) {
            oldContent = new StringBuilder();
            try {
                using (var reader = new StreamReader(filePath)) {
                    try {
                        bool isKey = true;
                        // savedLen marks the end of the last kept line in oldContent; text after
                        // it belongs to the line being scanned and is cut away if that line is
                        // dropped.
                        int savedLen = 0;
                        int ch;
                        while ((ch = reader.Read()) != -1) {
                            switch (ch) {
                            case ASCII_NL:
                            case ASCII_CR:
                                // isKey still true here means the line had no '=' or its key is a
                                // managed one, so its text is removed. Otherwise the line is kept
                                // and ended with the platform newline. For example, with the lines
                                // 'MonitorHost=x' and 'Foo=y', only 'Foo=y' and a newline remain.
                                if (isKey) {
                                    oldContent.Remove(savedLen, oldContent.Length-savedLen);
                                } else {
                                    isKey = true;
                                    oldContent.Append(Environment.NewLine);
                                    savedLen = oldContent.Length;
                                }
                                break;
                            case KEY_VALUE_SEPARATOR:
                                if (isKey) {
                                    // Compares the trimmed text since savedLen against the managed
                                    // keys. A match leaves isKey true, so the line is discarded at
                                    // its end. Any other key clears isKey, so the line is kept.
                                    switch (oldContent.ToString(savedLen, oldContent.Length-savedLen).Trim()) {
                                    case KEY_MONITOR_HOST:
                                    case KEY_MONITOR_PORT:
                                    case KEY_RPC_TYPE:
                                    case KEY_SCREEN_LEFT:
                                    case KEY_SCREEN_TOP:
                                    case KEY_SCREEN_WIDTH:
                                    case KEY_SCREEN_HEIGHT:
                                    case KEY_SCREEN_MAXIMIZED:
                                    case KEY_MONITOR_WIDTH:
                                    case KEY_MONITOR_HEIGHT:
                                    case KEY_MONITOR_MAXIMIZED:
                                    case KEY_CONF_FRAME_WIDTH:
                                    case KEY_SERVICE_WIDTH:
                                    case KEY_HOST_WIDTH:
                                    case KEY_PORT_WIDTH:
                                    case KEY_PID_WIDTH:
                                    case KEY_STATUS_WIDTH:
                                    case KEY_UPDATE_WIDTH:
                                    case KEY_FAILURES_WIDTH:
                                    case KEY_UPDATE_TIME:
                                    case KEY_ENV_DIRECTORY:
                                        break;
                                    default:
                                        isKey = false;
                                        break;
                                    }
                                }
                                // The separator is copied in both cases, so a kept line is
                                // reproduced as read apart from its line ending.
                                oldContent.Append((char)ch);
                                break;
                            default:
                                oldContent.Append((char)ch);
                                break;
                            }
                        }
                        // Applies the same keep-or-drop rule to a final line without a newline,
                        // and ends a kept one with a newline so the managed keys that follow start
                        // on a fresh line.
                        if (isKey) {
                            oldContent.Remove(savedLen, oldContent.Length-savedLen);
                        } else {
                            oldContent.Append(Environment.NewLine);
                        }
                    } finally {
                        reader.Close();
                    }
                }
            } catch (SystemException) {}
        } else {
            // A save to a different path makes that path the current one for later calls to save.
            _filePath = filePath;
        }
        try {
            // false truncates any existing file. Preserved lines go first, then one Key=value line
            // for each managed key in a fixed order. Booleans are written as 1 or 0 to match the
            // val=="1" test in setProperty.
            using (var writer = new StreamWriter(filePath, false)) {
                try {
                    if (oldContent != null) {
                        writer.Write(oldContent.ToString());
                    }
                    writePropertyString(writer, KEY_MONITOR_HOST, _defaultMonitorHost);
                    writePropertyString(writer, KEY_MONITOR_PORT, _defaultMonitorPort);
                    writePropertyString(writer, KEY_RPC_TYPE, _defaultRPCType);
                    writePropertyString(writer, KEY_SCREEN_LEFT, _screenLeft);
                    writePropertyString(writer, KEY_SCREEN_TOP, _screenTop);
                    writePropertyString(writer, KEY_SCREEN_WIDTH, _screenWidth);
                    writePropertyString(writer, KEY_SCREEN_HEIGHT, _screenHeight);
                    writePropertyString(writer, KEY_SCREEN_MAXIMIZED, _screenMaximized?"1":"0");
                    writePropertyString(writer, KEY_MONITOR_WIDTH, _monitorWidth);
                    writePropertyString(writer, KEY_MONITOR_HEIGHT, _monitorHeight);
                    writePropertyString(writer, KEY_MONITOR_MAXIMIZED, _monitorMaximized?"1":"0");
                    writePropertyString(writer, KEY_CONF_FRAME_WIDTH, _configFrameWidth);
                    writePropertyString(writer, KEY_SERVICE_WIDTH, _colServiceWidth);
                    writePropertyString(writer, KEY_HOST_WIDTH, _colHostWidth);
                    writePropertyString(writer, KEY_PORT_WIDTH, _colPortWidth);
                    writePropertyString(writer, KEY_PID_WIDTH, _colPidWidth);
                    writePropertyString(writer, KEY_STATUS_WIDTH, _colStatusWidth);
                    writePropertyString(writer, KEY_UPDATE_WIDTH, _colUpdatedWidth);
                    writePropertyString(writer, KEY_FAILURES_WIDTH, _colFailuresWidth);
                    writePropertyString(writer, KEY_UPDATE_TIME, _updateTime);
                    writePropertyString(writer, KEY_ENV_DIRECTORY, _envDirectory);
                    writer.Flush();
                } finally {
                    writer.Close();
                }
            }
        } catch (SystemException) {}
    }

    /// <summary>
    /// Applies one parsed pair to its field. Keys match exactly and are case-sensitive, and unknown
    /// keys are ignored. A number that fails to parse or overflows, such as MonitorPort=70000 or
    /// ScreenWidth=abc, leaves the field as it was.
    /// </summary>
    private void setProperty(string key, string val)
    {
        switch (key) {
        case KEY_USER_SECURITY:     break;
        case KEY_MONITOR_SECURITY:  break;
        case KEY_MONITOR_HOST:
            _defaultMonitorHost = val;
            break;
        case KEY_MONITOR_PORT:
            try {
                _defaultMonitorPort = ushort.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_RPC_TYPE:
            try {
                _defaultRPCType = byte.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_DAP_FILE:
            _dapFile = val;
            break;
        case KEY_ENV_FILE:
            _envFile = val;
            break;
        case KEY_SCREEN_LEFT:
            try {
                _screenLeft = short.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_SCREEN_TOP:
            try {
                _screenTop = short.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_SCREEN_WIDTH:
            try {
                _screenWidth = short.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_SCREEN_HEIGHT:
            try {
                _screenHeight = short.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_SCREEN_MAXIMIZED:
            // Any value other than exactly "1", including "true", reads as false.
            _screenMaximized = val=="1";
            break;
        case KEY_MONITOR_WIDTH:
            try {
                _monitorWidth = short.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_MONITOR_HEIGHT:
            try {
                _monitorHeight = short.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_MONITOR_MAXIMIZED:
            _monitorMaximized = val=="1";
            break;
        case KEY_CONF_FRAME_WIDTH:
            try {
                _configFrameWidth = short.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_SERVICE_WIDTH:
            try {
                _colServiceWidth = short.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_HOST_WIDTH:
            try {
                _colHostWidth = short.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_PORT_WIDTH:
            try {
                _colPortWidth = short.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_PID_WIDTH:
            try {
                _colPidWidth = short.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_STATUS_WIDTH:
            try {
                _colStatusWidth = short.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_UPDATE_WIDTH:
            try {
                _colUpdatedWidth = short.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_FAILURES_WIDTH:
            try {
                _colFailuresWidth = short.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_UPDATE_TIME:
            try {
                _updateTime = short.Parse(val);
            } catch (SystemException) {}
            break;
        case KEY_ENV_DIRECTORY:
            _envDirectory = val;
            break;
        }
    }

    /// <summary>
    /// Writes one key=value line, taking the value from val.ToString() and ending it with the
    /// writer's line terminator.
    /// </summary>
    private static void writePropertyString(TextWriter writer, string key, object val)
    {
        writer.Write(key);
        writer.Write((char)KEY_VALUE_SEPARATOR);
        writer.WriteLine(val.ToString());
    }


    /// <summary>
    /// Read-only; it changes only when saveAs is given a different path.
    /// </summary>
    public string filePath {
        get { return _filePath; }
    }
    public string defaultMonitorHost {
        get { return _defaultMonitorHost; }
        set { _defaultMonitorHost = value; }
    }
    public ushort defaultMonitorPort {
        get { return _defaultMonitorPort; }
        set { _defaultMonitorPort = value; }
    }
    public byte defaultRPCType {
        get { return _defaultRPCType; }
        set { _defaultRPCType = value; }
    }
    public string envFile {
        get { return _envFile; }
        set { _envFile = value; }
    }
    public string dapFile {
        get { return _dapFile; }
        set { _dapFile = value; }
    }

    public bool isUserSecurityMode {
        get { return _isUserSecurityMode; }
        set { _isUserSecurityMode = value; }
    }
    public string userName {
        get { return _userName; }
        set { _userName = value; }
    }
    public string userPassword {
        get { return _userPassword; }
        set { _userPassword = value; }
    }

    public bool isMonitorSecurityMode {
        get { return _isMonitorSecurityMode; }
        set { _isMonitorSecurityMode = value; }
    }
    public string monitorPassword {
        get { return _monitorPassword; }
        set { _monitorPassword = value; }
    }

    /// <summary>
    /// The int setters cast to short. In the default unchecked context an out-of-range value wraps,
    /// so 40000 becomes -25536, and that wrapped value is what gets saved.
    /// </summary>
    public int screenLeft {
        get { return _screenLeft; }
        set { _screenLeft = (short) value; }
    }
    public int screenTop {
        get { return _screenTop; }
        set { _screenTop = (short) value; }
    }
    public int screenWidth {
        get { return _screenWidth; }
        set { _screenWidth = (short) value; }
    }
    public int screenHeight {
        get { return _screenHeight; }
        set { _screenHeight = (short) value; }
    }
    public bool isScreenMaximized {
        get { return _screenMaximized; }
        set { _screenMaximized = value; }
    }
    public int monitorWidth {
        get { return _monitorWidth; }
        set { _monitorWidth = (short) value; }
    }
    public int monitorHeight {
        get { return _monitorHeight; }
        set { _monitorHeight = (short) value; }
    }
    public bool isMonitorMaximized {
        get { return _monitorMaximized; }
        set { _monitorMaximized = value; }
    }
    public int configFrameWidth {
        get { return _configFrameWidth; }
        set { _configFrameWidth = (short) value; }
    }
    public int colServiceWidth {
        get { return _colServiceWidth; }
        set { _colServiceWidth = (short) value; }
    }
    public int colHostWidth {
        get { return _colHostWidth; }
        set { _colHostWidth = (short) value; }
    }
    public int colPortWidth {
        get { return _colPortWidth; }
        set { _colPortWidth = (short) value; }
    }
    public int colPidWidth {
        get { return _colPidWidth; }
        set { _colPidWidth = (short) value; }
    }
    public int colStatusWidth {
        get { return _colStatusWidth; }
        set { _colStatusWidth = (short) value; }
    }
    public int colUpdatedWidth {
        get { return _colUpdatedWidth; }
        set { _colUpdatedWidth = (short) value; }
    }
    public int colFailuresWidth {
        get { return _colFailuresWidth; }
        set { _colFailuresWidth = (short) value; }
    }
    /// <summary>
    /// Unlike the layout values, updateTime is exposed as short, so it needs no cast.
    /// </summary>
    public short updateTime {
        get { return _updateTime; }
        set { _updateTime = value; }
    }
    public string envDirectory {
        get { return _envDirectory; }
        set { _envDirectory = value; }
    }
    /// <summary>
    /// Returns the instance from the most recent static load, or null before the first one.
    /// </summary>
    public static AMEnvironment instance{
       get{
          return singleton;
          }
       }
}
