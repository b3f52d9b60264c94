using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// Helpers that the code converted from Java expects: threads, a stream tokenizer, array and
/// collection conversions and object serialization. Only the members the library calls.
/// </summary>
public class SupportClass
{
	/// <summary>
	/// A thread that runs its own Run (when subclassed) or the ThreadStart it was given.
	/// </summary>
	public class ThreadClass : IThreadRunnable
	{
		private System.Threading.Thread threadField;

		public ThreadClass()
		{
			threadField = new System.Threading.Thread(new System.Threading.ThreadStart(Run));
		}

		public ThreadClass(System.Threading.ThreadStart start)
		{
			threadField = new System.Threading.Thread(start);
		}

		public virtual void Run()
		{
		}

		public virtual void Start()
		{
			threadField.Start();
		}

		public bool IsAlive
		{
			get { return threadField.IsAlive; }
		}

		public bool IsBackground
		{
			get { return threadField.IsBackground; }
			set { threadField.IsBackground = value; }
		}

		public void Join(long milliSeconds)
		{
			threadField.Join(TimeSpan.FromMilliseconds(milliSeconds));
		}
	}

	/// <summary>
	/// Splits a character stream into words, numbers and single ordinary characters the way
	/// java.io.StreamTokenizer does: each character is whitespace, a word character, a digit, a
	/// quote or a comment start (or none of them: ordinary). Word characters that are also
	/// whitespace continue a word but do not start one.
	/// </summary>
	public class StreamTokenizerSupport
	{
		public const int TT_EOF = -1;
		public const int TT_NUMBER = -2;
		public const int TT_WORD = -3;

		private const byte CT_WHITESPACE = 1;
		private const byte CT_DIGIT = 2;
		private const byte CT_ALPHA = 4;
		private const byte CT_QUOTE = 8;
		private const byte CT_COMMENT = 16;

		private TextReader reader;
		private byte[] ctype = new byte[256];
		private int peekc = -2;          // -2: nothing read ahead
		private int lineno = 1;

		public int ttype = -4;
		public string sval;
		public double nval;

		public StreamTokenizerSupport(TextReader reader)
		{
			this.reader = reader;
			WordChars('a', 'z');
			WordChars('A', 'Z');
			WordChars(128 + 32, 255);
			WhitespaceChars(0, ' ');
			CommentChar('/');
			ctype['"'] = ctype['\''] = CT_QUOTE;
			for (int c = '0'; c <= '9'; c++)
				ctype[c] |= CT_DIGIT;
			ctype['.'] |= CT_DIGIT;
			ctype['-'] |= CT_DIGIT;
		}

		public void ResetSyntax()
		{
			Array.Clear(ctype, 0, ctype.Length);
		}

		public void WordChars(int low, int hi)
		{
			for (int c = Math.Max(low, 0); c <= Math.Min(hi, ctype.Length - 1); c++)
				ctype[c] |= CT_ALPHA;
		}

		private void WhitespaceChars(int low, int hi)
		{
			for (int c = low; c <= hi; c++)
				ctype[c] = CT_WHITESPACE;
		}

		public void OrdinaryChars(int low, int hi)
		{
			for (int c = low; c <= hi; c++)
				ctype[c] = 0;
		}

		public void OrdinaryChar(int c)
		{
			ctype[c] = 0;
		}

		public void CommentChar(int c)
		{
			ctype[c] = CT_COMMENT;
		}

		public int Lineno()
		{
			return lineno;
		}

		private int read()
		{
			return reader.Read();
		}

		private byte typeOf(int c)
		{
			return c < 256 ? ctype[c] : CT_ALPHA;
		}

		public int NextToken()
		{
			sval = null;
			int c = peekc == -2 ? read() : peekc;
			peekc = -2;
			for (;;)
			{
				if (c < 0)
					return ttype = TT_EOF;
				byte ct = typeOf(c);
				// whitespace, counting lines; a CR LF pair counts once
				if ((ct & CT_WHITESPACE) != 0)
				{
					if (c == '\r')
					{
						lineno++;
						c = read();
						if (c == '\n')
							c = read();
						continue;
					}
					if (c == '\n')
						lineno++;
					c = read();
					continue;
				}
				if ((ct & CT_DIGIT) != 0)
				{
					bool neg = false;
					if (c == '-')
					{
						c = read();
						if (c != '.' && (c < '0' || c > '9'))
						{
							peekc = c;
							return ttype = '-';
						}
						neg = true;
					}
					double v = 0;
					int decexp = 0, seendot = 0;
					for (;;)
					{
						if (c == '.' && seendot == 0)
							seendot = 1;
						else if ('0' <= c && c <= '9')
						{
							v = v * 10 + (c - '0');
							decexp += seendot;
						}
						else
							break;
						c = read();
					}
					peekc = c;
					nval = (neg ? -v : v) / Math.Pow(10, decexp);
					return ttype = TT_NUMBER;
				}
				if ((ct & CT_ALPHA) != 0)
				{
					System.Text.StringBuilder buf = new System.Text.StringBuilder();
					do
					{
						buf.Append((char)c);
						c = read();
					} while (c >= 0 && (typeOf(c) & (CT_ALPHA | CT_DIGIT)) != 0);
					peekc = c;
					sval = buf.ToString();
					return ttype = TT_WORD;
				}
				if ((ct & CT_QUOTE) != 0)
				{
					System.Text.StringBuilder buf = new System.Text.StringBuilder();
					int quote = c;
					while ((c = read()) >= 0 && c != quote && c != '\n' && c != '\r')
						buf.Append((char)c);
					peekc = c == quote ? -2 : c;
					sval = buf.ToString();
					return ttype = quote;
				}
				if ((ct & CT_COMMENT) != 0)
				{
					while ((c = read()) >= 0 && c != '\n' && c != '\r')
						;
					continue;
				}
				return ttype = c;
			}
		}
	}

	public class ICollectionSupport
	{
		/// <summary>
		/// The collection's elements in an array of the element type of objects.
		/// </summary>
		public static object[] ToArray(ICollection c, object[] objects)
		{
			object[] array = (object[])Array.CreateInstance(objects.GetType().GetElementType(), c.Count);
			c.CopyTo(array, 0);
			return array;
		}
	}

	public interface SetSupport
	{
		bool Add(object obj);
		void Clear();
		int Count { get; }
	}

	public class HashSetSupport : SetSupport
	{
		private Hashtable table = new Hashtable();

		public bool Add(object obj)
		{
			if (table.ContainsKey(obj))
				return false;
			table[obj] = obj;
			return true;
		}

		public void Clear()
		{
			table.Clear();
		}

		public int Count
		{
			get { return table.Count; }
		}
	}

	public static void WriteStackTrace(Exception throwable, TextWriter stream)
	{
		stream.Write(throwable.ToString());
		stream.Flush();
	}

	public static byte[] ToByteArray(sbyte[] sbyteArray)
	{
		byte[] byteArray = new byte[sbyteArray.Length];
		Buffer.BlockCopy(sbyteArray, 0, byteArray, 0, sbyteArray.Length);
		return byteArray;
	}

	/// <summary>
	/// One byte a character (its low 8 bits).
	/// </summary>
	public static byte[] ToByteArray(string sourceString)
	{
		byte[] byteArray = new byte[sourceString.Length];
		for (int i = 0; i < sourceString.Length; i++)
			byteArray[i] = (byte)sourceString[i];
		return byteArray;
	}

	public static sbyte[] ToSByteArray(byte[] byteArray)
	{
		sbyte[] sbyteArray = new sbyte[byteArray.Length];
		Buffer.BlockCopy(byteArray, 0, sbyteArray, 0, byteArray.Length);
		return sbyteArray;
	}

	public static void Serialize(BinaryWriter binaryWriter, object objectToSend)
	{
		new BinaryFormatter().Serialize(binaryWriter.BaseStream, objectToSend);
	}

	public static object Deserialize(BinaryReader binaryReader)
	{
		BinaryFormatter formatter = new BinaryFormatter();
		formatter.Binder = new DataBinder();
		return formatter.Deserialize(binaryReader.BaseStream);
	}

	/// <summary>
	/// Lets a message build plain data only: primitives, strings, enums, arrays of these and the
	/// caller's own types (with such type arguments), none of the framework's other types.
	/// </summary>
	private class DataBinder : System.Runtime.Serialization.SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			Type type = Type.GetType(typeName + ", " + assemblyName, true);
			if (!isData(type))
				throw new System.Runtime.Serialization.SerializationException("Type " + type + " is not read from a message.");
			return type;
		}

		private static bool isData(Type type)
		{
			if (type.IsArray)
				return isData(type.GetElementType());
			if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(TimeSpan))
				return true;
			if (type.Assembly == typeof(object).Assembly || type.Assembly.GlobalAssemblyCache)
				return false;
			foreach (Type argument in type.GetGenericArguments())
				if (!isData(argument))
					return false;
			return true;
		}
	}

	private static System.Collections.Specialized.NameValueCollection properties =
		new System.Collections.Specialized.NameValueCollection();

	/// <summary>
	/// The process-wide settings that the library records (the Java system properties).
	/// </summary>
	public static System.Collections.Specialized.NameValueCollection GetProperties()
	{
		return properties;
	}

	/// <summary>
	/// Reads up to count bytes into target from start; -1 at the end of the stream.
	/// </summary>
	public static int ReadInput(Stream sourceStream, sbyte[] target, int start, int count)
	{
		if (target.Length == 0)
			return 0;
		byte[] receiver = new byte[target.Length];
		int bytesRead = sourceStream.Read(receiver, start, count);
		if (bytesRead == 0)
			return -1;
		for (int i = start; i < start + bytesRead; i++)
			target[i] = (sbyte)receiver[i];
		return bytesRead;
	}

	/// <summary>
	/// "[a, b]", as Java prints a collection.
	/// </summary>
	public static string CollectionToString(ICollection c)
	{
		System.Text.StringBuilder s = new System.Text.StringBuilder("[");
		foreach (object o in c)
		{
			if (s.Length > 1)
				s.Append(", ");
			s.Append(o);
		}
		return s.Append(']').ToString();
	}
}
