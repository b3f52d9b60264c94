namespace com.inspire.rpc.client
{
	/// <summary>
	/// Converts between .NET strings and the strings that go on the wire, which hold one byte of
	/// Gateway.encoding a character.
	/// </summary>
	public class JConv
	{
		private JConv()
		{
		}

		public static System.String unicodeToNative(System.String str)
		{
			byte[] bytes = System.Text.Encoding.GetEncoding(Gateway.encoding).GetBytes(str);
			char[] chars = new char[bytes.Length];
			for (int i = 0; i < bytes.Length; i++)
				chars[i] = (char) bytes[i];
			return new System.String(chars);
		}

		public static System.String nativeToUnicode(System.String str)
		{
			return System.Text.Encoding.GetEncoding(Gateway.encoding).GetString(SupportClass.ToByteArray(str));
		}
	}
}
