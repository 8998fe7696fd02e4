/*
 * Declares conversion of a char array, or a begin/end range of it, into bytes, plus output-length
 * queries, the encoding name and a mode setting.
 */
namespace com.sap.mw.jco.util
{
	using System;
	
	public interface SAPCharToByteConverter
	{
		int convert(char[] @in, int inBeginIndex, int inEndIndex, byte[] @out, int outBeginIndex, int outEndIndex);
		byte[] convert(char[] @in, int inBeginIndex, int inEndIndex);
		byte[] convert(char[] @in);
		System.String getCharacterEncoding();
		void  setMode(int mode);
		int outLength(char[] @in, int inBeginIndex, int inEndIndex);
		int outLength(char[] @in);
	}
}
