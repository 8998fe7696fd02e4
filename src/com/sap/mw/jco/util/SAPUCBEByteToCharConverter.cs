/*
 * Decodes big-endian UTF-16 bytes into chars, taking two input bytes per char with the first byte
 * as the high half. outLength gives the char count for an inclusive byte range. The six-argument
 * convert fills a caller's char range. The array-returning overloads size a new array with
 * outLength before calling that convert. Null or out-of-range arguments give 0 or an empty array,
 * and an end index past the array is clamped to its last element.
 */
namespace com.sap.mw.jco.util
{
	
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
    "com.sap.mw.jco.util.SAPByteToCharConverter"})]
	public class SAPUCBEByteToCharConverter : global::com.sap.mw.jco.util.BasicSAPConverter, global::com.sap.mw.jco.util.SAPByteToCharConverter
	{
		
		// Halves the clamped byte count and drops a trailing odd byte; for example, bytes 0..4
		// (five bytes) give 2 chars.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        29, 104, 105, 106, 110, 137})]
		public virtual int outLength(byte[] @in, int inBeginIndex, int inEndIndex)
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
			return (inEndIndex - inBeginIndex + 1) / 2;
		}
		
		// Returns the number of chars written. It stops when fewer than two input bytes remain or
		// the output range is full, so a short output range truncates without error.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        159, 169, 104, 105, 106, 110, 137, 105, 106, 108, 
        113, 139, 98, 131, 133, 110, 254, 61, 238, 70})]
		public virtual int convert(byte[] @in, int inBeginIndex, int inEndIndex, char[] @out, int outBeginIndex, int outEndIndex)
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
			for (; i + 1 <= inEndIndex && o <= outEndIndex; )
			{
				// The sbyte cast sign-extends, but shifting left 8 and narrowing to char keeps
				// only the low 16 bits, so the first byte lands intact in the high half: 216 gives
				// 55296.
				@out[o] = (char) ((sbyte) @in[i++] << 8);
				// Masking with 255 undoes the sign extension of the second byte before it is OR-ed
				// in, so bytes 216 and 61 give 55357.
				@out[o++] |= (char) ((sbyte) @in[i++] & 255);
			}
			
			return o - outBeginIndex;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        159, 162, 105, 103})]
		protected internal SAPUCBEByteToCharConverter(string charEncoding):base(charEncoding)
		{
			codepageType = CODEPAGE_UNICODE;
		}
		
		// Allocates exactly outLength chars and fills every slot; invalid input returns an empty
		// array, never null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        3, 109, 110, 111, 110, 142, 106, 103, 143})]
		public virtual char[] convert(byte[] @in, int inBeginIndex, int inEndIndex)
		{
			if (@in == null)
				return new char[0];
			if (inBeginIndex < 0)
				return new char[0];
			if (inBeginIndex >= @in.Length)
				return new char[0];
			if (inEndIndex >= @in.Length)
				inEndIndex = @in.Length - 1;
			if (inBeginIndex > inEndIndex)
				return new char[0];
			int unicodeSize = outLength(@in, inBeginIndex, inEndIndex);
			char[] unicode = new char[unicodeSize];
			convert(@in, inBeginIndex, inEndIndex, unicode, 0, (unicodeSize - 1));
			return unicode;
		}
		
		// For an empty array the end index is -1, which the range checks turn into an empty
		// result.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        18, 141, 109, 103, 146})]
		public virtual char[] convert(byte[] @in)
		{
			if (@in == null)
				return new char[0];
			int unicodeSize = outLength(@in, 0, (@in.Length - 1));
			char[] unicode = new char[unicodeSize];
			convert(@in, 0, (@in.Length - 1), unicode, 0, (unicodeSize - 1));
			return unicode;
		}
		
		// Null gives 0; otherwise the whole array is measured.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        40, 136})]
		public virtual int outLength(byte[] @in)
		{
			if (@in == null)
				return 0;
			return outLength(@in, 0, (@in.Length - 1));
		}
	}
}
