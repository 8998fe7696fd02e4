namespace com.sap.mw.jco.util
{
	
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
    "com.sap.mw.jco.util.SAPByteToCharConverter"})]
	public class SAPUCBEByteToCharConverter : global::com.sap.mw.jco.util.BasicSAPConverter, global::com.sap.mw.jco.util.SAPByteToCharConverter
	{
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        29, 104, 105, 106, 110, 137})]
		public virtual int outLength(byte[] in_Renamed, int inBeginIndex, int inEndIndex)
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
			return (inEndIndex - inBeginIndex + 1) / 2;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        159, 169, 104, 105, 106, 110, 137, 105, 106, 108, 
        113, 139, 98, 131, 133, 110, 254, 61, 238, 70})]
		public virtual int convert(byte[] in_Renamed, int inBeginIndex, int inEndIndex, char[] out_Renamed, int outBeginIndex, int outEndIndex)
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
			for (; i + 1 <= inEndIndex && o <= outEndIndex; )
			{
				out_Renamed[o] = (char) ((sbyte) in_Renamed[i++] << 8);
				out_Renamed[o++] |= (char) ((sbyte) in_Renamed[i++] & 255);
			}
			
			return o - outBeginIndex;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        159, 162, 105, 103})]
		protected internal SAPUCBEByteToCharConverter(string charEncoding):base(charEncoding)
		{
			codepageType = 3;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        3, 109, 110, 111, 110, 142, 106, 103, 143})]
		public virtual char[] convert(byte[] in_Renamed, int inBeginIndex, int inEndIndex)
		{
			if (in_Renamed == null)
				return new char[0];
			if (inBeginIndex < 0)
				return new char[0];
			if (inBeginIndex >= in_Renamed.Length)
				return new char[0];
			if (inEndIndex >= in_Renamed.Length)
				inEndIndex = in_Renamed.Length - 1;
			if (inBeginIndex > inEndIndex)
				return new char[0];
			int unicodeSize = outLength(in_Renamed, inBeginIndex, inEndIndex);
			char[] unicode = new char[unicodeSize];
			convert(in_Renamed, inBeginIndex, inEndIndex, unicode, 0, (unicodeSize - 1));
			return unicode;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        18, 141, 109, 103, 146})]
		public virtual char[] convert(byte[] in_Renamed)
		{
			if (in_Renamed == null)
				return new char[0];
			int unicodeSize = outLength(in_Renamed, 0, (in_Renamed.Length - 1));
			char[] unicode = new char[unicodeSize];
			convert(in_Renamed, 0, (in_Renamed.Length - 1), unicode, 0, (unicodeSize - 1));
			return unicode;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        40, 136})]
		public virtual int outLength(byte[] in_Renamed)
		{
			if (in_Renamed == null)
				return 0;
			return outLength(in_Renamed, 0, (in_Renamed.Length - 1));
		}
	}
}
