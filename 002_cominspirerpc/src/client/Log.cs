namespace com.inspire.rpc.client
{
	using System;
	using System.IO;

	/// <summary>
	/// The library's log (Gateway.log). DCE_DEBUGLEVEL sets two levels, "normal,error", each one
	/// of NONE, ERROR, WARN or DEBUG: the normal level decides which debug, warning and plain log
	/// lines are written, the error level whether errors are. Lines go to the DCE_LOG file once
	/// initLog has opened it; before that (and after close) errors go to the standard error
	/// stream. A file that grows past setMaxLength is moved to "name.old" and started again.
	/// </summary>
	public class Log
	{
		private const int NONE = 0;
		private const int ERROR = 1;
		private const int WARN = 2;
		private const int DEBUG = 3;
		private static readonly string[] LEVELS = { "NONE", "ERROR", "WARN", "DEBUG" };

		private static readonly Log instance = new Log();

		private int normalLevel = ERROR;
		private int errorLevel = ERROR;
		private string fileName;
		private StreamWriter writer;
		private long maxLength = Environment.DCE_LOG_MAXSIZE_DEFAULT;

		private Log()
		{
		}

		public static Log getInstance()
		{
			return instance;
		}

		private static int levelOf(string name, int defaultLevel)
		{
			int i = Array.IndexOf(LEVELS, name.Trim().ToUpper());
			return i < 0 ? defaultLevel : i;
		}

		public virtual void setLevel(string debugLevel)
		{
			string[] levels = debugLevel.Split(',');
			normalLevel = levelOf(levels[0], normalLevel);
			errorLevel = levels.Length > 1 ? levelOf(levels[1], errorLevel) : normalLevel;
		}

		public virtual string getNormalLevel()
		{
			return LEVELS[normalLevel];
		}

		public virtual string getErrorLevel()
		{
			return LEVELS[errorLevel];
		}

		public virtual void initLog(string logFileName)
		{
			lock (this)
			{
				close();
				fileName = logFileName;
				writer = new StreamWriter(logFileName, true);
				writer.AutoFlush = true;
			}
		}

		public virtual void setMaxLength(long maxLength)
		{
			this.maxLength = maxLength;
		}

		public virtual void close()
		{
			lock (this)
			{
				if (writer != null)
					writer.Close();
				writer = null;
			}
		}

		public virtual void debug(string func, object message)
		{
			if (normalLevel >= DEBUG)
				write("DEBUG", func, message);
		}

		public virtual void warning(string func, object message)
		{
			if (normalLevel >= WARN)
				write("WARN", func, message);
		}

		public virtual void error(string func, object message)
		{
			if (errorLevel >= ERROR)
				write("ERROR", func, message);
		}

		public virtual void log(string func, object message)
		{
			if (normalLevel > NONE)
				write("INFO", func, message);
		}

		/// <summary>
		/// A separator line, such as setEnv writes once the environment is loaded.
		/// </summary>
		public virtual void mark()
		{
			log("mark", new string('-', 40));
		}

		private void write(string level, string func, object message)
		{
			string line = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " [" + level + "] " + func + ": " + message;
			lock (this)
			{
				if (writer == null)
				{
					if (level == "ERROR")
						Console.Error.WriteLine(line);
					return;
				}
				writer.WriteLine(line);
				if (writer.BaseStream.Length > maxLength)
				{
					writer.Close();
					File.Delete(fileName + ".old");
					File.Move(fileName, fileName + ".old");
					writer = new StreamWriter(fileName, true);
					writer.AutoFlush = true;
				}
			}
		}
	}
}
