/*
 * Provides the shared parts of the layer that Client and Server both use. Frame holds the verb,
 * header and parts of a message and converts them to and from the text layout. Channel sends and
 * receives length-prefixed frames over a TcpClient and turns socket failures into group 102
 * exceptions. checkReply and errorFrame map between reply frames and exceptions in both
 * directions. The static helpers also convert parameter lists to XML, resolve service ports, build
 * attribute sets and issue handles.
 */
using System;
using com.sap.mw.jco;
using com.sap.mw.jco.util;

namespace com.sap.mw.jco.rfc
{
	/// <summary>
	/// The RFC layer of this build, in managed code. It reaches the remote system over TCP on the host and port that
	/// the connection properties name: an application server or gateway <c>sysnr</c>/<c>sapgwNN</c> on port 33NN, a
	/// message server on port 36NN. Each call carries its parameter lists in the project's own XML
	/// (<c>Record.XMLWriter</c> out, <c>Record.fromXML</c> in).
	/// <para>A frame is a 4-byte big-endian length and that many bytes of UTF-8 text: a verb line, <c>key=value</c>
	/// header lines, an empty line, then the parts, each a line <c>NAME LENGTH</c> and LENGTH characters.</para>
	/// </summary>
	public partial class MiddlewareRFC : IMiddleware
	{
		/// <summary>
		/// Reported as the layer's JCO_VERSION property.
		/// </summary>
		public const string VERSION = "2.1.5 (2005-04-29) managed RFC over TCP";

		/// <summary>
		/// Static, so setTraceLevel on any instance affects the whole layer.
		/// </summary>
		private static int trace_level;

		/// <summary>
		/// Counter shared by all connections and servers; it is read only through newHandle.
		/// </summary>
		private static long handles;

		public MiddlewareRFC()
		{
			setProperty(JCO_NAME, "MiddlewareRFC");
			setProperty(JCO_VERSION, VERSION);
			// The environment variables are copied as they are and may be null.
			setProperty("jco.middleware.librfc_sap_codepage", Environment.GetEnvironmentVariable("SAP_CODEPAGE"));
			setProperty("jco.middleware.librfc_rfc_trace", Environment.GetEnvironmentVariable("RFC_TRACE"));
			setProperty("jco.middleware.librfc_cpic_trace", Environment.GetEnvironmentVariable("CPIC_TRACE"));
		}

		public override void setTraceLevel(int level)
		{
			trace_level = level;
		}

		public override string[][] getPropertyInfo()
		{
			return new string[][] {
				new string[] { "jco.middleware.name", "Name of the middleware layer" },
				new string[] { "jco.middleware.version", "Version of the middleware layer" },
				new string[] { "jco.middleware.monitoring", "Monitoring switched on (1) or off (0)" },
				new string[] { "jco.middleware.mode", "1 when the DSR context is initialized" } };
		}

		public override IMiddleware.IServer getServerInterface()
		{
			return new MiddlewareRFC.Server(this);
		}

		public override IMiddleware.IClient getClientInterface()
		{
			return new MiddlewareRFC.Client(this);
		}

		private static void trace(int level, string text)
		{
			// A message is written if either this layer's level or the global RemoteFunctions
			// level reaches the given level.
			if (trace_level >= level || RemoteFunctions.trace_level >= level)
				RemoteFunctions.fireTrace(level, "[RFC-LAYER] " + text);
		}

		private static long newHandle()
		{
			// Atomic, so concurrent connects get different handles; the first handle is 1, which
			// keeps 0 free to mean not connected.
			return System.Threading.Interlocked.Increment(ref handles);
		}

		/// <summary>The port of an SAP service: <c>sapgwNN</c>, <c>sapmsNN</c> or NN is base+NN, a longer number is the port itself.</summary>
		protected internal static int servicePort(string service, int base_port)
		{
			// Examples with base 3300: "sapgw05" becomes 3305, "7" becomes 3307, "3310" stays
			// 3310; null gives the base port.
			if (service == null)
				return base_port;
			string digits = service.StartsWith("sapgw") || service.StartsWith("sapms") ? service.Substring(5) : service;
			int number;
			// Text that is not a number, such as "sapgwXY", raises a group 101 exception.
			if (!int.TryParse(digits, out number))
				throw new RemoteFunctions.Exception(101, "JCO_ERROR_PROGRAM", "Service '" + service + "' unknown");
			return digits.Length <= 2 ? base_port + number : number;
		}

		/// <summary>Writes the fields of a list that take part in the call (neither omitted nor hidden) under the tag.</summary>
		protected internal static string toXML(RemoteFunctions.ParameterList list, string tag)
		{
			RemoteFunctions.Record.XMLWriter writer = new RemoteFunctions.Record.XMLWriter();
			writer.stag(tag);
			// A null list still gives an empty element, such as <IMPORT></IMPORT>.
			if (list != null)
			{
				// The writer's record and escaped tag names are filled in directly before any
				// element is written.
				writer.m_record = list;
				writer.m_tags = new string[list.getFieldCount()];
				for (int i = 0; i < list.getFieldCount(); i++)
					writer.m_tags[i] = writer.escape(list.getName(i));
				for (int i = 0; i < list.getFieldCount(); i++)
					if ((list.flags[i] & (RemoteFunctions.OMITTED_PARAMETER | RemoteFunctions.HIDDEN_PARAMETER)) == 0)
						writer.element(i);
			}
			writer.etag(tag);
			return writer.toString();
		}

		protected internal static void fromXML(RemoteFunctions.ParameterList list, string xml)
		{
			// A missing list or a missing part leaves the list unchanged.
			if (list != null && xml != null)
				list.fromXML(xml);
		}

		/// <summary>A message between this layer and the remote side.</summary>
		public sealed class Frame : java.lang.Object
		{
			/// <summary>
			/// Compared with ==, which in C# compares string values.
			/// </summary>
			public readonly string verb;

			private readonly java.util.Properties header = new java.util.Properties();

			private readonly java.util.Hashtable parts = new java.util.Hashtable();

			public Frame(string verb)
			{
				this.verb = verb;
			}

			public Frame set(string key, string value)
			{
				if (value != null)
					header.setProperty(key, value.Replace('\n', ' ').Replace('\r', ' '));
				return this;
			}

			public string get(string key)
			{
				return header.getProperty(key);
			}

			public Frame part(string name, string text)
			{
				// A null part is not stored, so part(name) returns null for it.
				if (text != null)
					parts.put(name, text);
				return this;
			}

			public string part(string name)
			{
				return (string)parts.get(name);
			}

			internal byte[] encode()
			{
				// The layout is verb line, key=value lines, an empty line, then each part as a
				// "NAME LENGTH" line followed directly by its text.
				java.lang.StringBuffer sb = new java.lang.StringBuffer(verb).append('\n');
				for (java.util.Enumeration e = header.keys(); e.hasMoreElements(); )
				{
					string key = (string)e.nextElement();
					sb.append(key).append('=').append(header.getProperty(key)).append('\n');
				}
				sb.append('\n');
				for (java.util.Enumeration e = parts.keys(); e.hasMoreElements(); )
				{
					string name = (string)e.nextElement();
					string text = (string)parts.get(name);
					// The length counts characters, not UTF-8 bytes, which is what decode's
					// Substring expects.
					sb.append(name).append(' ').append(text.Length).append('\n').append(text);
				}
				return System.Text.Encoding.UTF8.GetBytes(sb.toString());
			}

			internal static Frame decode(byte[] bytes)
			{
				string text = System.Text.Encoding.UTF8.GetString(bytes);
				int pos = text.IndexOf('\n');
				Frame frame = new Frame(text.Substring(0, pos));
				// ++pos skips the previous newline; the loop ends at the empty line, where end
				// equals pos. For "CALL\nfunction=X\n\n" it reads one header line and stops with
				// pos at 16.
				for (int end; (end = text.IndexOf('\n', ++pos)) > pos; pos = end)
				{
					string line = text.Substring(pos, end - pos);
					int eq = line.IndexOf('=');
					frame.header.setProperty(line.Substring(0, eq), line.Substring(eq + 1));
				}
				// pos++ steps past the newline of the empty line. Each part then starts at the
				// character after its head line, and the next part follows right after its LENGTH
				// characters.
				for (pos++; pos < text.Length; )
				{
					int end = text.IndexOf('\n', pos);
					string[] head = text.Substring(pos, end - pos).Split(' ');
					int length = int.Parse(head[1]);
					frame.parts.put(head[0], text.Substring(end + 1, length));
					pos = end + 1 + length;
				}
				return frame;
			}
		}

		/// <summary>A TCP connection to the remote side that sends and receives frames.</summary>
		internal sealed class Channel : java.lang.Object
		{
			private readonly System.Net.Sockets.TcpClient socket;

			private readonly System.IO.Stream stream;

			protected internal long sent_bytes;

			protected internal long received_bytes;

			protected internal Channel(string host, int port)
			{
				try
				{
					socket = new System.Net.Sockets.TcpClient();
					// Nagle's algorithm is disabled so small frames leave at once instead of
					// waiting to be combined.
					socket.NoDelay = true;
					socket.Connect(host, port);
					stream = socket.GetStream();
				}
				catch (System.Net.Sockets.SocketException e)
				{
					// A failed connect disposes of the socket and raises group 102 with the host
					// and port in the message.
					socket.Dispose();
					throw new RemoteFunctions.Exception(102, "JCO_ERROR_COMMUNICATION", "Connect to SAP gateway failed" + RemoteFunctions.CRLF + "Connection parameters: HOST=" + host + " PORT=" + port + RemoteFunctions.CRLF + "ERROR: " + e.Message);
				}
			}

			protected internal void send(Frame frame)
			{
				byte[] body = frame.encode();
				// Big-endian length: a 300-byte body gives 0, 0, 1, 44.
				byte[] length = { (byte)(body.Length >> 24), (byte)(body.Length >> 16), (byte)(body.Length >> 8), (byte)body.Length };
				try
				{
					// The lock keeps the prefix and body of one frame together when a second
					// thread sends on the same channel.
					lock (this)
					{
						stream.Write(length, 0, 4);
						stream.Write(body, 0, body.Length);
						stream.Flush();
						// The byte count includes the 4-byte prefix.
						sent_bytes += body.Length + 4;
					}
				}
				catch (System.Exception e) when (e is System.IO.IOException || e is ObjectDisposedException)
				{
					throw lost(e);
				}
				trace(6, "sent " + frame.verb);
			}

			protected internal Frame receive()
			{
				try
				{
					byte[] length = read(4);
					// Bytes are unsigned in C#, so no sign extension affects the combined length.
					byte[] body = read(length[0] << 24 | length[1] << 16 | length[2] << 8 | length[3]);
					received_bytes += body.Length + 4;
					Frame frame = Frame.decode(body);
					trace(6, "received " + frame.verb);
					return frame;
				}
				catch (System.Exception e) when (e is System.IO.IOException || e is ObjectDisposedException)
				{
					throw lost(e);
				}
			}

			/// <summary>Whether a frame arrives within the time; false when none did.</summary>
			protected internal bool poll(int milliseconds)
			{
				try
				{
					// Socket.Poll takes microseconds. It also reports readable when the partner
					// has closed, and the following receive then fails with group 102.
					return socket.Client.Poll(milliseconds * 1000, System.Net.Sockets.SelectMode.SelectRead);
				}
				catch (System.Exception e) when (e is System.Net.Sockets.SocketException || e is ObjectDisposedException)
				{
					throw lost(e);
				}
			}

			private byte[] read(int n)
			{
				byte[] buffer = new byte[n];
				for (int got = 0; got < n; )
				{
					int r = stream.Read(buffer, got, n - got);
					// A return of zero means the partner closed the stream; EndOfStreamException
					// is an IOException, so receive turns it into group 102.
					if (r <= 0)
						throw new System.IO.EndOfStreamException("connection closed by partner");
					got += r;
				}
				return buffer;
			}

			private static RemoteFunctions.Exception lost(System.Exception e)
			{
				// Group 102 is what listen looks for to drop the channel and register again.
				return new RemoteFunctions.Exception(102, "JCO_ERROR_COMMUNICATION", "Connection to partner lost: " + e.Message);
			}

			protected internal void close()
			{
				socket.Close();
			}
		}

		/// <summary>Turns a reply into results or the exception it reports.</summary>
		protected internal static void checkReply(Frame reply)
		{
			// Any verb other than EXCEPTION or ERROR counts as success.
			if (reply.verb == "EXCEPTION")
				throw new RemoteFunctions.AbapException(reply.get("key"), reply.get("message"));
			// The group travels as decimal text in the header and is parsed back into the
			// exception's group number.
			if (reply.verb == "ERROR")
				throw new RemoteFunctions.Exception(java.lang.Integer.parseInt(reply.get("group")), reply.get("key"), reply.get("message"));
		}

		protected internal static Frame errorFrame(System.Exception e)
		{
			// AbapException is tested first so it is sent as EXCEPTION, which checkReply turns
			// back into an AbapException on the other side.
			if (e is RemoteFunctions.AbapException)
				return new Frame("EXCEPTION").set("key", ((RemoteFunctions.AbapException)e).getKey()).set("message", ((RemoteFunctions.AbapException)e).getMessage());
			if (e is RemoteFunctions.Exception)
				return new Frame("ERROR").set("group", java.lang.Integer.toString(((RemoteFunctions.Exception)e).getGroup())).set("key", ((RemoteFunctions.Exception)e).getKey()).set("message", ((RemoteFunctions.Exception)e).getMessage());
			// Anything else is sent as group 104 with the exception's text.
			return new Frame("ERROR").set("group", "104").set("key", "JCO_ERROR_SYSTEM_FAILURE").set("message", java.lang.Throwable.instancehelper_toString(e));
		}

		/// <summary>The attributes the partner reports in a reply's header.</summary>
		protected internal static RemoteFunctions.Attributes attributes(Frame reply, char rfc_role)
		{
			RemoteFunctions.Attributes a = new RemoteFunctions.Attributes();
			// Missing headers become empty strings, or fixed defaults where a value is needed.
			a.dest = reply.get("dest") ?? "";
			a.own_host = System.Net.Dns.GetHostName();
			a.partner_host = reply.get("host") ?? "";
			a.sysid = reply.get("sysid") ?? "";
			a.systnr = reply.get("sysnr") ?? "";
			a.client = reply.get("client") ?? "";
			a.user = reply.get("user") ?? "";
			a.language = reply.get("lang") ?? "";
			a.ISO_language = reply.get("isolang") ?? "";
			a.own_codepage = "1100";
			a.own_charset = "ISO8859_1";
			a.own_encoding = "ISO8859_1";
			a.own_bytes_per_char = 1;
			a.partner_codepage = reply.get("codepage") ?? "1100";
			// A partner codepage starting with 4, such as "4103", is treated as UTF-16 with 2
			// bytes per character; any other is ISO8859_1 with 1.
			a.partner_charset = a.partner_codepage[0] == '4' ? "UTF-16" : "ISO8859_1";
			a.partner_encoding = a.partner_charset;
			a.partner_bytes_per_char = (byte)(a.partner_codepage[0] == '4' ? 2 : 1);
			a.own_rel = "620";
			a.partner_rel = reply.get("rel") ?? "620";
			a.kernel_rel = reply.get("kernel") ?? "";
			// The first character of the type header; type 3 if it is missing.
			a.partner_type = (reply.get("type") ?? "3")[0];
			a.trace = ' ';
			a.rfc_role = rfc_role;
			a.own_type = 'E';
			// Without a conversation ID from the partner, a new handle number is used in its
			// place.
			a.CPIC_convid = reply.get("convid") ?? java.lang.Long.toString(newHandle());
			return a;
		}
	}
}
