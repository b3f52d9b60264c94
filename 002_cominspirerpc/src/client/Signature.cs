/*
 * Produces random identifiers in the layout of a version 4 UUID. Sixteen bytes come from a shared,
 * time-seeded Random and get fixed version and variant bits. They are written as 36 lowercase hex
 * characters grouped 8-4-4-4-12. Both methods lock on the class because rnd is shared.
 */
namespace com.inspire.rpc.client
{
	using System;
	
	public class Signature
	{
		private const System.String hexChars = "0123456789abcdef";
		private const sbyte INDEX_TYPE = 6;
		private const sbyte INDEX_VARIATION = 8;
		private const sbyte TYPE_RANDOM_BASED = 4;
		
		public static System.String getSignature()
		{
			lock (typeof(Signature))
			{
				sbyte[] randomBytes = new sbyte[16];
				nextRandomBytes(randomBytes);
				// Byte 6 keeps its low nibble and gets high nibble 0100, so the 13th hex digit is
				// always 4.
				randomBytes[INDEX_TYPE] &= (sbyte) 15;
				randomBytes[INDEX_TYPE] |= (sbyte) 64;
				// Byte 8 keeps its low six bits and gets top bits 10, so the 17th hex digit is 8,
				// 9, a or b.
				randomBytes[INDEX_VARIATION] &= (sbyte) 63;
				randomBytes[INDEX_VARIATION] |= unchecked((sbyte) 128);
				
				System.Text.StringBuilder sb = new System.Text.StringBuilder(36);
				
				for (int i = 0; i < 16; i++)
				{
					// Dashes before bytes 4, 6, 8 and 10 split the 16 bytes 4-2-2-2-6, which gives
					// 8-4-4-4-12 hex digits.
					switch (i)
					{
						
						case 4: 
						
						case 6: 
						
						case 8: 
						
						case 10: 
							sb.Append('-');
							break;
						}
					// & 0xff maps a negative sbyte to 0..255; -1 becomes 255, printed ff.
					int n = randomBytes[i] & 0xff;
					sb.Append(hexChars[n >> 4]);
					sb.Append(hexChars[n & 0xf]);
				}
				return sb.ToString();
			}
		}
		
		// Seeded once, with milliseconds since the Unix epoch. 621355968000000000 is the tick
		// count of that epoch, and ticks/10000 turns ticks into milliseconds.
		private static System.Random rnd = new System.Random((System.Int32) ((System.DateTime.Now.Ticks - 621355968000000000) / 10000));
		
		public static void  nextRandomBytes(sbyte[] bytes)
		{
			lock (typeof(Signature))
			{
				int numBytes = bytes.Length;
				int randomBits = 0;
				for (int i = 0; ; )
				{
					int randomByte;
					// Each Next() fills four bytes, lowest byte first, shifting by 8 between them;
					// Next() is below 2^31, so every fourth byte has its top bit clear. Sixteen
					// bytes take four calls.
					for (randomByte = 0; randomByte < 4; randomByte++)
					{
						if (i == numBytes)
							return ;
						randomBits = randomByte == 0?rnd.Next():randomBits >> 8;
						bytes[i++] = (sbyte) randomBits;
					}
				}
			}
		}
	}
}
