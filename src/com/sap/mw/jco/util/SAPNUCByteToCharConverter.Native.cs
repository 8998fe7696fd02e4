using System;

namespace com.sap.mw.jco.util
{
	public partial class SAPNUCByteToCharConverter
	{
		/// <summary>
		/// The character sets of the non-Unicode SAP codepages that this build's RFC layer converts, by codepage number.
		/// </summary>
		internal static System.Text.Encoding nativeEncoding(string codepage)
		{
			int number;
			switch (codepage)
			{
				case "1100": number = 28591; break;
				case "1160": number = 1252; break;
				case "1401": number = 28592; break;
				case "1500": number = 28595; break;
				case "1610": number = 28599; break;
				case "1700": number = 28597; break;
				case "1800": number = 28598; break;
				case "0120": number = 500; break;
				// An unknown codepage gives null, which nativeInitialize reports as a failure.
				default: return null;
			}
			// Needed so that GetEncoding can find these non-Unicode code pages.
			System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
			// Unmapped bytes decode to '#'.
			return System.Text.Encoding.GetEncoding(number, System.Text.EncoderFallback.ReplacementFallback, new System.Text.DecoderReplacementFallback("#"));
		}

		/// <summary>
		/// Hands the converter the tables of a single-byte codepage: every byte is one character long and stands for the
		/// character the codepage's character set gives it. Returns non-zero for a codepage this build has no tables for.
		/// </summary>
		private int nativeInitialize(string codepage)
		{
			System.Text.Encoding encoding = nativeEncoding(codepage);
			if (encoding == null)
				return 1;
			byte[] lengths = new byte[256];
			char[] chars = new char[256];
			for (int b = 0; b < 256; b++)
			{
				lengths[b] = 1;
				chars[b] = encoding.GetChars(new byte[] { (byte)b })[0];
			}
			// With an all-zero offset table, byteLength[byteLengthOffset[b0] | b1] is lengths[b1],
			// which is always 1. So each byte converts alone.
			setCharArray(1, "1.0", new char[256]);
			setByteArray(2, "1.0", lengths);
			setCharArray(3, "1.0", chars);
			return 0;
		}
	}
}
