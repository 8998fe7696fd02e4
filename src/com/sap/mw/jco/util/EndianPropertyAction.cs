namespace com.sap.mw.jco.util
{
	internal sealed class EndianPropertyAction : java.lang.Object, java.security.PrivilegedAction
	{
		internal EndianPropertyAction() : base()
		{
		}

		public object run()
		{
			string s = java.lang.System.getProperty("sun.cpu.endian");
			if (s == null)
				s = java.lang.System.getProperty("sun.io.unicode.encoding", "null");
			return s;
		}
	}
}
