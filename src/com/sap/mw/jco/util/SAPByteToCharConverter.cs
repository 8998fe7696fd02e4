namespace com.sap.mw.jco.util
{
	using System;
	
	public interface SAPByteToCharConverter
	{
		int convert(byte[] barr, int i1, int i2, char[] charr, int i3, int i4);
		char[] convert(byte[] barr, int i1, int i2);
		char[] convert(byte[] barr);
		System.String getCharacterEncoding();
		void  setMode(int i);
		int outLength(byte[] barr, int i1, int i2);
		int outLength(byte[] barr);
	}
}
