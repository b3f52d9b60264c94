/*
 * Holds string values under string tags, filled by push (the stream parser pushes each tag/value
 * pair it reads) and read back through typed pop methods. The pop family turns a stored string
 * into scalars, caller-supplied arrays filled in place, newly allocated arrays, strings or a
 * deserialized object. Array values arrive as NUL-terminated segments that constructArray splits,
 * and string values lose their last character through trimNTChar. A missing tag is answered with
 * zeros, empty strings or null instead of an exception. Reads never remove entries, so the same
 * tag can be popped again.
 */
namespace com.inspire.rpc.client
{
	using System;
	
	public class DceTable
	{
		/// <summary>
		/// Wrapped with Hashtable.Synchronized, so single push and lookup calls may come from
		/// different threads; enumeration, as in print, is not covered by that wrapper.
		/// </summary>
		protected internal System.Collections.Hashtable ht;
		
		public DceTable()
		{
			ht = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
		}
		/// <summary>
		/// Returns the live table rather than a copy, so a caller's changes show up in later pops.
		/// </summary>
		public virtual System.Collections.Hashtable getTable()
		{
			return ht;
		}
		/// <summary>
		/// Overwrites any earlier value under the same tag, so a tag repeated in the stream keeps
		/// only its last value.
		/// </summary>
		public virtual void push(System.String tag, System.String value)
		{
			ht[tag] = value;
		}
		/// <summary>
		/// Unlike the typed pops, a missing tag is not logged here and simply comes back as the
		/// empty string.
		/// </summary>
		public virtual System.String pop(System.String tag)
		{
			System.String str = ((System.String) ht[tag]);
			return (str == null)?"":str;
		}
		/// <summary>
		/// A missing tag gives 0 after a warning; a present value is trimmed and parsed with
		/// Int16.Parse, so " 42 " gives 42, while non-numeric or out-of-range text throws.
		/// </summary>
		public virtual short pop_short(System.String tag)
		{
			System.String funcName = "pop_short";
			short value = (short) (0);
			System.String str = ((System.String) ht[tag]);
			if (str == null)
				logNotFound(funcName, tag);
			else
			{
				value = System.Int16.Parse(str.Trim());
				logGotPrimitive(funcName, tag, System.Convert.ToString(value));
			}
			return value;
		}
		/// <summary>
		/// Same missing-tag and trimming rules as pop_short, parsed as Int64.
		/// </summary>
		public virtual long pop_long(System.String tag)
		{
			System.String funcName = "pop_long";
			long value = (long) (0);
			System.String str = ((System.String) ht[tag]);
			if (str == null)
				logNotFound(funcName, tag);
			else
			{
				value = System.Int64.Parse(str.Trim());
				logGotPrimitive(funcName, tag, System.Convert.ToString(value));
			}
			return value;
		}
		/// <summary>
		/// Same missing-tag and trimming rules as pop_short, parsed as Int32.
		/// </summary>
		public virtual int pop_int(System.String tag)
		{
			System.String funcName = "pop_int";
			int value = (int) (0);
			System.String str = ((System.String) ht[tag]);
			if (str == null)
				logNotFound(funcName, tag);
			else
			{
				value = System.Int32.Parse(str.Trim());
				logGotPrimitive(funcName, tag, System.Convert.ToString(value));
			}
			return value;
		}
		/// <summary>
		/// Parsed with the invariant culture, so "2.5" reads as two and a half even where the
		/// machine's decimal separator is a comma; a missing tag gives 0.
		/// </summary>
		public virtual float pop_float(System.String tag)
		{
			System.String funcName = "pop_float";
			float value = (float) 0.0;
			System.String str = ((System.String) ht[tag]);
			if (str == null)
				logNotFound(funcName, tag);
			else
			{
				value = (float) System.Single.Parse(str.Trim(), System.Globalization.CultureInfo.InvariantCulture);
				logGotPrimitive(funcName, tag, System.Convert.ToString(value));
			}
			return value;
		}
		/// <summary>
		/// Same as pop_float, but kept at double precision.
		/// </summary>
		public virtual double pop_double(System.String tag)
		{
			System.String funcName = "pop_double";
			double value = 0.0;
			System.String str = ((System.String) ht[tag]);
			if (str == null)
				logNotFound(funcName, tag);
			else
			{
				value = System.Double.Parse(str.Trim(), System.Globalization.CultureInfo.InvariantCulture);
				logGotPrimitive(funcName, tag, System.Convert.ToString(value));
			}
			return value;
		}
		/// <summary>
		/// Returns the first character of the stored text, or a space when the tag is missing; an
		/// empty stored string makes the index throw IndexOutOfRangeException.
		/// </summary>
		public virtual char pop_char(System.String tag)
		{
			System.String funcName = "pop_char";
			char value = ' ';
			System.String str = ((System.String) ht[tag]);
			if (str == null)
				logNotFound(funcName, tag);
			else
			{
				value = str[0];
				logGotPrimitive(funcName, tag, System.Convert.ToString(value));
			}
			return value;
		}
		/// <summary>
		/// Fills the caller's array in place. A missing tag zeroes every slot; otherwise the value
		/// is split on NUL terminators and segment i is parsed into slot i, so "1\02\0" writes 1
		/// and 2 into slots 0 and 1 and leaves later slots as they were. nRowDim is only passed on
		/// to the log.
		/// </summary>
		public virtual void  pop_short_str(System.String tag, short[] shArrValue, int nRowDim)
		{
			
			System.String functionName = "pop_short_str";
			System.String str = ((System.String) ht[tag]);
			int i;
			if (str == null)
			{
				logNotFound(functionName, tag);
				for (i = 0; i < shArrValue.Length; i++)
				{
					shArrValue[i] = (short) (0);
				}
			}
			else
			{
				System.String[] val = constructArray(str);
				for (i = 0; i < val.Length; i++)
				{
					shArrValue[i] = System.Int16.Parse(val[i]);
				}
				// Only the first element is logged, together with nRowDim as the count.
				logGotPrimitiveArray(functionName, tag, System.Convert.ToString(shArrValue[0]), nRowDim);
			}
		}

		/// <summary>
		/// Same in-place scheme as pop_short_str, parsed as Int64.
		/// </summary>
		public virtual void  pop_long_str(System.String tag, long[] lArrValue, int nRowDim)
		{
			
			System.String functionName = "pop_long_str";
			System.String str = ((System.String) ht[tag]);
			int i;
			if (str == null)
			{
				logNotFound(functionName, tag);
				for (i = 0; i < lArrValue.Length; i++)
				{
					lArrValue[i] = (long) (0);
				}
			}
			else
			{
				System.String[] val = constructArray(str);
				for (i = 0; i < val.Length; i++)
				{
					lArrValue[i] = System.Int64.Parse(val[i]);
				}
				logGotPrimitiveArray(functionName, tag, System.Convert.ToString(lArrValue[0]), nRowDim);
			}
		}
		/// <summary>
		/// Same in-place scheme as pop_short_str, parsed as Int32.
		/// </summary>
		public virtual void  pop_int_str(System.String tag, int[] nArrValue, int nRowDim)
		{
			
			System.String functionName = "pop_int_str";
			System.String str = ((System.String) ht[tag]);
			int i;
			if (str == null)
			{
				logNotFound(functionName, tag);
				for (i = 0; i < nArrValue.Length; i++)
				{
					nArrValue[i] = (int) (0);
				}
			}
			else
			{
				System.String[] val = constructArray(str);
				for (i = 0; i < val.Length; i++)
				{
					nArrValue[i] = System.Int32.Parse(val[i]);
				}
				logGotPrimitiveArray(functionName, tag, System.Convert.ToString(nArrValue[0]), nRowDim);
			}
		}
		/// <summary>
		/// Same in-place scheme as pop_short_str, parsing each segment as a float with the
		/// invariant culture.
		/// </summary>
		public virtual void  pop_float_str(System.String tag, float[] fArrValue, int nRowDim)
		{
			
			System.String functionName = "pop_float_str";
			System.String str = ((System.String) ht[tag]);
			int i;
			if (str == null)
			{
				logNotFound(functionName, tag);
				for (i = 0; i < fArrValue.Length; i++)
				{
					fArrValue[i] = (float) 0.0;
				}
			}
			else
			{
				System.String[] val = constructArray(str);
				for (i = 0; i < val.Length; i++)
				{
					fArrValue[i] = (float) System.Single.Parse(val[i], System.Globalization.CultureInfo.InvariantCulture);
				}
				logGotPrimitiveArray(functionName, tag, System.Convert.ToString(fArrValue[0]), nRowDim);
			}
		}
		/// <summary>
		/// Same in-place scheme as pop_short_str, parsing each segment as a double with the
		/// invariant culture.
		/// </summary>
		public virtual void  pop_double_str(System.String tag, double[] dArrValue, int nRowDim)
		{
			
			System.String functionName = "pop_double_str";
			System.String str = ((System.String) ht[tag]);
			int i;
			if (str == null)
			{
				logNotFound(functionName, tag);
				for (i = 0; i < dArrValue.Length; i++)
				{
					dArrValue[i] = 0.0;
				}
			}
			else
			{
				System.String[] val = constructArray(str);
				for (i = 0; i < val.Length; i++)
				{
					dArrValue[i] = System.Double.Parse(val[i], System.Globalization.CultureInfo.InvariantCulture);
				}
				logGotPrimitiveArray(functionName, tag, System.Convert.ToString(dArrValue[0]), nRowDim);
			}
		}
		/// <summary>
		/// Removes the final character of the stored value through trimNTChar, then passes the rest
		/// to JConv.nativeToUnicode; a missing tag yields "".
		/// </summary>
		public virtual System.String pop_char_str(System.String tag, long lColDim)
		{
			System.String functionName = "pop_char_str";
			System.String value = "";
			System.String str = ((System.String) ht[tag]);
			if (str == null)
				logNotFound(functionName, tag);
			else
			{
				value = JConv.nativeToUnicode(trimNTChar(str));
				logGotString(functionName, tag, value);
			}
			return value;
		}
		/// <summary>
		/// Copies each char of the stored value into the caller's array with a plain cast, stopping
		/// at the shorter of the string and lRowDim: a 5-char value with lRowDim 3 fills slots 0 to
		/// 2. The parser stores each received byte as one char from 0 to 255, so the cast restores
		/// the original bits. A missing tag zeroes the whole array.
		/// </summary>
		public virtual void  pop_void_str(System.String tag, sbyte[] byteArrValue, long lRowDim)
		{
			
			System.String functionName = "pop_void_str";
			System.String str = ((System.String) ht[tag]);
			int i;
			if (str == null)
			{
				logNotFound(functionName, tag);
				for (i = 0; i < byteArrValue.Length; i++)
				{
					byteArrValue[i] = 0;
				}
			}
			else
			{
				char[] cArr = str.ToCharArray();
				int len = System.Math.Min(cArr.Length, (int) lRowDim);
				for (i = 0; i < len; i++)
				{
					byteArrValue[i] = (sbyte) cArr[i];
				}
				logGotByteArray(functionName, tag, len);
			}
		}
		/// <summary>
		/// Same as pop_void_str, but into unsigned bytes, so char values from 0 to 255 map straight
		/// back to byte values.
		/// </summary>
		public virtual void  pop_uvoid_str(System.String tag, System.Byte[] byteArrValue, long lRowDim)
		{
			
			System.String functionName = "pop_uvoid_str";
			System.String str = ((System.String) ht[tag]);
			int i;
			if (str == null)
			{
				logNotFound(functionName, tag);
				for (i = 0; i < byteArrValue.Length; i++)
				{
					byteArrValue[i] = 0;
				}
			}
			else
			{
				char[] cArr = str.ToCharArray();
				int len = System.Math.Min(cArr.Length, (int) lRowDim);
				for (i = 0; i < len; i++)
				{
					byteArrValue[i] = (System.Byte) cArr[i];
				}
				logGotByteArray(functionName, tag, len);
			}
		}
		/// <summary>
		/// Allocates exactly nRowDim elements. A missing tag leaves them all 0. When fewer
		/// NUL-terminated segments arrive, the shortfall is logged and only those are parsed, the
		/// rest staying 0; extra segments are ignored. For example, nRowDim 4 with "7\08\0" gives
		/// {7, 8, 0, 0}.
		/// </summary>
		public virtual short[] pop_short_Dstr(System.String tag, int nRowDim)
		{
			
			System.String funcName = "pop_short_Dstr";
			short[] value = new short[nRowDim];
			int receivedRowDim = nRowDim;
			System.String str = ((System.String) ht[tag]);
			int i;
			if (str == null)
			{
				logNotFound_return(funcName, tag);
				for (i = 0; i < receivedRowDim; i++)
					value[i] = (short) 0;
			}
			else
			{
				// pop(tag) returns the same string already held in str, because the tag is known
				// to be present here.
				System.String[] val = constructArray(pop(tag));
				if (val.Length < nRowDim)
				{
					receivedRowDim = val.Length;
					logNotEnoughLength(funcName, tag, receivedRowDim);
				}
				for (i = 0; i < receivedRowDim; i++)
					value[i] = System.Int16.Parse(val[i]);
				logGotPrimitiveArray(funcName, tag, System.Convert.ToString(value[0]), receivedRowDim);
			}
			return value;
		}
		/// <summary>
		/// Same allocation and padding rules as pop_short_Dstr, parsed as Int64.
		/// </summary>
		public virtual long[] pop_long_Dstr(System.String tag, int nRowDim)
		{
			
			System.String funcName = "pop_long_Dstr";
			long[] value = new long[nRowDim];
			int receivedRowDim = nRowDim;
			System.String str = ((System.String) ht[tag]);
			int i;
			if (str == null)
			{
				logNotFound_return(funcName, tag);
				for (i = 0; i < receivedRowDim; i++)
					value[i] = (long) 0;
			}
			else
			{
				System.String[] val = constructArray(pop(tag));
				if (val.Length < nRowDim)
				{
					receivedRowDim = val.Length;
					logNotEnoughLength(funcName, tag, receivedRowDim);
				}
				for (i = 0; i < receivedRowDim; i++)
					value[i] = System.Int64.Parse(val[i]);
				logGotPrimitiveArray(funcName, tag, System.Convert.ToString(value[0]), receivedRowDim);
			}
			return value;
		}
		/// <summary>
		/// Same allocation and padding rules as pop_short_Dstr, parsed as Int32.
		/// </summary>
		public virtual int[] pop_int_Dstr(System.String tag, int nRowDim)
		{
			
			System.String funcName = "pop_int_Dstr";
			int[] value = new int[nRowDim];
			int receivedRowDim = nRowDim;
			System.String str = ((System.String) ht[tag]);
			int i;
			if (str == null)
			{
				logNotFound_return(funcName, tag);
				for (i = 0; i < receivedRowDim; i++)
					value[i] = (int) 0;
			}
			else
			{
				System.String[] val = constructArray(pop(tag));
				if (val.Length < nRowDim)
				{
					receivedRowDim = val.Length;
					logNotEnoughLength(funcName, tag, receivedRowDim);
				}
				for (i = 0; i < receivedRowDim; i++)
					value[i] = System.Int32.Parse(val[i]);
				logGotPrimitiveArray(funcName, tag, System.Convert.ToString(value[0]), receivedRowDim);
			}
			return value;
		}
		/// <summary>
		/// Same allocation and padding rules as pop_short_Dstr, parsing floats with the invariant
		/// culture.
		/// </summary>
		public virtual float[] pop_float_Dstr(System.String tag, int nRowDim)
		{
			
			System.String funcName = "pop_float_Dstr";
			float[] value = new float[nRowDim];
			int receivedRowDim = nRowDim;
			System.String str = ((System.String) ht[tag]);
			int i;
			if (str == null)
			{
				logNotFound_return(funcName, tag);
				for (i = 0; i < receivedRowDim; i++)
					value[i] = (float) 0.0;
			}
			else
			{
				System.String[] val = constructArray(pop(tag));
				if (val.Length < nRowDim)
				{
					receivedRowDim = val.Length;
					logNotEnoughLength(funcName, tag, receivedRowDim);
				}
				for (i = 0; i < receivedRowDim; i++)
					value[i] = (float) System.Single.Parse(val[i], System.Globalization.CultureInfo.InvariantCulture);
				logGotPrimitiveArray(funcName, tag, System.Convert.ToString(value[0]), receivedRowDim);
			}
			return value;
		}
		/// <summary>
		/// Same allocation and padding rules as pop_short_Dstr, parsing doubles with the invariant
		/// culture.
		/// </summary>
		public virtual double[] pop_double_Dstr(System.String tag, int nRowDim)
		{
			
			System.String funcName = "pop_double_Dstr";
			double[] value = new double[nRowDim];
			int receivedRowDim = nRowDim;
			System.String str = ((System.String) ht[tag]);
			int i;
			if (str == null)
			{
				logNotFound_return(funcName, tag);
				for (i = 0; i < receivedRowDim; i++)
					value[i] = 0.0;
			}
			else
			{
				System.String[] val = constructArray(pop(tag));
				if (val.Length < nRowDim)
				{
					receivedRowDim = val.Length;
					logNotEnoughLength(funcName, tag, receivedRowDim);
				}
				for (i = 0; i < receivedRowDim; i++)
					value[i] = System.Double.Parse(val[i], System.Globalization.CultureInfo.InvariantCulture);
				logGotPrimitiveArray(funcName, tag, System.Convert.ToString(value[0]), receivedRowDim);
			}
			return value;
		}
		
		/// <summary>
		/// Gives the same result as pop_char_str: last character removed, then converted through
		/// JConv.nativeToUnicode, with "" for a missing tag.
		/// </summary>
		public virtual System.String pop_char_Dstr(System.String tag, long lColDim)
		{
			System.String functionName = "pop_char_Dstr";
			System.String value = "";
			System.String str = ((System.String) ht[tag]);
			if (str == null)
				logNotFound(functionName, tag);
			else
			{
				value = JConv.nativeToUnicode(trimNTChar(str));
				logGotString(functionName, tag, value);
			}
			return value;
		}
		/// <summary>
		/// A missing tag returns nRowDim zero bytes, but a present value returns an array sized to
		/// min(string length, nRowDim). A 3-char value with nRowDim 10 therefore yields 3 bytes,
		/// not 10.
		/// </summary>
		public virtual sbyte[] pop_void_Dstr(System.String tag, int nRowDim)
		{
			
			System.String functionName = "pop_void_Dstr";
			sbyte[] byteArrValue;
			int receivedRowDim = nRowDim;
			System.String str = ((System.String) ht[tag]);
			int i;
			if (str == null)
			{
				logNotFound_return(functionName, tag);
				byteArrValue = new sbyte[receivedRowDim];
				for (i = 0; i < receivedRowDim; i++)
					byteArrValue[i] = 0;
			}
			else
			{
				char[] chArr = str.ToCharArray();
				receivedRowDim = System.Math.Min(chArr.Length, nRowDim);
				
				byteArrValue = new sbyte[receivedRowDim];
				
				for (i = 0; i < receivedRowDim; i++)
					byteArrValue[i] = (sbyte) chArr[i];
				logGotByteArray(functionName, tag, receivedRowDim);
			}
			return byteArrValue;
		}
		/// <summary>
		/// Turns the stored string back into bytes one char per byte, with no length cap, and hands
		/// them to SupportClass.Deserialize through a BinaryReader. A missing tag returns null
		/// without logging. Any exception raised while reading, whether I/O or not, is rethrown as
		/// DceUnable2ProcessException carrying only its message.
		/// </summary>
		public virtual System.Object pop_object(System.String tag)
		{
			System.String functionName = "pop_object";
            System.String str = ((System.String)ht[tag]);
			int i;
			if (str == null)
				return null;
			else
			{
				char[] chArr = str.ToCharArray();
				int len = chArr.Length;
				sbyte[] byteArrValue = new sbyte[len];
				for (i = 0; i < len; i++)
				{
					byteArrValue[i] = (sbyte) chArr[i];
				}
				logGotByteArray(functionName, tag, len);
				
				try
				{
					System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(SupportClass.ToByteArray(byteArrValue)));
					try
					{
						return SupportClass.Deserialize(br);
					}
					finally
					{
						// Closing in finally releases the reader before any exception is wrapped
						// by the outer catch blocks.
						br.Close();
					}
				}
				catch (System.IO.IOException ioex)
				{
					throw new com.inspire.rpc.shared.DceUnable2ProcessException(ioex.Message);
				}
				catch (System.Exception ex)
				{
					throw new com.inspire.rpc.shared.DceUnable2ProcessException(ex.Message);
				}
			}
		}
		/// <summary>
		/// Unsigned counterpart of pop_void_Dstr, with the same sizing: nRowDim zeros when missing,
		/// min(length, nRowDim) bytes otherwise.
		/// </summary>
		public virtual System.Byte[] pop_uvoid_Dstr(System.String tag, int nRowDim)
		{
			
			System.String functionName = "pop_uvoid_Dstr";
			System.Byte[] byteArrValue;
			int receivedRowDim = nRowDim;
			System.String str = ((System.String) ht[tag]);
			int i;
			if (str == null)
			{
				logNotFound_return(functionName, tag);
				byteArrValue = new System.Byte[receivedRowDim];
				for (i = 0; i < receivedRowDim; i++)
					byteArrValue[i] = 0;
			}
			else
			{
				char[] chArr = str.ToCharArray();
				receivedRowDim = System.Math.Min(chArr.Length, nRowDim);
				byteArrValue = new System.Byte[receivedRowDim];
				for (i = 0; i < receivedRowDim; i++)
					byteArrValue[i] = (System.Byte) chArr[i];
				logGotByteArray(functionName, tag, receivedRowDim);
			}
			return byteArrValue;
		}
		/// <summary>
		/// Same conversion as pop_char_str, for callers that pass no dimension.
		/// </summary>
		public virtual System.String pop_char_Nstr(System.String tag)
		{
			
			System.String functionName = "pop_char_Nstr";
			System.String value = "";
			System.String str = ((System.String) ht[tag]);
			if (str == null)
				logNotFound(functionName, tag);
			else
			{
				value = JConv.nativeToUnicode(trimNTChar(str));
				logGotString(functionName, tag, value);
			}
			return value;
		}
		/// <summary>
		/// Writes exactly lRowDim strings into the caller's array, using segment i converted by
		/// JConv.nativeToUnicode where the split has one and "" otherwise: lRowDim 3 with "a\0b\0"
		/// gives {a, b, ""}. No trimNTChar is needed because constructArray already excludes the
		/// NUL. A missing tag blanks the entire array instead, regardless of lRowDim.
		/// </summary>
		public virtual void  pop_char_arr(System.String tag, System.String[] sArrValue, long lRowDim, long lColDim)
		{
			
			System.String functionName = "pop_char_arr";
			System.String str = ((System.String) ht[tag]);
			int i;
			if (str == null)
			{
				logNotFound(functionName, tag);
				for (i = 0; i < sArrValue.Length; i++)
				{
					sArrValue[i] = "";
				}
			}
			else
			{
				int tmpRowDim = (int) lRowDim;
				System.String[] outValue = constructArray(str);
				for (i = 0; i < tmpRowDim; i++)
				{
					if (i < outValue.Length)
						sArrValue[i] = JConv.nativeToUnicode(outValue[i]);
					else
						sArrValue[i] = "";
				}
				logGotStringArray(functionName, tag, sArrValue[0], tmpRowDim);
			}
		}
		/// <summary>
		/// Returns a new array of lRowDim strings. It pads with "" when fewer segments arrive,
		/// logging the shortfall, and ignores extra segments.
		/// </summary>
		public virtual System.String[] pop_char_Darr(System.String tag, long lRowDim, long lColDim)
		{
			
			System.String functionName = "pop_char_Darr";
			int valueSize = (int) lRowDim;
			System.String[] value = new System.String[valueSize];
			System.String str = ((System.String) ht[tag]);
			int i;
			if (str == null)
			{
				logNotFound(functionName, tag);
				for (i = 0; i < valueSize; i++)
					value[i] = "";
			}
			else
			{
				System.String[] outValue = constructArray(str);
				if (outValue.Length < valueSize)
				{
					logNotEnoughLength(functionName, tag, outValue.Length);
				}
				for (i = 0; i < valueSize; i++)
					value[i] = ((i < outValue.Length)?JConv.nativeToUnicode(outValue[i]):"");
				logGotStringArray(functionName, tag, value[0], valueSize);
			}
			return value;
		}
		/// <summary>
		/// The array length follows the data rather than a caller dimension. When
		/// EnvList.getEnv().shouldPutNull() is true, one extra slot is added and left null after
		/// the last element, so "a\0b\0" yields {a, b, null}. A missing tag then yields {null};
		/// with the flag off it yields an empty array.
		/// </summary>
		public virtual System.String[] pop_char_Narr(System.String tag)
		{
			
			System.String functionName = "pop_char_Narr";
			System.String[] value;
			int vLength;
			bool putNull = EnvList.getEnv().shouldPutNull();
			System.String str = ((System.String) ht[tag]);
			if (str == null)
			{
				logNotFound(functionName, tag);
				vLength = 0;
				value = new System.String[putNull?vLength + 1:vLength];
			}
			else
			{
				System.String[] val = constructArray(str);
				vLength = val.Length;
				value = new System.String[putNull?vLength + 1:vLength];
				for (int i = 0; i < vLength; i++)
					value[i] = JConv.nativeToUnicode(val[i]);
				logGotStringArray(functionName, tag, (vLength > 0)?value[0]:"", vLength);
			}
			if (putNull)
			{
				value[vLength] = null;
			}
			return value;
		}
		/// <summary>
		/// Drops the final character whatever it is, since stored strings are expected to end with
		/// a terminator: "abc\0" becomes "abc". An empty string is returned unchanged.
		/// </summary>
		private System.String trimNTChar(System.String value)
		{
			int len = value.Length;
			return (len > 0)?value.Substring(0, len - 1):value;
		}
		public virtual void  print()
		{
			// Logs every tag/value pair at debug level in the hashtable's unspecified order.
			System.Collections.IEnumerator enumerator = ht.Keys.GetEnumerator();
			while (enumerator.MoveNext())
			{
				System.Object key = enumerator.Current;
				System.String value = ((System.String) ht[key]);
				Gateway.log.debug("DceTable.print", "tag: " + key + "|value: " + value);
			}
		}
		/// <summary>
		/// Matches against stored values, not tags, which means a linear scan over the table.
		/// </summary>
		public virtual bool hasValue(System.String value)
		{
			return ht.ContainsValue(value);
		}
		/// <summary>
		/// Emits a segment only when a NUL closes it. "a\0\0b" gives {"a", ""} and drops the
		/// unterminated "b", and an empty or NUL-free string gives an empty array.
		/// </summary>
		private System.String[] constructArray(System.String value)
		{
			System.Collections.ArrayList anArray = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			int start = 0;
			for (int i = 0; i < value.Length; i++)
			{
				char ch = value[i];
				if (ch == '\0')
				{
					anArray.Add(value.Substring(start, i - start));
					start = i + 1;
				}
			}
			System.String[] arr = new System.String[anArray.Count];
			anArray.CopyTo(arr);
			return arr;
		}

		/// <summary>
		/// Caps logged strings at 500 characters and appends "..." when cut.
		/// </summary>
		private System.String trunc(System.String str)
		{
			return (str.Length > 500)? (str.Substring(0, 500) + "...") : str;
		}
		
		/// <summary>
		/// Missing tags and short arrays are logged as warnings through Gateway.log, while
		/// successful reads use debug level.
		/// </summary>
		protected internal virtual void  logNotFound(System.String func, System.String tag)
		{   
			Gateway.log.warning(func, "tag <" + tag + "> not found in DceTable");
		}
		protected internal virtual void  logNotFound_return(System.String func, System.String tag)
		{   
			Gateway.log.warning(func, "tag <" + tag + "> not found in DceTable, returning 0s in array");
		}
		protected internal virtual void  logNotEnoughLength(System.String func, System.String tag, int len)
		{   
			Gateway.log.warning(func, "tag <" + tag + "> was only <" + len + "> long");
		}
		protected internal virtual void  logGotPrimitive(System.String func, System.String tag, System.String value)
		{   
			Gateway.log.debug(func, "got <" + tag + ">=" + value);
		}
		protected internal virtual void  logGotPrimitiveArray(System.String func, System.String tag, System.String value, int len)
		{   
			Gateway.log.debug(func, "got <" + tag + ">=" + value + ",... " + len + ((len == 1)?" element":" elements"));
		}
		protected internal virtual void  logGotString(System.String func, System.String tag, System.String value)
		{   
			Gateway.log.debug(func, "got <" + tag + ">=\"" + trunc(value) + "\"");
		}
		protected internal virtual void  logGotStringArray(System.String func, System.String tag, System.String value, int len)
		{   
			Gateway.log.debug(func, "got <" + tag + ">=\"" + trunc(value) + "\",... " + len + ((len == 1)?" element":" elements"));
		}
		protected internal virtual void  logGotByteArray(System.String func, System.String tag, int len)
		{   
			Gateway.log.debug(func, "got <" + tag + ">, <" + len + ">bytes");
		}
	}
}
