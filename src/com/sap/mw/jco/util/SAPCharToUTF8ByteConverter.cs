namespace com.sap.mw.jco.util
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
    "com.sap.mw.jco.util.SAPCharToByteConverter"})]
	public class SAPCharToUTF8ByteConverter : global::com.sap.mw.jco.util.BasicSAPConverter, global::com.sap.mw.jco.util.SAPCharToByteConverter
	{
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        73, 104, 105, 106, 110, 137, 98, 130, 133, 141, 
        100, 137, 141, 100, 137, 154, 100, 137, 141, 100, 
        201, 135, 100, 165, 158, 100, 201, 100, 228, 26, 
        231, 107})]
		public virtual int outLength(char[] in_Renamed, int inBeginIndex, int inEndIndex)
		{
			if (in_Renamed == null)
				return 0;
			if (inBeginIndex < 0)
				return 0;
			if (inBeginIndex >= in_Renamed.Length)
				return 0;
			if (inEndIndex >= in_Renamed.Length)
				inEndIndex = in_Renamed.Length - 1;
			if (inBeginIndex > inEndIndex)
				return 0;
			int length = 0;
			int i;
			for (i = inBeginIndex; i <= inEndIndex; )
			{
				if (in_Renamed[i] < 128)
				{
					length++;
					i++;
					continue;
				}
				if (in_Renamed[i] < 2048)
				{
					length += 2;
					i++;
					continue;
				}
				if (in_Renamed[i] < 55296 || in_Renamed[i] > 57343)
				{
					length += 3;
					i++;
					continue;
				}
				if (in_Renamed[i] > 56319)
				{
					length++;
					i++;
					continue;
				}
				if (i == inEndIndex)
				{
					length++;
					break;
				}
				if (in_Renamed[i + 1] < 56320 || in_Renamed[i + 1] > 57343)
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
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        159, 167, 104, 105, 106, 110, 137, 105, 106, 108, 
        113, 139, 98, 163, 133, 141, 149, 141, 109, 116, 
        158, 154, 111, 117, 119, 158, 141, 106, 201, 135, 
        106, 165, 158, 106, 201, 111, 159, 0, 115, 118, 
        117, 115, 228, 18, 239, 115})]
		public virtual int convert(char[] in_Renamed, int inBeginIndex, int inEndIndex, byte[] out_Renamed, int outBeginIndex, int outEndIndex)
		{
			if (in_Renamed == null)
				return 0;
			if (inBeginIndex < 0)
				return 0;
			if (inBeginIndex >= in_Renamed.Length)
				return 0;
			if (inEndIndex >= in_Renamed.Length)
				inEndIndex = in_Renamed.Length - 1;
			if (inBeginIndex > inEndIndex)
				return 0;
			if (out_Renamed == null)
				return 0;
			if (outBeginIndex < 0)
				return 0;
			if (outBeginIndex >= out_Renamed.Length)
				return 0;
			if (outEndIndex >= out_Renamed.Length)
				outEndIndex = out_Renamed.Length - 1;
			if (outBeginIndex > outEndIndex)
				return 0;
			
			int i = inBeginIndex, o = outBeginIndex;
			for (; i <= inEndIndex && o <= outEndIndex; )
			{
				if (in_Renamed[i] < 128)
				{
					out_Renamed[o++] = (byte) in_Renamed[i++];
					continue;
				}
				if (in_Renamed[i] < 2048)
				{
					if (o == outEndIndex)
						break;
					out_Renamed[o++] = (byte) ((in_Renamed[i] >> 6) | 192);
					out_Renamed[o++] = (byte) ((in_Renamed[i++] & 63) | 128);
					continue;
				}
				if (in_Renamed[i] < 55296 || in_Renamed[i] > 57343)
				{
					if (o + 2 > outEndIndex)
						break;
					out_Renamed[o++] = (byte) ((in_Renamed[i] >> 12) | 224);
					out_Renamed[o++] = (byte) (((in_Renamed[i] >> 6) & 63) | 128);
					out_Renamed[o++] = (byte) ((in_Renamed[i++] & 63) | 128);
					continue;
				}
				if (in_Renamed[i] > 56319)
				{
					out_Renamed[o++] = 35;
					i++;
					continue;
				}
				if (i == inEndIndex)
				{
					out_Renamed[o++] = 35;
					break;
				}
				if (in_Renamed[i + 1] < 56320 || in_Renamed[i + 1] > 57343)
				{
					out_Renamed[o++] = 35;
					i++;
				}
				else
				{
					if (o + 3 > outEndIndex)
						break;
					int high = in_Renamed[i];
					int codePoint = ((high & 1023) << 10 | in_Renamed[i + 1] & 1023) + 65536;
					out_Renamed[o++] = (byte) ((codePoint >> 18) | 240);
					out_Renamed[o++] = (byte) (((codePoint >> 12) & 63) | 128);
					out_Renamed[o++] = (byte) (((codePoint >> 6) & 63) | 128);
					out_Renamed[o++] = (byte) ((codePoint & 63) | 128);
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
			codepageType = 1;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        47, 109, 110, 111, 110, 142, 106, 103, 143})]
		public virtual byte[] convert(char[] in_Renamed, int inBeginIndex, int inEndIndex)
		{
			if (in_Renamed == null)
				return new byte[0];
			if (inBeginIndex < 0)
				return new byte[0];
			if (inBeginIndex >= in_Renamed.Length)
				return new byte[0];
			if (inEndIndex >= in_Renamed.Length)
				inEndIndex = in_Renamed.Length - 1;
			if (inBeginIndex > inEndIndex)
				return new byte[0];
			int encodedSize = outLength(in_Renamed, inBeginIndex, inEndIndex);
			byte[] encoded = new byte[encodedSize];
			convert(in_Renamed, inBeginIndex, inEndIndex, encoded, 0, (encodedSize - 1));
			return encoded;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        62, 141, 109, 103, 146})]
		public virtual byte[] convert(char[] in_Renamed)
		{
			if (in_Renamed == null)
				return new byte[0];
			int encodedSize = outLength(in_Renamed, 0, (in_Renamed.Length - 1));
			byte[] encoded = new byte[encodedSize];
			convert(in_Renamed, 0, (in_Renamed.Length - 1), encoded, 0, (encodedSize - 1));
			return encoded;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        160, 66, 136})]
		public virtual int outLength(char[] in_Renamed)
		{
			if (in_Renamed == null)
				return 0;
			return outLength(in_Renamed, 0, (in_Renamed.Length - 1));
		}
	}
}
