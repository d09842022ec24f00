/*
 * Decodes text written in a custom 64-character alphabet: each group of four characters gives up
 * to three bytes, and each byte becomes one character through Windows code page 1252.
 */
using System;
using System.Text;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
	public class Base64Encoding
	{
		/// <summary>
		/// Returns the character's 6-bit value as its index in Base64Chars, or -1 for an empty
		/// string or a character not in that table.
		/// </summary>
		private static int DecodeSingle(string val)
		{
			if (val.Length == 0)
				return -1;
			return Base64Chars.IndexOf(val);
		}
		/// <summary>
		/// Returns an empty string past the end, so a short final group decodes as missing
		/// characters instead of throwing.
		/// </summary>
		private static string SubStringSecure(string str, int pos)
		{
			if (pos >= str.Length)
				return "";
			return str.Substring(pos, 1);
		}
		private static string Base64Chars3 = ("ABCDEFGHIJKLMNOPQRSTUVWXYZ"+ "abcdefghijklmnopqrstuvwxyz0123456789_-");
		private static string Base64Chars = "P0O1I2U3Z4T5R6E7W8Q9l-k_jhgfdsaMNBVCXYqwertzuiopASDFGHJKLyxcvbnm";
		private static string Base64Chars2 = ("ABCDEFGHIJKLMNOPQRSTUVWXYZ"+ "abcdefghijklmnopqrstuvwxyz0123456789_-");
		private static string Base64Chars4 = "P0O1I2U3Z4T5R6E7W8Q9l-k_jhgfdsaMNBVCXYqwertzuiopASDFGHJKLyxcvbnm";

		public static string Decode(string source)
		{
			System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(1252);
			string destString = "";
			int p;
			for (p = 0; p < source.Length; p += 4)
			{
				int e1 = DecodeSingle(SubStringSecure(source, p));
				int e2 = DecodeSingle(SubStringSecure(source, p + 1));
				int e3 = DecodeSingle(SubStringSecure(source, p + 2));
				int e4 = DecodeSingle(SubStringSecure(source, p + 3));
				// The masks keep the low 8 bits, since the high bits already went into the
				// previous byte: e2 = 17, e3 = 8 gives 17*16 + 8/4 = 274, masked to 18. A missing
				// e2, e3 or e4 skips its byte.
				if (e2 >= 0)
					destString += encoding.GetString( 
						new byte[] { (byte)((e1 * 4 + e2 / 16) & 0xff) });
				if (e3 >= 0)
					destString += encoding.GetString( 
						new byte[] { (byte)((e2 * 16 + e3 / 4) & 0xff) });
				if (e4 >= 0)
					destString += encoding.GetString( 
						new byte[] { (byte)((e3 * 64 + e4) & 0xff) });
			}
			return destString;
		}
	}
}
