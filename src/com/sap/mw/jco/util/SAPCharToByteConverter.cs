namespace com.sap.mw.jco.util
{
	using System;
	
	public interface SAPCharToByteConverter
	{
		int convert(char[] charr, int i1, int i2, byte[] barr, int i3, int i4);
		byte[] convert(char[] charr, int i1, int i2);
		byte[] convert(char[] charr);
		System.String getCharacterEncoding();
		void  setMode(int i);
		int outLength(char[] charr, int i1, int i2);
		int outLength(char[] charr);
	}
}
