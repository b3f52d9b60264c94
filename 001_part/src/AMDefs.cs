using System;
using System.Text;
using System.Runtime.InteropServices;



#region amviewer objects

/// <summary>
/// FilePath keeps a path string together with its pieces, split once when it is built or assigned,
/// so the getters return stored values without parsing again.
/// </summary>
public struct FilePath
{
    #region data

    private char _directorySeparatorChar;
    private string _directory;
    private string _fileName;
    private string _ext;

    /// <summary>
    /// Equals and GetHashCode compare only this field, and splitPath derives every other field from
    /// it.
    /// </summary>
    private string _fullPath;

    #endregion


    #region access

    public char directorySeparatorChar { get { return _directorySeparatorChar; } }
    public string directory { get { return _directory; } }
    public string fileName { get { return _fileName; } }
    public string ext { get { return _ext; } }
    public string fullPath 
    { 
        get 
        { 
            return _fullPath; 
        }
        set 
        { 
            // splitPath throws on null before it fills any out field, so a null assignment leaves
            // the struct unchanged.
            splitPath(value, out _directory, out _fileName, out _ext, out _directorySeparatorChar);
            _fullPath = value;
        }
    }

    #endregion


    #region construction, housekeeping
    private FilePath(string fullPath, string directory, string fileName, string ext, char directorySeparatorChar) 
    {
        _fullPath = fullPath;
        _directory = directory;
        _fileName = fileName;
        _ext = ext;
        _directorySeparatorChar = directorySeparatorChar;
    }

    public override bool Equals(object obj)
    {
        if (obj == null || obj.GetType() != this.GetType()) 
        {
            return false;
        }

        return _fullPath == ((FilePath)obj)._fullPath;
    }

    public override int GetHashCode() { return _fullPath.GetHashCode(); }

    public override string ToString()
    {
        // Only the bare name is returned, so "docs/readme.txt" prints as "readme".
        return _fileName;
    }

    #endregion

    #region parse methods

    public static FilePath Parse(string s)
    {
        char directorySeparatorChar;
        string directory;
        string fileName;
        string ext;

        splitPath(s, out directory, out fileName, out ext, out directorySeparatorChar);
        return new FilePath(s, directory, fileName, ext, directorySeparatorChar);
    }

    static void splitPath(string fullPath, out string directory, out string fileName, out string ext, out char directorySeparatorChar)
    {
        if (fullPath == null)
        {
            throw new ArgumentNullException();
        }

        int slashIndex;
        int dotIndex;

        string s = fullPath;

        // Either separator counts and the last one wins, so "a\\b/c" splits after the '/'.
        slashIndex = s.LastIndexOfAny(new char[] { '/', '\\' });

        if (slashIndex == -1) // no slashes
        {
            // default to forward slash
            directorySeparatorChar = '/';
            directory = "./";
            // With no separator the name starts at index 0, and the directory is reported as "./"
            // even though the input has none.
            slashIndex = 0;
        }
        else
        {
            // copy the slash found in the path
            directorySeparatorChar = fullPath[slashIndex++];
            // slashIndex was post-incremented, so the directory keeps its trailing separator:
            // "C:\\dir\\file.txt" gives "C:\\dir\\", and the name search starts at index 7.
            directory = fullPath.Substring(0, slashIndex);
        }

        // The search starts after the separator, so dots in directory names are ignored, and the
        // name's first dot splits it: "archive.tar.gz" gives "archive" and ".tar.gz".
        dotIndex = fullPath.IndexOf('.', slashIndex);

        // A dot at the very start of the name fails this test, so ".bashrc" stays whole as the
        // name with an empty extension, and a path ending in a separator gives an empty name.
        if (dotIndex > slashIndex)
        {
            fileName = fullPath.Substring(slashIndex, dotIndex - slashIndex);
            ext = fullPath.Substring(dotIndex);
        }
        else
        {
            fileName = fullPath.Substring(slashIndex);
            ext = string.Empty;
        }
    }

    #endregion
}

public class DirInfo
{
    private string _path;
    private string[] _dirList;
    private string[] _fileList;

    public string path { get { return _path; } }
    public string[] dirList { get { return _dirList; } }
    public string[] fileList { get { return _fileList; } }

    /// <summary>
    /// The arrays are stored as the same references passed in and handed out by the getters, so a
    /// caller's changes show through.
    /// </summary>
    public DirInfo(string path, string[] dirList, string[] fileList)
    {
        _path = path;
        _dirList = dirList;
        _fileList = fileList;
    }
}

public class DriveDirInfo : DirInfo
{
    private string[] _driveList;

    public string[] driveList { get { return _driveList; } }

    public DriveDirInfo(string path, string[] dirList, string[] fileList, string[] driveList)
        : base(path, dirList, fileList)
    {
        _driveList = driveList;
    }
}



#endregion amviewer objects




#region HeapTrackTimer object

/// <summary>
/// Each tick appends a heap-total line to heapLogFile and rewrites a status dump; the timer only
/// ticks once started, because the constructor does not enable it.
/// </summary>
public class HeapTrackTimer : System.Timers.Timer
{
    private const int BUFFER_LENGTH = 256;
    private const string DUMP_FILE = @"C:\amviewer.heap";
    private const uint AM_COLL_MEMORY_TRACK_MSG = 218107963u;

    private string heapLogFile;
    private StringBuilder msgBuf;

    [DllImport("libmemtrak.dll")]
    static extern void memDumpStatus( string filename, int bAppend );

    [DllImport("libmemtrak.dll")]
    static extern void memSetTrackStatus( int status );

    [DllImport("libmemtrak.dll")]
    static extern int memGetTotals( out int heapPtrCount, out int heapSize );

    public HeapTrackTimer(string heapLogFile, double interval) 
    {
        this.heapLogFile = heapLogFile;
        Interval = interval;
        // Capacity and maximum capacity are both BUFFER_LENGTH, so the buffer never grows past 256
        // characters.
        msgBuf = new StringBuilder(BUFFER_LENGTH, BUFFER_LENGTH);

        this.Elapsed += new System.Timers.ElapsedEventHandler(HeapTrackTimer_Elapsed);

        // Tracking is switched on at construction, before any tick.
        memSetTrackStatus(1);
    }

    /// <summary>
    /// The (object, EventArgs) signature lets this method be attached directly to an EventHandler
    /// event.
    /// </summary>
    public void Stop(object sender, EventArgs e)
    {
        base.Stop();
    }

    private void HeapTrackTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        int heapPointerCount;
        int heapSize;

        memGetTotals(out heapPointerCount, out heapSize);
        writeHeapTrackingMsg("Pointer count: " + heapPointerCount + " Heap: " + heapSize);
        // bAppend is 0 here, while the log file is opened for appending.
        memDumpStatus(DUMP_FILE, 0);
    }

    // Write out debugging messages
    private void writeHeapTrackingMsg(String arg)
    {
        // The buffer is emptied so each tick reuses it.
        msgBuf.Length = 0;
        AMLib.getErrorMessage(AM_COLL_MEMORY_TRACK_MSG, msgBuf);
        // Every "%s" in the fetched text is replaced by arg.
        string msg = msgBuf.ToString().Trim().Replace("%s", arg);
        System.IO.StreamWriter fileOut = null;

        // Log this memory report.
        try
        {
            // A SystemException while opening or writing is caught, so a failed log write stays
            // inside the Elapsed handler, and finally still closes the writer.
            fileOut = new System.IO.StreamWriter(heapLogFile, true);
            // The format writes the current time as hours, minutes and seconds, then " : ", then
            // the message.
            fileOut.WriteLine("{0:HH:mm:ss : }{1}", System.DateTime.Now, msg);
            fileOut.Flush();
        }
        catch (System.SystemException)
        {
        }
        finally
        {
            if (fileOut != null)
            {
                fileOut.Close();
                fileOut = null;
            }
        }
    }
}

#endregion heaptracktimer
