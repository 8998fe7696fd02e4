using System;
using com.sap.mw.jco;

namespace com.sap.mw.jco.rfc
{
	public partial class MiddlewareRFC : IMiddleware
	{
		public override void setTraceLevel(int level) { }
		public override string[][] getPropertyInfo() { return new string[0][]; }
		public override IMiddleware.IServer getServerInterface() { return null; }
		public override IMiddleware.IClient getClientInterface() { return null; }
		public static void testCodepage(byte[] bytesIn, char[] charsOut, char[] charsIn, byte[] bytesOut, string codepage, int mode) { }
		public partial class Server { public virtual void execute(RemoteFunctions.Server server, RemoteFunctions.Function function) { } }
	}
}
