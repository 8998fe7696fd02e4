/*
 * Declares conversion of a byte array, or a begin/end range of it, into chars, plus output-length
 * queries, the encoding name and a mode setting.
 */
namespace com.sap.mw.jco.util
{
	using System;
	
	public interface SAPByteToCharConverter
	{
		int convert(byte[] @in, int inBeginIndex, int inEndIndex, char[] @out, int outBeginIndex, int outEndIndex);
		char[] convert(byte[] @in, int inBeginIndex, int inEndIndex);
		char[] convert(byte[] @in);
		System.String getCharacterEncoding();
		void  setMode(int mode);
		int outLength(byte[] @in, int inBeginIndex, int inEndIndex);
		int outLength(byte[] @in);
	}
}
