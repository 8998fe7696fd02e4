/*
 * Implements the server side of the layer. initialize takes the gateway and program ID from
 * properties or from a profile. The first listen registers at the gateway, and each later listen
 * waits up to LISTEN_TIMEOUT for a single request, answers it through handle and restores the
 * server state. The one Channel field is shared by listen, callback execute and disconnect. A
 * communication failure during listen closes it, so the next listen registers again. testCodepage
 * is a separate helper that runs the codepage converters on both directions.
 */
using System;
using com.sap.mw.jco;
using com.sap.mw.jco.util;

namespace com.sap.mw.jco.rfc
{
	public partial class MiddlewareRFC : IMiddleware
	{
		/// <summary>Converts the bytes into chars and the chars into bytes in the codepage, with the project's converters.</summary>
		public static void testCodepage(byte[] bytesIn, char[] charsOut, char[] charsIn, byte[] bytesOut, string codepage, int mode)
		{
			SAPByteToCharConverter toChars = SAPConverters.getSAPByteToCharConverter(codepage);
			SAPCharToByteConverter toBytes = SAPConverters.getSAPCharToByteConverter(codepage);
			// Both converters get the same mode before converting.
			toChars.setMode(mode);
			toBytes.setMode(mode);
			char[] chars = toChars.convert(bytesIn);
			// Results are cut to the size of the caller's arrays; any slots past the result keep
			// their old content.
			java.lang.System.arraycopy(chars, 0, charsOut, 0, java.lang.Math.min(chars.Length, charsOut.Length));
			byte[] bytes = toBytes.convert(charsIn);
			java.lang.System.arraycopy(bytes, 0, bytesOut, 0, java.lang.Math.min(bytes.Length, bytesOut.Length));
		}

		/// <summary>The server side: registers at a gateway under a program ID, waits for calls there and dispatches them
		/// to the server; answers RFC_PING and RFC_SYSTEM_INFO itself, as the RFC library does for a server program.</summary>
		public class Server : java.lang.Object, IMiddleware.IServer
		{
			/// <summary>How long one listen waits for a call.</summary>
			protected internal const int LISTEN_TIMEOUT = 500;

			private readonly MiddlewareRFC layer;

			/// <summary>
			/// Null until the first listen registers, and null again after disconnect.
			/// </summary>
			private Channel channel;

			private string gwhost;

			private int gwport;

			private string progid;

			protected internal Server(MiddlewareRFC layer)
			{
				this.layer = layer;
			}

			public virtual string[][] getPropertyInfo()
			{
				return new string[][] {
					new string[] { "jco.server.progid", "Program ID the server registers under at the gateway" },
					new string[] { "jco.server.gwhost", "Gateway host" },
					new string[] { "jco.server.gwserv", "Gateway service (sapgwNN)" },
					new string[] { "jco.server.profile_name", "Profile naming SAPSYSTEM and SAPLOCALHOST of the gateway" } };
			}

			public virtual void initialize(RemoteFunctions.Server server, java.util.Properties props)
			{
				progid = layer.findProperty("jco.server.progid", props);
				gwhost = layer.findProperty("jco.server.gwhost", props);
				// A missing gwserv gives port 3300.
				gwport = servicePort(layer.findProperty("jco.server.gwserv", props), 3300);
				string profile = layer.findProperty("jco.server.profile_name", props);
				if (profile != null)
					Client.readProfile(profile, out gwhost, out gwport);
				if (progid == null || gwhost == null)
					throw new RemoteFunctions.Exception(101, "JCO_ERROR_PROGRAM", "Parameters progid and gwhost are needed to register a server");
				layer.setConnParams(server, "GWHOST=" + gwhost + " GWSERV=" + gwport + " PROGID=" + progid);
			}

			private void register(RemoteFunctions.Server server)
			{
				trace(1, "register " + server.conn_params);
				Channel c = new Channel(gwhost, gwport);
				try
				{
					// The REGISTER frame announces the program ID and this host, with a fixed
					// codepage and release.
					c.send(new Frame("REGISTER").set("progid", progid).set("host", System.Net.Dns.GetHostName()).set("codepage", "1100").set("rel", "620"));
					checkReply(c.receive());
				}
				catch (System.Exception)
				{
					// A failed registration closes the socket and leaves channel null, so the next
					// listen tries again.
					c.close();
					throw;
				}
				channel = c;
				server.rfc_handle = newHandle();
			}

			public virtual void listen(RemoteFunctions.Server server, string conn_params)
			{
				if (channel == null)
					register(server);
				// The busy, suspended and transaction bits are cleared and started and listening
				// are set; this value is restored after each request.
				byte listening = (byte)(server.getState() & ~(RemoteFunctions.STATE_SUSPENDED | RemoteFunctions.STATE_BUSY | RemoteFunctions.STATE_TRANSACTION) | RemoteFunctions.STATE_STARTED | RemoteFunctions.STATE_LISTENING);
				layer.setState(server, listening);
				try
				{
					// Returns after at most LISTEN_TIMEOUT without a request, so the caller has to
					// keep calling listen.
					if (!channel.poll(LISTEN_TIMEOUT))
						return;
					Frame request = channel.receive();
					// A CONFIRM is passed to onConfirmTID and acknowledged with OK, without going
					// through handle.
					if (request.verb == "CONFIRM")
					{
						server.onConfirmTID(request.get("tid"));
						channel.send(new Frame("OK"));
						return;
					}
					// While a request is handled, the state bits change, with one more bit set if
					// it carries a transaction ID; the finally puts back the listening state.
					layer.setState(server, (byte)(listening & ~8 | 4 | (request.get("tid") != null ? 32 : 0)));
					try
					{
						// Attributes are taken from each request, with the role set to server.
						layer.setAttributes(server, attributes(request, 'S'));
						channel.send(handle(server, request));
					}
					finally
					{
						layer.setState(server, listening);
					}
				}
				catch (RemoteFunctions.Exception e) when (e.getGroup() == 102)
				{
					disconnect(server);
					throw;
				}
			}

			private Frame handle(RemoteFunctions.Server server, Frame request)
			{
				string name = request.get("function");
				string tid = request.get("tid");
				// RFC_PING and RFC_SYSTEM_INFO are answered here and never reach getFunction or
				// dispatchRequest.
				if (name == "RFC_PING")
					return new Frame("RESULT");
				if (name == "RFC_SYSTEM_INFO")
					return new Frame("RESULT").part("EXPORT", systemInfo(server));
				RemoteFunctions.Function function;
				try
				{
					function = layer.getFunction(server, name);
				}
				catch (System.Exception e)
				{
					// A failure while looking up the function is returned to the caller as an
					// error frame and does not end listen.
					return errorFrame(e);
				}
				if (function == null)
					return new Frame("ERROR").set("group", "123").set("key", "JCO_ERROR_FUNCTION_NOT_FOUND").set("message", "Function module " + name + " not found by server " + progid);
				try
				{
					fromXML(function.getImportParameterList(), request.part("IMPORT"));
					fromXML(function.getTableParameterList(), request.part("TABLES"));
					// If onCheckTID rejects the ID, an empty RESULT is sent without dispatching
					// the call.
					if (tid != null && !server.onCheckTID(tid))
						return new Frame("RESULT");
					try
					{
						server.dispatchRequest(function);
					}
					catch (System.Exception)
					{
						// With a transaction ID, onRollback runs on failure and onCommit only
						// after dispatchRequest returns normally.
						if (tid != null)
							server.onRollback(tid);
						throw;
					}
					if (tid != null)
						server.onCommit(tid);
					return new Frame("RESULT").part("EXPORT", toXML(function.getExportParameterList(), "EXPORT")).part("TABLES", toXML(function.getTableParameterList(), "TABLES"));
				}
				catch (RemoteFunctions.AbapException e)
				{
					return errorFrame(e);
				}
				catch (System.Exception e)
				{
					// Other failures, including errors while reading the parameters, fire the
					// matching server event and then travel back as ERROR frames.
					if (e is java.lang.Error)
						RemoteFunctions.fireServerErrorOccurred(server, (java.lang.Error)e);
					else if (e is java.lang.Exception)
						RemoteFunctions.fireServerExceptionOccurred(server, (java.lang.Exception)e);
					return errorFrame(e);
				}
			}

			/// <summary>RFC_SYSTEM_INFO of this server program: its own host, codepage and release.</summary>
			private string systemInfo(RemoteFunctions.Server server)
			{
				// RFCHOST holds at most 8 characters of the host name and RFCHOST2 holds it in
				// full; the integer type follows this machine's byte order.
				string host = System.Net.Dns.GetHostName();
				java.lang.StringBuffer sb = new java.lang.StringBuffer("<EXPORT><RFCSI_EXPORT>");
				string[][] fields = {
					new string[] { "RFCPROTO", "011" }, new string[] { "RFCCHARTYP", "1100" }, new string[] { "RFCINTTYP", BitConverter.IsLittleEndian ? "LIT" : "BIG" },
					new string[] { "RFCFLOTYP", "IE3" }, new string[] { "RFCDEST", progid }, new string[] { "RFCHOST", host.Length > 8 ? host.Substring(0, 8) : host },
					new string[] { "RFCSAPRL", "620" }, new string[] { "RFCOPSYS", java.lang.System.getProperty("os.name") }, new string[] { "RFCHOST2", host } };
				RemoteFunctions.Record.XMLWriter writer = new RemoteFunctions.Record.XMLWriter();
				foreach (string[] field in fields)
				{
					writer.stag(field[0]);
					writer.content(field[1]);
					writer.etag(field[0]);
				}
				return sb.append(writer.toString()).append("</RFCSI_EXPORT></EXPORT>").toString();
			}

			/// <summary>Calls a function back in the system whose call this server is handling.</summary>
			public virtual void execute(RemoteFunctions.Server server, RemoteFunctions.Function function)
			{
				// Uses the channel of the registered server, so it only works once listen has
				// registered.
				if (channel == null)
					throw new RemoteFunctions.Exception(133, "JCO_ERROR_INVALID_HANDLE", "The server is not connected");
				channel.send(new Frame("CALLBACK").set("function", function.getName())
					.part("IMPORT", toXML(function.getImportParameterList(), "IMPORT")).part("TABLES", toXML(function.getTableParameterList(), "TABLES")));
				Frame reply = channel.receive();
				checkReply(reply);
				fromXML(function.getExportParameterList(), reply.part("EXPORT"));
				fromXML(function.getTableParameterList(), reply.part("TABLES"));
			}

			/// <summary>
			/// Left empty because listen sets the attributes from each incoming request.
			/// </summary>
			public virtual void getAttributes(RemoteFunctions.Server server)
			{
			}

			public virtual void disconnect(RemoteFunctions.Server server)
			{
				if (channel != null)
					channel.close();
				channel = null;
				// The zero handle marks the server as no longer connected; isAlive checks only the
				// channel.
				server.rfc_handle = 0;
			}

			public virtual void abort(RemoteFunctions.Server server, string message)
			{
				trace(1, "abort: " + message);
				disconnect(server);
			}

			public virtual bool isAlive(RemoteFunctions.Server server)
			{
				return channel != null;
			}
		}
	}
}
