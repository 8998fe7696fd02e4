/*
 * Encodes UTF-16 chars from a char array into UTF-8 bytes. outLength counts the bytes an inclusive
 * char range needs. The six-argument convert writes into a caller's byte range and returns the
 * number of bytes written. The array-returning overloads size a new buffer with outLength and fill
 * it with that convert, so both methods must branch identically per char. A surrogate without its
 * partner counts as one byte and is written as byte 35. Null or out-of-range arguments give 0 or
 * an empty array.
 */
namespace com.sap.mw.jco.util
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
    "com.sap.mw.jco.util.SAPCharToByteConverter"})]
	public class SAPCharToUTF8ByteConverter : global::com.sap.mw.jco.util.BasicSAPConverter, global::com.sap.mw.jco.util.SAPCharToByteConverter
	{
		
		// Counts the UTF-8 bytes for in[inBeginIndex..inEndIndex] using the same branch order as
		// convert, so the totals always match. Example: 'a', 'é' (233) and the pair 55357, 56832
		// give 1 + 2 + 4 = 7.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        73, 104, 105, 106, 110, 137, 98, 130, 133, 141, 
        100, 137, 141, 100, 137, 154, 100, 137, 141, 100, 
        201, 135, 100, 165, 158, 100, 201, 100, 228, 26, 
        231, 107})]
		public virtual int outLength(char[] @in, int inBeginIndex, int inEndIndex)
		{
			if (@in == null)
				return 0;
			if (inBeginIndex < 0)
				return 0;
			if (inBeginIndex >= @in.Length)
				return 0;
			// An end index past the array is clamped to the last element rather than rejected; a
			// negative end index leaves begin > end and returns 0.
			if (inEndIndex >= @in.Length)
				inEndIndex = @in.Length - 1;
			if (inBeginIndex > inEndIndex)
				return 0;
			int length = 0;
			int i;
			for (i = inBeginIndex; i <= inEndIndex; )
			{
				if (@in[i] < 128)
				{
					length++;
					i++;
					continue;
				}
				if (@in[i] < 2048)
				{
					length += 2;
					i++;
					continue;
				}
				// Chars outside the UTF-16 surrogate range 55296–57343 take three bytes.
				if (@in[i] < 55296 || @in[i] > 57343)
				{
					length += 3;
					i++;
					continue;
				}
				// A low surrogate with no high surrogate before it counts one byte, matching the
				// single replacement byte convert writes.
				if (@in[i] > 56319)
				{
					length++;
					i++;
					continue;
				}
				// A high surrogate at the very end of the range also counts one byte, since its
				// partner lies outside the range.
				if (i == inEndIndex)
				{
					length++;
					break;
				}
				if (@in[i + 1] < 56320 || @in[i + 1] > 57343)
				{
					length++;
					i++;
					continue;
				}
				length += 4;
				i += 2;
			}
			
			return length;
		}
		
		// Before writing a multi-byte sequence, each branch checks that all of its bytes fit in
		// out; if they don't, it stops and returns the partial count, so a sequence is never split
		// across the end of the output range.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        159, 167, 104, 105, 106, 110, 137, 105, 106, 108, 
        113, 139, 98, 163, 133, 141, 149, 141, 109, 116, 
        158, 154, 111, 117, 119, 158, 141, 106, 201, 135, 
        106, 165, 158, 106, 201, 111, 159, 0, 115, 118, 
        117, 115, 228, 18, 239, 115})]
		public virtual int convert(char[] @in, int inBeginIndex, int inEndIndex, byte[] @out, int outBeginIndex, int outEndIndex)
		{
			if (@in == null)
				return 0;
			if (inBeginIndex < 0)
				return 0;
			if (inBeginIndex >= @in.Length)
				return 0;
			if (inEndIndex >= @in.Length)
				inEndIndex = @in.Length - 1;
			if (inBeginIndex > inEndIndex)
				return 0;
			if (@out == null)
				return 0;
			if (outBeginIndex < 0)
				return 0;
			if (outBeginIndex >= @out.Length)
				return 0;
			if (outEndIndex >= @out.Length)
				outEndIndex = @out.Length - 1;
			if (outBeginIndex > outEndIndex)
				return 0;
			
			int i = inBeginIndex, o = outBeginIndex;
			for (; i <= inEndIndex && o <= outEndIndex; )
			{
				if (@in[i] < 128)
				{
					@out[o++] = (byte) @in[i++];
					continue;
				}
				if (@in[i] < 2048)
				{
					// Two bytes are needed but only one slot is left.
					if (o == outEndIndex)
						break;
					// Example: 'é' (233) becomes 233 >> 6 | 192 = 195, then 233 & 63 | 128 = 169.
					@out[o++] = (byte) ((@in[i] >> 6) | 192);
					@out[o++] = (byte) ((@in[i++] & 63) | 128);
					continue;
				}
				if (@in[i] < 55296 || @in[i] > 57343)
				{
					if (o + 2 > outEndIndex)
						break;
					@out[o++] = (byte) ((@in[i] >> 12) | 224);
					@out[o++] = (byte) (((@in[i] >> 6) & 63) | 128);
					@out[o++] = (byte) ((@in[i++] & 63) | 128);
					continue;
				}
				if (@in[i] > 56319)
				{
					// Unpaired surrogates become the single byte 35; the loop condition guarantees
					// a free slot.
					@out[o++] = 35;
					i++;
					continue;
				}
				if (i == inEndIndex)
				{
					@out[o++] = 35;
					break;
				}
				if (@in[i + 1] < 56320 || @in[i + 1] > 57343)
				{
					@out[o++] = 35;
					i++;
				}
				else
				{
					if (o + 3 > outEndIndex)
						break;
					int high = @in[i];
					// Example: high 55357 and low 56832 give (61 << 10 | 512) + 65536 = 128512,
					// whose first byte is 0 | 240 = 240.
					int codePoint = ((high & 1023) << 10 | @in[i + 1] & 1023) + 65536;
					@out[o++] = (byte) ((codePoint >> 18) | 240);
					@out[o++] = (byte) (((codePoint >> 12) & 63) | 128);
					@out[o++] = (byte) (((codePoint >> 6) & 63) | 128);
					@out[o++] = (byte) ((codePoint & 63) | 128);
					i += 2;
				}
			}
			
			return o - outBeginIndex;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        159, 160, 105, 103})]
		protected internal SAPCharToUTF8ByteConverter(string charEncoding):base(charEncoding)
		{
			codepageType = CODEPAGE_ASCII;
		}
		
		// Allocates exactly outLength bytes and fills them; invalid input gives an empty array,
		// never null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        47, 109, 110, 111, 110, 142, 106, 103, 143})]
		public virtual byte[] convert(char[] @in, int inBeginIndex, int inEndIndex)
		{
			if (@in == null)
				return new byte[0];
			if (inBeginIndex < 0)
				return new byte[0];
			if (inBeginIndex >= @in.Length)
				return new byte[0];
			if (inEndIndex >= @in.Length)
				inEndIndex = @in.Length - 1;
			if (inBeginIndex > inEndIndex)
				return new byte[0];
			int encodedSize = outLength(@in, inBeginIndex, inEndIndex);
			byte[] encoded = new byte[encodedSize];
			convert(@in, inBeginIndex, inEndIndex, encoded, 0, (encodedSize - 1));
			return encoded;
		}
		
		// For an empty array the end index is -1, which the range checks turn into an empty
		// result.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        62, 141, 109, 103, 146})]
		public virtual byte[] convert(char[] @in)
		{
			if (@in == null)
				return new byte[0];
			int encodedSize = outLength(@in, 0, (@in.Length - 1));
			byte[] encoded = new byte[encodedSize];
			convert(@in, 0, (@in.Length - 1), encoded, 0, (encodedSize - 1));
			return encoded;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        160, 66, 136})]
		public virtual int outLength(char[] @in)
		{
			if (@in == null)
				return 0;
			return outLength(@in, 0, (@in.Length - 1));
		}
	}
}
