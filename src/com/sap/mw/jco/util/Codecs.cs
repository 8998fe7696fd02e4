/*
 * Converts between bytes and text with two nested codecs. Hex turns bytes, chars and ints into
 * fixed-width uppercase hex digits, and turns hex text back into bytes. Base64 turns byte ranges
 * into padded Base64 characters and back. Each class builds its lookup tables once in its static
 * constructor. The string and whole-array overloads check for null and then delegate to the
 * offset/length overload, so null input yields an empty result rather than an exception.
 */
namespace com.sap.mw.jco.util
{
	public class Codecs
		: java.lang.Object
	{
		public Codecs()
		{
		}

		public class Hex
			: java.lang.Object
		{
			/// <summary>
			/// Digit lookup for the values 0 to 15, using uppercase letters, so the encoders emit
			/// 'A' rather than 'a'.
			/// </summary>
			private static char[] hex;

			public Hex()
			{
			}

			public static string encode(byte value)
			{
				// The sbyte cast sign-extends the value, which does no harm because each nibble is
				// masked with 15; for example 0x3C gives "3C" and 0xFF gives "FF".
				int bits = (sbyte)value;
				char[] chars = new char[2];
				chars[0] = hex[bits >> 4 & 15];
				chars[1] = hex[bits & 15];
				return java.lang.String.newhelper(chars);
			}

			public static string encode(char value)
			{
				int bits = value;
				char[] chars = new char[4];
				// Always four digits, high nibble first, so 'A' (65) gives "0041".
				chars[0] = hex[bits >> 12 & 15];
				chars[1] = hex[bits >> 8 & 15];
				chars[2] = hex[bits >> 4 & 15];
				chars[3] = hex[bits & 15];
				return java.lang.String.newhelper(chars);
			}

			public static byte[] decode(string value)
			{
				if (value == null)
				{
					return new byte[0];
				}
				char[] array = java.lang.String.instancehelper_toCharArray(value);
				return decode(array, 0, array.Length);
			}

			public static string encode(byte[] value)
			{
				if (value == null)
				{
					return "";
				}
				// Two digits per byte, high nibble first, with no separators; an empty array gives
				// an empty string.
				char[] chars = new char[value.Length * 2];
				int pos = 0;
				for (int i = 0; i < value.Length; i++)
				{
					chars[pos++] = hex[value[i] >> 4 & 15];
					chars[pos++] = hex[value[i] & 15];
				}
				return java.lang.String.newhelper(chars);
			}

			public static byte[] decode(char[] chars, int offset, int length)
			{
				if (chars == null)
				{
					return new byte[0];
				}
				// Rounds up so an odd digit count still fits; for example "ABC" gives two bytes.
				byte[] bytes = new byte[(length + 1) / 2];
				for (int i = 0; i < length; i++)
				{
					int digit = java.lang.Character.digit(chars[offset + i], 16);
					// Even indexes fill the high nibble (shift 4) and odd indexes fill the low
					// nibble (shift 0), each ORed into the zero-initialised byte. For "3C" the
					// byte becomes 0x30 and then 0x3C, and the lone last digit of "ABC" ends up as
					// 0xC0.
					bytes[i >> 1] = (byte)(bytes[i >> 1] | digit << (1 - (i & 1) << 2));
				}
				return bytes;
			}

			public static string encode(int value)
			{
				char[] chars = new char[8];
				// Eight digits, most significant first, with leading zeros kept: 255 gives
				// "000000FF" and -1 gives "FFFFFFFF".
				chars[0] = hex[value >> 28 & 15];
				chars[1] = hex[value >> 24 & 15];
				chars[2] = hex[value >> 20 & 15];
				chars[3] = hex[value >> 16 & 15];
				chars[4] = hex[value >> 12 & 15];
				chars[5] = hex[value >> 8 & 15];
				chars[6] = hex[value >> 4 & 15];
				chars[7] = hex[value & 15];
				return java.lang.String.newhelper(chars);
			}

			static Hex()
			{
				hex = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
			}
		}

		public class Base64
			: java.lang.Object
		{
			/// <summary>
			/// Index-to-character table; its 65th entry '=' is never looked up, because the encoder
			/// writes the pad as a literal.
			/// </summary>
			private static char[] base64_table;

			/// <summary>
			/// Maps a character code (0-255) to its 6-bit value. Anything outside the first 64
			/// table entries, including '=', maps to -1 (stored as 0xFF).
			/// </summary>
			private static byte[] base64_inv_table;

			public Base64()
			{
			}

			public static byte[] decode(char[] chars, int offset, int length)
			{
				if (chars == null)
				{
					return new byte[0];
				}
				int bits = 0;
				int buffer = 0;
				int pos = 0;
				// In the first pass, characters that are neither in the alphabet nor '=' are
				// removed from the count, so spaces or line breaks do not inflate the output size.
				// '=' still counts, since it pads the last group of four.
				int validLength = length;
				for (int i = offset; i < offset + length; i++)
				{
					int value = (sbyte)base64_inv_table[chars[i] & 255];
					if (value < 0 && chars[i] != '=')
					{
						validLength--;
					}
				}
				// Three bytes per group of four counted characters, less one byte per trailing
				// '='; for example "TWE=" gives 3 - 1 = 2 bytes.
				int size = (validLength + 3) / 4 * 3;
				if (validLength > 0 && chars[offset + length - 1] == '=')
				{
					size--;
				}
				if (validLength > 1 && chars[offset + length - 2] == '=')
				{
					size--;
				}
				byte[] result = new byte[size];
				for (int i = offset; i < offset + length; i++)
				{
					int value = (sbyte)base64_inv_table[chars[i] & 255];
					// In the second pass, each alphabet character adds 6 bits to the buffer, and a
					// byte is emitted whenever 8 or more bits are buffered; '=' and skipped
					// characters add nothing. Higher bits left in the buffer are dropped by the &
					// 255 mask.
					if (value >= 0)
					{
						buffer <<= 6;
						bits += 6;
						buffer |= value;
						if (bits >= 8)
						{
							bits -= 8;
							result[pos++] = (byte)(buffer >> bits & 255);
						}
					}
				}
				// The size estimate can exceed the bytes actually produced. For "TWE=\n", the
				// trailing newline hides the '=' from the size check, so 3 bytes are allocated but
				// only 2 are written, and the result is cut to length.
				if (pos < result.Length)
				{
					byte[] trimmed = new byte[pos];
					System.Array.Copy(result, trimmed, pos);
					return trimmed;
				}
				return result;
			}

			public static char[] encode(byte[] bytes, int offset, int length)
			{
				int pos = 0;
				if (bytes == null || length <= 0)
				{
					return new char[0];
				}
				// Four characters per started group of three bytes; for example 4 bytes give 8
				// characters.
				char[] result = new char[4 * ((length + 2) / 3)];
				int end = offset + length;
				int remainder = length % 3;
				int fullEnd = end - remainder;
				int value;
				for (int i = offset; i < fullEnd; i += 3)
				{
					// Packs three bytes big-endian into 24 bits, with each mask keeping a byte in
					// its own 8-bit slot, then splits the result into four 6-bit table indexes.
					value = bytes[i] << 16 & 16711680 | bytes[i + 1] << 8 & 65280 | bytes[i + 2] & 255;
					result[pos++] = base64_table[value >> 18 & 63];
					result[pos++] = base64_table[value >> 12 & 63];
					result[pos++] = base64_table[value >> 6 & 63];
					result[pos++] = base64_table[value & 63];
				}
				remainder = length % 3;
				fullEnd = offset + length - remainder;
				// Two leftover bytes give three characters and one '='; one leftover byte gives
				// two characters and "=". In both cases the missing low bits are zero.
				if (remainder == 2)
				{
					value = bytes[fullEnd] << 16 & 16711680 | bytes[fullEnd + 1] << 8 & 65280;
					result[pos++] = base64_table[value >> 18 & 63];
					result[pos++] = base64_table[value >> 12 & 63];
					result[pos++] = base64_table[value >> 6 & 63];
					result[pos++] = '=';
				}
				else if (remainder == 1)
				{
					value = bytes[fullEnd] << 16 & 16711680;
					result[pos++] = base64_table[value >> 18 & 63];
					result[pos++] = base64_table[value >> 12 & 63];
					result[pos++] = '=';
					result[pos++] = '=';
				}
				return result;
			}

			public static char[] encode(byte[] bytes)
			{
				if (bytes == null)
				{
					return new char[0];
				}
				return encode(bytes, 0, bytes.Length);
			}

			public static byte[] decode(string value)
			{
				if (value == null)
				{
					return new byte[0];
				}
				char[] array = java.lang.String.instancehelper_toCharArray(value);
				return decode(array, 0, array.Length);
			}

			public static char[] encode(string value)
			{
				if (value == null)
				{
					return new char[0];
				}
				// Text becomes bytes through Java's String.getBytes conversion before encoding, so
				// the output depends on the charset that call uses.
				byte[] array = java.lang.String.instancehelper_getBytes(value);
				return encode(array, 0, array.Length);
			}

			public static byte[] decode(char[] chars)
			{
				if (chars == null)
				{
					return new byte[0];
				}
				return decode(chars, 0, chars.Length);
			}

			static Base64()
			{
				base64_table = java.lang.String.instancehelper_toCharArray("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/=");
				base64_inv_table = new byte[256];
				for (int i = 0; i < 256; i++)
				{
					// Every code starts at -1, so the decoder skips any character that the next
					// loop does not map into the alphabet.
					base64_inv_table[i] = unchecked((byte)(-1));
				}
				for (int i = 0; i < 64; i++)
				{
					base64_inv_table[base64_table[i]] = (byte)i;
				}
			}
		}
	}
}
