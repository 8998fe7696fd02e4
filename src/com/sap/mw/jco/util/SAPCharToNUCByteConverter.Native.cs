using System;

namespace com.sap.mw.jco.util
{
	public partial class SAPCharToNUCByteConverter
	{
		/// <summary>
		/// Hands the converter the tables of a single-byte codepage: a page of 256 entries (length, byte, unused) for each
		/// high byte of the characters the codepage holds; page 0 is empty, so other characters have length 0 and become
		/// the replacement byte. No character pair (surrogates) has a byte of its own. Returns non-zero for a codepage
		/// this build has no tables for.
		/// </summary>
		private int nativeInitialize(string codepage)
		{
			System.Text.Encoding encoding = SAPNUCByteToCharConverter.nativeEncoding(codepage);
			if (encoding == null)
				return 1;
			char[] offsets = new char[256];
			System.Collections.Generic.List<byte> pages = new System.Collections.Generic.List<byte>(new byte[256 * 3]);
			// Bytes are walked from 255 down, so when several bytes decode to the same character,
			// the lowest byte is written last and wins.
			for (int b = 255; b >= 0; b--)
			{
				char c = encoding.GetChars(new byte[] { (byte)b })[0];
				if (offsets[c >> 8] == 0)
				{
					// Page 0 is the empty page, so a stored offset of 0 means the high byte has no
					// page yet. Offsets count entries, not bytes. The first new page starts at
					// 256, so its character with low byte 65 sits at entry 256|65 = 321, byte
					// index 963.
					offsets[c >> 8] = (char)(pages.Count / 3);
					pages.AddRange(new byte[256 * 3]);
				}
				int i = (offsets[c >> 8] | c & 255) * 3;
				pages[i] = 1;
				pages[i + 1] = (byte)b;
			}
			setCharArray(1, "1.0", offsets);
			setByteArray(2, "1.0", pages.ToArray());
			setCharArray(4, "1.0", new char[256]);
			setIntArray(5, "1.0", new int[256]);
			setIntArray(6, "1.0", new int[256]);
			setByteArray(7, "1.0", new byte[256 * 3]);
			return 0;
		}
	}
}
