/*
 * Reads a byte stream of records shaped tag,length=value into a fresh DceTable, with parse feeding
 * one byte at a time to a small state machine. Tag text, length digits and value bytes collect in
 * a shared buffer that each state clears when it hands off. The current key and expected length
 * live in fields, so an instance handles one parse call at a time. A "~~" tag enters the end
 * state, where NUL finishes unless dce_func says dce_queueOK. An early end of stream or an
 * overlong value raises an IOException, which is logged, then rethrown.
 */
namespace com.inspire.rpc.client
{
	using System;
	
	class EnteraStreamParser
	{
		
		const string EOTDELIM = "~~";
		const char COMMA = ',';
		const char EQUAL = '=';
		const char NULL = '\0';
		const char TILDE = '~';
		const int STATE_TAG = 0;
		const int STATE_LEN = 1;
		const int STATE_VALUE = 2;
		const int STATE_END = 3;
		const int STATE_THE_END = 4;
		const int STATE_ERROR = 5;
		
		private System.Text.StringBuilder buf;
		private System.String key;
		private int len;
		private DceTable table;
		
		internal EnteraStreamParser()
		{   
		}
		
		/// <summary> Parses a stream containing Entera protocol strings.
		/// </summary>
		internal virtual DceTable parse(System.IO.Stream inStream)
		{
			table = new DceTable(); // reset (or create) the DceTable, one per parser
			
			// init this
			buf = new System.Text.StringBuilder();
			
			int tokenRead, state;
			try
			{
				state = STATE_TAG; // Refer to ceDceTable.c : the first state for reading should be STATE_TAG
				do
				{
					tokenRead = inStream.ReadByte();
					if (tokenRead < 0)
						throw new System.IO.EndOfStreamException("Unexpected end of stream");
					
					switch (state)
					{
						
						case STATE_TAG: 
							state = doStateTag(tokenRead);
							break;
						
						case STATE_LEN: 
							state = doStateLen(tokenRead);
							break;
						
						case STATE_VALUE: 
							state = doStateValue(tokenRead);
							break;
						
						case STATE_END: 
							state = doStateEnd(tokenRead);
							break;
					}
					if (state == STATE_ERROR)
						throw new System.IO.IOException("Malformed Entera stream");
				}while (state != STATE_THE_END)
				;
			}
			catch (System.IO.IOException ex)
			{
				System.IO.StringWriter sw = new System.IO.StringWriter();
				SupportClass.WriteStackTrace(ex, sw);
				Gateway.log.error("EnteraStreamParser", "IOException in Nextra Stream: " + sw.ToString());
				throw;
			}
			return table;
		}
		
		private int doStateTag(int token)
		{
			switch (token)
			{
				
				case COMMA: 
					key = buf.ToString();
					
					/* reinit buf */
					buf.Length = 0;
					return STATE_LEN;
				
			}
			buf.Append((char) token);
			// Matches only when the whole tag buffer is exactly two tildes, so a tag such as "a~~"
			// stays an ordinary tag.
			if ((token == TILDE) && buf.ToString().Equals(EOTDELIM))
			{
				buf.Length = 0;
				return STATE_END;
			}
			return STATE_TAG;
		}
		
		private int doStateLen(int token)
		{
			switch (token)
			{
				
				case EQUAL: 
					// The length is the decimal text before '='. A zero length stores "" at once,
					// because no value byte will follow to trigger the push.
					len = System.Int32.Parse(buf.ToString());
					buf.Length = 0;
					if (len == 0)
					{
						table.push(key, "");
						
						return STATE_TAG;
					}
					return STATE_VALUE;
				
			}
			buf.Append((char) token);
			return STATE_LEN;
		}
		
		private int doStateValue(int token)
		{
			buf.Append((char) token);
			// Each byte counts as one character, so len is a byte count: with len 3, the third
			// value byte pushes the pair and returns to the tag state.
			if (buf.Length < len)
			{
				return STATE_VALUE;
			}
			else if (buf.Length == len)
			{
				System.String str = buf.ToString();
				table.push(key, str);
				buf.Length = 0;
				return STATE_TAG;
			}
			else
			{
				Gateway.log.error("EnteraStreamParser", "Value exceed actual Length");
				return STATE_ERROR;
			}
		}
		
		private int doStateEnd(int token)
		{
			switch (token)
			{
				
				case COMMA: 
					// More clever than PowerBuilder :
					// dce_queuEOT may come in critical situation such as
					// out of memory or exceptions.
					return STATE_END;
				
				case NULL: 
					// dce_queueOK means another batch follows into the same table, where later
					// pairs overwrite earlier ones with the same tag.
					if (table.pop("dce_func").Trim().Equals("dce_queueOK"))
						return STATE_TAG;
					
					return STATE_THE_END;
				
			}
			return STATE_ERROR;
		}
	}
}
