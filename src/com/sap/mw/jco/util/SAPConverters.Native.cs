namespace com.sap.mw.jco.util
{
	public partial class SAPConverters
	{
		// Initializes the native RFC layer's codepage support; this build's RFC layer is managed code and needs nothing.
		private static void nativeInitialize()
		{
		}
	}
}
