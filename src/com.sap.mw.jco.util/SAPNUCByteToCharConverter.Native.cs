using System;

namespace com.sap.mw.jco.util
{
	public partial class SAPNUCByteToCharConverter
	{
		// The native RFC layer's converter tables; this build's RFC layer has none for the codepage.
		private int nativeInitialize(string codepage)
		{
			return 1;
		}
	}
}
