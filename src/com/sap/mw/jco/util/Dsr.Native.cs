namespace com.sap.mw.jco.util
{
	public partial class Dsr : java.lang.Object
	{
		// Opens the native RFC layer's DSR context for the component; this build's RFC layer records no DSR data.
		private static void nativeInitRfcDsr(string componentName)
		{
		}
	}
}
