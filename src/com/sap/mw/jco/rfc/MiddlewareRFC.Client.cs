/*
 * Implements the client side of the layer. initialize reads the connection properties into a
 * Session and prepares the logon frame. connect opens the TCP channel, optionally after asking a
 * message server which application server to use, and stores the channel. After that, execute,
 * createTID, confirmTID and reset each send one frame and check the reply on that channel. The
 * Session travels as the client's conn_object, and every call except initialize, connect,
 * disconnect and isAlive goes through session(), which refuses to run without an open channel.
 */
using System;
using com.sap.mw.jco;

namespace com.sap.mw.jco.rfc
{
	public partial class MiddlewareRFC : IMiddleware
	{
		/// <summary>The client side: logs on to an application server (directly, through the message server, or as an
		/// R/2 or external partner through the gateway) and executes calls there.</summary>
		public class Client : java.lang.Object, IMiddleware.IClient
		{
			/// <summary>
			/// The owning layer, which provides property lookup, connection bookkeeping and timing.
			/// </summary>
			private readonly MiddlewareRFC layer;

			protected internal Client(MiddlewareRFC layer)
			{
				this.layer = layer;
			}

			/// <summary>What a client connection keeps: where to connect, the logon and, once connected, the channel.</summary>
			internal sealed class Session : java.lang.Object
			{
				/// <summary>
				/// host/port name the direct target; mshost is set only for the message-server
				/// route, where the target is looked up at connect time.
				/// </summary>
				protected internal string host;
				protected internal int port;
				protected internal string mshost;
				protected internal int msport;
				protected internal string r3name;
				protected internal string group;
				protected internal Frame logon;
				/// <summary>
				/// Null until connect has succeeded and again after disconnect.
				/// </summary>
				protected internal Channel channel;
				protected internal RemoteFunctions.Attributes attributes;
			}

			public virtual string[][] getPropertyInfo()
			{
				return RemoteFunctions.getPropertyInfo();
			}

			public virtual void initialize(RemoteFunctions.Client client, java.util.Properties props)
			{
				Session session = new Session();
				// Defaults to type 3 and is upper-cased, so "f" and "F" behave the same.
				string type = (layer.findProperty("jco.client.type", props) ?? "3").ToUpper();
				string ashost = layer.findProperty("jco.client.ashost", props);
				// The property jco.client.mhost is accepted when jco.client.mshost is absent.
				string mshost = layer.findProperty("jco.client.mshost", props) ?? layer.findProperty("jco.client.mhost", props);
				string gwhost = layer.findProperty("jco.client.gwhost", props);
				string profile = layer.findProperty("jco.client.profile_name", props);
				// Type F goes to the partner as 3. Properties that are not set are left out,
				// because Frame.set drops null values.
				session.logon = new Frame("LOGON").set("type", type == "F" ? "3" : type)
					.set("client", layer.findProperty("jco.client.client", props))
					.set("user", layer.findProperty("jco.client.user", props))
					.set("passwd", layer.findProperty("jco.client.passwd", props))
					.set("lang", layer.findProperty("jco.client.lang", props))
					.set("dest", layer.findProperty("jco.client.dest", props))
					.set("tpname", layer.findProperty("jco.client.tpname", props))
					.set("tphost", layer.findProperty("jco.client.tphost", props))
					.set("host", System.Net.Dns.GetHostName());
				// The route is picked in this order: profile, gateway, direct application server,
				// message server. An application server host wins over a message server.
				if (type == "F")
				{
					if (profile == null)
						throw new RemoteFunctions.Exception(101, "JCO_ERROR_PROGRAM", "Parameter profile_name missing for connection type F");
					readProfile(profile, out session.host, out session.port);
				}
				else if ((type == "2" || type == "E") && gwhost != null)
				{
					session.host = gwhost;
					session.port = servicePort(layer.findProperty("jco.client.gwserv", props), 3300);
				}
				else if (type == "3" && ashost != null)
				{
					session.host = ashost;
					// sysnr "00" gives port 3300 and "05" gives 3305; without sysnr, 00 is
					// assumed.
					session.port = servicePort(layer.findProperty("jco.client.sysnr", props) ?? "00", 3300);
				}
				else if (type == "3" && mshost != null)
				{
					session.mshost = mshost;
					// With no msserv the port is 3600; a missing group becomes PUBLIC.
					session.msport = servicePort(layer.findProperty("jco.client.msserv", props), 3600);
					session.r3name = layer.findProperty("jco.client.r3name", props);
					session.group = layer.findProperty("jco.client.group", props) ?? "PUBLIC";
				}
				else
				{
					throw new RemoteFunctions.Exception(101, "JCO_ERROR_PROGRAM", "Connect parameters are incomplete for connection type " + type + ": " + (type == "3" ? "ashost or mshost" : "gwhost") + " missing");
				}
				layer.setConnObject(client, session);
				// The parameter string reflects the route that was chosen; connect later passes it
				// through only to the trace.
				layer.setConnParams(client, session.mshost != null
					? "TYPE=3 MSHOST=" + session.mshost + " MSSERV=" + session.msport + " R3NAME=" + session.r3name + " GROUP=" + session.group
					: "TYPE=" + type + " HOST=" + session.host + " PORT=" + session.port);
			}

			/// <summary>An instance profile names the system number (SAPSYSTEM) and the host (SAPLOCALHOST) to connect to.</summary>
			internal static void readProfile(string file, out string host, out int port)
			{
				java.util.Properties profile = new java.util.Properties();
				try
				{
					java.io.FileInputStream input = new java.io.FileInputStream(file);
					try
					{
						// The stream is closed in a finally, even if loading fails. Read errors
						// turn into a group 101 exception that names the file.
						profile.load(input);
					}
					finally
					{
						input.close();
					}
				}
				catch (java.io.IOException e)
				{
					throw new RemoteFunctions.Exception(101, "JCO_ERROR_PROGRAM", "Cannot read profile " + file + ": " + e.getMessage());
				}
				// Without SAPLOCALHOST the host is localhost; without SAPSYSTEM the port is 3300.
				host = profile.getProperty("SAPLOCALHOST", "localhost").Trim();
				port = servicePort(profile.getProperty("SAPSYSTEM", "00").Trim(), 3300);
			}

			internal static Session session(RemoteFunctions.Connection connection)
			{
				// Group 133 is raised before anything is sent when connect has not run or
				// disconnect has already closed the channel.
				Session s = (Session)connection.conn_object;
				if (s == null || s.channel == null)
					throw new RemoteFunctions.Exception(133, "JCO_ERROR_INVALID_HANDLE", "The connection is not open");
				return s;
			}

			public virtual void connect(RemoteFunctions.Client client, string conn_params)
			{
				Session s = (Session)client.conn_object;
				string host = s.host;
				int port = s.port;
				if (s.mshost != null)
				{
					// A short-lived channel to the message server. It is asked for the host and
					// system number of the group and closed in every case.
					Channel ms = new Channel(s.mshost, s.msport);
					try
					{
						ms.send(new Frame("GROUP").set("r3name", s.r3name).set("group", s.group));
						Frame server = ms.receive();
						checkReply(server);
						host = server.get("host");
						port = servicePort(server.get("sysnr"), 3300);
					}
					finally
					{
						ms.close();
					}
				}
				trace(1, "connect " + conn_params);
				Channel channel = new Channel(host, port);
				try
				{
					channel.send(s.logon);
					Frame reply = channel.receive();
					checkReply(reply);
					// The partner's attributes come from the logon reply, with the role set to
					// client.
					s.attributes = attributes(reply, 'C');
				}
				catch (System.Exception)
				{
					// On any failure the new socket is closed and the error is passed on. The
					// session stays without a channel, so later calls still fail in session().
					channel.close();
					throw;
				}
				// The channel and a fresh non-zero handle are stored only after the logon has been
				// accepted.
				s.channel = channel;
				client.rfc_handle = newHandle();
				layer.setAttributes(client, s.attributes);
			}

			public virtual void disconnect(RemoteFunctions.Client client)
			{
				Session s = (Session)client.conn_object;
				// Can be called on a client that never connected; the zero handle makes isAlive
				// report false.
				if (s != null && s.channel != null)
				{
					s.channel.close();
					s.channel = null;
				}
				client.rfc_handle = 0;
			}

			public virtual void abort(RemoteFunctions.Client client, string message)
			{
				trace(1, "abort: " + message);
				disconnect(client);
			}

			public virtual void reset(RemoteFunctions.Client client)
			{
				Session s = session(client);
				s.channel.send(new Frame("RESET"));
				checkReply(s.channel.receive());
			}

			public virtual bool isAlive(RemoteFunctions.Client client)
			{
				Session s = (Session)client.conn_object;
				return client.rfc_handle != 0 && s != null && s.channel != null;
			}

			public virtual void getAttributes(RemoteFunctions.Client client)
			{
				layer.setAttributes(client, session(client).attributes);
			}

			public virtual void execute(RemoteFunctions.Client client, string name, RemoteFunctions.ParameterList input, RemoteFunctions.ParameterList input_tables, RemoteFunctions.ParameterList output, RemoteFunctions.ParameterList output_tables, string tid, string queue_name, int queue_pos)
			{
				Session s = session(client);
				// Four timestamps split the call: start to marshalled is building the frame,
				// marshalled to answered is the round trip, and answered to end is reading the
				// results.
				long start = java.lang.System.currentTimeMillis();
				// The channel's byte counters are captured now, so only this call's traffic is
				// counted.
				long sent = s.channel.sent_bytes, received = s.channel.received_bytes;
				Frame call = new Frame("CALL").set("function", name).set("tid", tid).set("queue", queue_name)
					.part("IMPORT", toXML(input, "IMPORT")).part("TABLES", toXML(input_tables, "TABLES"));
				long marshalled = java.lang.System.currentTimeMillis();
				s.channel.send(call);
				Frame reply = s.channel.receive();
				// Callbacks from the partner are each refused with a group 123 error, and reading
				// continues until a different reply arrives.
				while (reply.verb == "CALLBACK")
				{
					s.channel.send(new Frame("ERROR").set("group", "123").set("key", "JCO_ERROR_FUNCTION_NOT_FOUND").set("message", "A client does not serve callbacks (" + reply.get("function") + ")"));
					reply = s.channel.receive();
				}
				long answered = java.lang.System.currentTimeMillis();
				checkReply(reply);
				fromXML(output, reply.part("EXPORT"));
				// Without a separate output table list, the returned tables are written back into
				// the input tables.
				fromXML(output_tables != null ? output_tables : input_tables, reply.part("TABLES"));
				long end = java.lang.System.currentTimeMillis();
				client.time_total = end - start;
				client.time_middleware = answered - marshalled;
				client.num_sent_bytes = s.channel.sent_bytes - sent;
				client.num_received_bytes = s.channel.received_bytes - received;
				if (client.throughput != null)
					layer.addTiming(client.throughput, 1, marshalled - start, end - answered, answered - marshalled, 0, end - start, client.num_sent_bytes, client.num_received_bytes);
			}

			public virtual string createTID(RemoteFunctions.Client client)
			{
				Session s = session(client);
				s.channel.send(new Frame("CREATETID"));
				Frame reply = s.channel.receive();
				checkReply(reply);
				// The transaction ID is read from the reply header; it is null if the partner sent
				// none.
				return reply.get("tid");
			}

			public virtual void confirmTID(RemoteFunctions.Client client, string tid)
			{
				Session s = session(client);
				s.channel.send(new Frame("CONFIRM").set("tid", tid));
				checkReply(s.channel.receive());
			}
		}
	}
}
