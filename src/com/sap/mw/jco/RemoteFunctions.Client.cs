/*
 * Manages one client connection to a remote function server. The constructor stores connection
 * settings in the shared properties map. connect, disconnect, createTID, confirmTID and
 * getAttributes then hand those settings and this object to the middleware interface. Each call
 * that reaches the middleware first claims the STATE_BUSY bit under the semaphore lock, so a
 * second thread gets a concurrent-call exception instead of interleaving. The bit is cleared in a
 * finally block. The state byte also records connected or disconnected in its low bits, and trace,
 * ABAP debug and GUI changes are kept in properties so that getHashKey can fold them into a key.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions : java.lang.Object
	{
		public partial class Client : Connection
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Client(
				string gwhost,
				string gwserv,
				string tpname,
				string tphost) : base()
			{
				// These three fields are reset here, so a freshly built client has no recorded
				// stack trace and no authorization trace ID, and it gets its own lock object.
				stack_trace = null;
				semaphore = new java.lang.Object();
				authorizationTraceID = null;
				// Gateway values are stored only when non-null, so a null argument leaves any
				// existing property untouched.
				properties.put("jco.client.type", "E");
				if (gwhost != null)
				{
					properties.put("jco.client.gwhost", gwhost);
				}
				if (gwserv != null)
				{
					properties.put("jco.client.gwserv", gwserv);
				}
				if (tpname != null)
				{
					properties.put("jco.client.tpname", tpname);
				}
				if (tphost != null)
				{
					properties.put("jco.client.tphost", tphost);
				}
				// The middleware interface is fetched after the properties are filled.
				middleware = getClientInterface();
				GC.KeepAlive(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void connect()
			{
				// This check runs outside the lock, so an already valid client returns without
				// ever claiming the busy bit.
				if (this.isValid())
				{
					return;
				}
				// Claiming the busy bit inside the lock makes test-and-set atomic between threads
				// that share this client; the slower middleware calls then run outside the lock.
				lock (this.semaphore)
				{
					if ((state & STATE_BUSY) != 0)
					{
						throw new Exception(132, "JCO_ERROR_CONCURRENT_CALL", "Concurrent call. Connection currently used in another thread.");
					}
					state = (byte)(state | STATE_BUSY);
				}
				// If checkProperties or either middleware call throws, the finally block still
				// clears STATE_BUSY but the exception skips the connected marking below, so a
				// failed connect leaves the state unmarked as connected.
				try
				{
					checkProperties();
					middleware.initialize(this, properties);
					middleware.connect(this, conn_params);
				}
				finally
				{
					state = (byte)(state & ~STATE_BUSY);
				}
				// Masking with -16 clears the low four bits before OR-ing in STATE_CONNECTED, so
				// the result carries only the connected flag among them while the higher bits are
				// kept.
				state = (byte)((state & -16) | STATE_CONNECTED);
				last_active_timestamp = java.lang.System.currentTimeMillis();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ping()
			{
				// A ping is simply a remote call to the function named RFC_PING with no parameter
				// lists; a failure surfaces as whatever that execute overload throws.
				this.execute("RFC_PING", null, null);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void disconnect()
			{
				this.disconnect(false);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void execute(
				Function function)
			{
				try
				{
					// Passes the function's import, table and export lists to the general execute
					// overload, with no transaction ID and a trailing 0.
					this.execute(function.getName(), function.getImportParameterList(), function.getTableParameterList(), function.getExportParameterList(), null, null, null, 0);
				}
				catch (AbapException abapException)
				{
					AbapException abapException1 = abapException;
					// When the server reports an exception whose message is just its key, the
					// function's own declared exception with that key replaces it, if the function
					// has one. For example, key "NOT_FOUND" with message "NOT_FOUND" is swapped
					// for function.getException("NOT_FOUND"); otherwise the original is rethrown.
					if (java.lang.String.instancehelper_equals(abapException1.getKey(), java.lang.Throwable.instancehelper_getMessage(abapException1)))
					{
						AbapException exception1 = function.getException(abapException1.getKey());
						if (exception1 != null)
						{
							abapException1 = exception1;
						}
					}
					throw abapException1;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override void setTrace(bool trace)
			{
				if (RemoteFunctions.trace_level > 5)
				{
					RemoteFunctions.fireTrace(7, string.Concat("[JAV-LAYER] JCO.Client.setTrace(", (trace ? "true" : "false"), "), current state ", (this.getTrace() ? "true" : "false")));
				}
				// An unchanged setting returns early and avoids a needless reconnect.
				if (this.getTrace() == trace)
				{
					return;
				}
				this.setProperty("jco.client.trace", (trace ? "1" : "0"));
				// A connected client must reconnect for the new trace property to take effect. A
				// pooled client passes true so that disconnect does not refuse it for being
				// pooled.
				if ((this.state & STATE_CONNECTED) != 0)
				{
					if (this.pool != null)
					{
						this.disconnect(true);
					}
					else
					{
						this.disconnect(false);
					}
					this.connect();
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void setAbapDebug(
				bool debug)
			{
				if (RemoteFunctions.trace_level > 5)
				{
					RemoteFunctions.fireTrace(7, string.Concat("[JAV-LAYER] JCO.Client.setAbapDebug(", (debug ? "true" : "false"), "), current state ", (this.getAbapDebug() ? "true" : "false")));
				}
				if (this.getAbapDebug() == debug)
				{
					return;
				}
				this.setProperty("jco.client.abap_debug", (debug ? "1" : "0"));
				// Unlike setTrace, this skips the reconnect while another thread holds the busy
				// bit. It also calls the middleware disconnect directly, which bypasses the pool
				// check and leaves the state bits as they are before connect.
				if ((this.state & STATE_CONNECTED) != 0 && (this.state & STATE_BUSY) == 0)
				{
					this.middleware.disconnect(this);
					this.connect();
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void setSapGui(
				int use_sapgui)
			{
				// Out-of-range values are clamped rather than rejected, for example -1 becomes 0
				// and 5 becomes 2.
				if (use_sapgui < 0)
				{
					use_sapgui = 0;
				}
				if (use_sapgui > 2)
				{
					use_sapgui = 2;
				}
				this.setProperty("jco.client.use_sapgui", java.lang.Integer.toString(use_sapgui));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual bool getAbapDebug()
			{
				string property = this.properties.getProperty("jco.client.abap_debug");
				// Only the exact string "1" means true; a missing property or any other value
				// gives false.
				return ((property == null || !java.lang.String.instancehelper_equals(property, "1") ? 0 : 1) != 0);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual int getSapGui()
			{
				string property = this.properties.getProperty("jco.client.use_sapgui");
				if (property == null)
				{
					return 0;
				}
				if (java.lang.String.instancehelper_equals(property, "0"))
				{
					return 0;
				}
				if (java.lang.String.instancehelper_equals(property, "1"))
				{
					return 1;
				}
				// Any stored value other than "0", "1" or "2" falls back to 0, matching the range
				// that setSapGui clamps to.
				if (!java.lang.String.instancehelper_equals(property, "2"))
				{
					return 0;
				}
				return 2;
			}

			/// <summary>
			/// Builds a '|'-separated key from the connection settings, with null parts written as
			/// empty text. For example, with personalized false, client "100", language "EN",
			/// application host "host1", system number "00", no gateway and no GUI or debug
			/// property, the result is "100|EN|AS=[host1|00|]". Two clients with equal settings get
			/// equal keys.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual string getHashKey(
				bool personalized)
			{
				string ashost;
				java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
				// The user leads the key only when personalized, so personalized and shared keys
				// for the same system differ.
				if (personalized)
				{
					ashost = this.getUser();
					stringBuffer.append(ashost != null ? ashost : "");
					stringBuffer.append('|');
				}
				ashost = this.getClient();
				stringBuffer.append(ashost != null ? ashost : "");
				stringBuffer.append('|');
				ashost = this.getLanguage();
				stringBuffer.append(ashost != null ? ashost : "");
				stringBuffer.append('|');
				// Only one server section is written: an application host wins over a message
				// server, which wins over a URL. If none is set, no section appears.
				if (this.getASHost() != null)
				{
					stringBuffer.append("AS=[");
					ashost = this.getASHost();
					stringBuffer.append(ashost != null ? ashost : "");
					stringBuffer.append('|');
					ashost = this.getSystemNumber();
					stringBuffer.append(ashost != null ? ashost : "");
					stringBuffer.append('|');
					stringBuffer.append("]");
				} else
				{
					if (this.getMSHost() != null)
					{
						stringBuffer.append("MS=[");
						ashost = this.getSystemID();
						stringBuffer.append(ashost != null ? ashost : "");
						stringBuffer.append('|');
						ashost = this.getMSHost();
						stringBuffer.append(ashost != null ? ashost : "");
						stringBuffer.append('|');
						ashost = this.getGroup();
						stringBuffer.append(ashost != null ? ashost : "");
						stringBuffer.append('|');
						stringBuffer.append("]");
					} else
					{
						if ((object)this.getURL() != null)
						{
							stringBuffer.append("URL=[");
							stringBuffer.append((object)this.getURL());
							stringBuffer.append("]");
						}
					}
				}
				if (this.getGWHost() != null)
				{
					stringBuffer.append("GW=[");
					ashost = this.getGWHost();
					stringBuffer.append(ashost != null ? ashost : "");
					stringBuffer.append('|');
					ashost = this.getGWServ();
					stringBuffer.append(ashost != null ? ashost : "");
					stringBuffer.append('|');
					ashost = this.getTPName();
					stringBuffer.append(ashost != null ? ashost : "");
					stringBuffer.append('|');
					stringBuffer.append("]");
				}
				// The GUI and debug properties are added with 'G' and 'D' prefixes whenever they
				// are present at all, even when set to "0", so setting "0" explicitly yields a
				// different key than never setting it.
				ashost = this.properties.getProperty("jco.client.use_sapgui");
				if (ashost != null)
				{
					stringBuffer.append('G');
					stringBuffer.append(ashost);
					stringBuffer.append('|');
				}
				ashost = this.properties.getProperty("jco.client.abap_debug");
				if (ashost != null)
				{
					stringBuffer.append('D');
					stringBuffer.append(ashost);
					stringBuffer.append('|');
				}
				return stringBuffer.toString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void disconnect(
				bool is_pooled)
			{
				this.authorizationTraceID = null;
				// A pooled client may only be disconnected with is_pooled true. A direct call
				// throws, with the allocation stack trace when one was recorded, unless ABAP debug
				// or a GUI mode is set.
				if (!is_pooled && this.pool != null && !this.getAbapDebug() && this.getSapGui() == 0)
				{
					throw new Exception(106, "JCO_ERROR_RESOURCE", string.Concat("A client allocated from pool ", this.pool.getName(), " cannot be disconnected directly.", RemoteFunctions.CRLF, "Please, use JCO.releaseClient(JCO.Client) instead.", (this.stack_trace == null ? "" : string.Concat(RemoteFunctions.CRLF, "The client was allocated at: ", RemoteFunctions.CRLF, this.stack_trace))));
				}
				object obj = this.semaphore;
				lock (obj)
				{
					if ((this.state & STATE_BUSY) != 0)
					{
						throw new Exception(132, "JCO_ERROR_CONCURRENT_CALL", "Connection cannot be disconnected. Connection currently used in another thread.");
					}
					this.state = (byte)(this.state | STATE_BUSY);
				}
				try
				{
					// Masking with 240 keeps the upper four bits and replaces the low ones with
					// disconnected plus busy. This happens before the middleware call, so the
					// state reads disconnected even if that call throws.
					this.state = (byte)((this.state & 240 | STATE_DISCONNECTED | STATE_BUSY));
					if (this.isValid())
					{
						this.middleware.disconnect(this);
					}
				}
				finally
				{
					this.state = (byte)(this.state & ~STATE_BUSY);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual string createTID()
			{
				string str;
				// createTID and confirmTID use the same busy guard as connect. The activity
				// timestamp is refreshed both before and after the middleware call, including when
				// it throws.
				object obj = this.semaphore;
				lock (obj)
				{
					if ((this.state & STATE_BUSY) != 0)
					{
						throw new Exception(132, "JCO_ERROR_CONCURRENT_CALL", "Concurrent call. Connection currently used in another thread.");
					}
					this.state = (byte)(this.state | STATE_BUSY);
				}
				this.last_active_timestamp = java.lang.System.currentTimeMillis();
				try
				{
					str = this.middleware.createTID(this);
				}
				finally
				{
					this.state = (byte)(this.state & ~STATE_BUSY);
					this.last_active_timestamp = java.lang.System.currentTimeMillis();
				}
				return str;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void execute(
				Function function,
				string tid)
			{
				// Forwards to the four-argument overload with the transaction ID, null and 0.
				this.execute(function, tid, null, 0);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool isAlive()
			{
				return middleware.isAlive(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void confirmTID(
				string tid)
			{
				object obj = this.semaphore;
				lock (obj)
				{
					if ((this.state & STATE_BUSY) != 0)
					{
						throw new Exception(132, "JCO_ERROR_CONCURRENT_CALL", "Concurrent call. Connection currently used in another thread.");
					}
					this.state = (byte)(this.state | STATE_BUSY);
				}
				this.last_active_timestamp = java.lang.System.currentTimeMillis();
				try
				{
					this.middleware.confirmTID(this, tid);
				}
				finally
				{
					this.state = (byte)(this.state & ~STATE_BUSY);
					this.last_active_timestamp = java.lang.System.currentTimeMillis();
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			public override object clone()
			{
				// The copy must not share the live connection, so its handle is zeroed, it gets a
				// new state value and it gets its own middleware interface.
				Client client = (Client)base.clone();
				client.rfc_handle = 0L;
				client.state = 1;
				client.middleware = getClientInterface();
				return client;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override Attributes getAttributes()
			{
				// Attributes are fetched only once per client. A pooled client first reuses the
				// pool master's copy and queries the server only when none exists.
				if (this.attributes == null)
				{
					if (this.pool != null && this.pool.master != null && this.pool.master.attributes != null)
					{
						this.attributes = this.pool.master.attributes;
					}
					else
					{
						lock (this.semaphore)
						{
							if ((this.state & STATE_BUSY) != 0)
							{
								throw new Exception(132, "JCO_ERROR_CONCURRENT_CALL", "Concurrent call. Connection currently used in another thread.");
							}
							this.state = (byte)(this.state | STATE_BUSY);
						}
						try
						{
							this.middleware.getAttributes(this);
						}
						finally
						{
							this.state = (byte)(this.state & ~STATE_BUSY);
							this.last_active_timestamp = java.lang.System.currentTimeMillis();
						}
					}
				}
				// The first client in a pool to obtain attributes or a non-zero codepage converter
				// publishes them to the pool master, so later pooled clients skip the server round
				// trip.
				if (this.pool != null && this.pool.master != null)
				{
					if (this.pool.master.attributes == null)
					{
						this.pool.master.attributes = this.attributes;
					}
					if (this.pool.master.codepage_converter == 0)
					{
						this.pool.master.codepage_converter = this.codepage_converter;
					}
				}
				return this.attributes;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override bool getTrace()
			{
				string property = this.properties.getProperty("jco.client.trace");
				return ((property == null || !java.lang.String.instancehelper_equals(property, "1") ? 0 : 1) != 0);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Client hide()
			{
				Client client;
				// Moves the live connection into a clone. The clone takes over the handle, state
				// and authorization trace ID, while this object loses its handle and gains the
				// disconnected bit. The busy check guards against handing over a connection that
				// is in use.
				object obj = this.semaphore;
				lock (obj)
				{
					if ((this.state & STATE_BUSY) != 0)
					{
						throw new Exception(132, "JCO_ERROR_CONCURRENT_CALL", "Concurrent call. Connection currently used in another thread.");
					}
					client = (Client)this.clone();
					client.rfc_handle = this.rfc_handle;
					client.state = (byte)this.state;
					client.authorizationTraceID = this.authorizationTraceID;
					this.rfc_handle = 0L;
					this.state = (byte)(this.state | STATE_DISCONNECTED);
				}
				return client;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void endAuthorizationTracing()
			{
				if (RemoteFunctions.trace_level > 4)
				{
					RemoteFunctions.fireTrace(5, string.Concat("[JAV-LAYER] endAuthorizationTracing for client with handle ", this.getConnectionHandle(), "  [enter]"));
				}
				if (this.authorizationTraceID == null)
				{
					if (RemoteFunctions.trace_level > 0)
					{
						RemoteFunctions.fireTrace(1, string.Concat("[JAV-LAYER] WARNING: endAuthorizationTracing for client with handle ", this.getConnectionHandle(), "  cannot be execute because the trace is not turned on."));
					}
				}
				else
				{
					// The ID is cleared before the server call, so the trace counts as ended even
					// if the reset below fails.
					this.authorizationTraceID = null;
					if (this.isValid())
					{
						try
						{
							if (this.attributes == null)
							{
								this.getAttributes();
							}
							// The reset function is executed only when the partner's release
							// number is 620 or higher; older partners just lose the local ID.
							if (this.attributes.getPartnerReleaseNumber() >= 620)
							{
								Function function = new Function("AUTH_TRACE_RESET", null, null, null);
								this.execute(function);
							}
						}
						catch (Exception exception)
						{
							// A failed reset is reported as a level 1 trace warning and not
							// rethrown, so ending the trace never fails the caller.
							RemoteFunctions.fireTrace(1, string.Concat("[JAV-LAYER] WARNING: endAuthorizationTracing for client with handle ", this.getConnectionHandle(), "  failed: ", java.lang.Throwable.instancehelper_getMessage(exception)));
						}
					}
				}
				if (RemoteFunctions.trace_level > 4)
				{
					RemoteFunctions.fireTrace(5, string.Concat("[JAV-LAYER] endAuthorizationTracing for client with handle ", this.getConnectionHandle(), "  [leave]"));
				}
			}

			internal static string GetAuthorizationTraceID(Client client)
			{
				// Gives other code in the assembly read access to the current authorization trace
				// ID, which is null when tracing is not active.
				return client.authorizationTraceID;
			}
		}

	}
}
