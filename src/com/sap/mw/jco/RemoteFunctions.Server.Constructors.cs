/*
 * Builds a server connection that runs its listening work on a thread and talks to the
 * middleware's server interface. The main constructor sets defaults and uses the given thread or
 * creates a ServerThread bound to this server. It then copies the properties and obtains the
 * middleware through getServerInterface. The gateway-argument constructor delegates to it with no
 * properties and then writes host, service and program id. setProperty checks the maximum startup
 * delay key before passing every key on to Connection. setState raises a state-change event only
 * when the value really changes.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using System;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		[Implements(new string[]
		{
			"java.lang.Runnable"
		})]
		[SourceFile("JCO.java")]
		public partial class Server : global::com.sap.mw.jco.RemoteFunctions.Connection, java.lang.Runnable
		{
			private object m_semaphore;

			private int m_call_model;

			[ConstantValue(1)]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private int TABLE_COPY;

			private int m_dispatch_mode;

			// Current retry delay built up by failed listen attempts; 0 means no failure is
			// pending.
			private int m_startup_delay;

			// -1 until the property is set; otherwise the parsed value, or -255 when the property
			// is negative or null.
			private int m_max_startup_delay;

			// Volatile because the server thread and other threads read this field.
			[Modifiers(Modifiers.Private | Modifiers.Volatile)]
			private global::com.sap.mw.jco.IServerThread m_thread;

			private global::com.sap.mw.jco.IRepository m_repository;

			protected internal global::com.sap.mw.jco.IMiddleware.IServer m_middleware;

			public const int AUTHORIZATION_MODE_SNC = 0;

			public const int AUTHORIZATION_MODE_BASIC = 1;

			public const int FUNCTION_MODEL = 0;

			public const int REQUEST_RESPONSE_MODEL = 1;

			private const string JCO_MAX_STARTUP_DELAY = "jco.server.max_startup_delay";

			// Filled lazily with this class's Class object and used as the lock in
			// getServerInterface.
			private static object serverClass;

			[LineNumberTable(new byte[]
			{
				183, 146, 232, 1, 171, 167, 103, 231,
				70, 167, 231, 112, 113, 150, 127, 19,
				103, 102, 145, 107
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Server(java.util.Properties properties, global::com.sap.mw.jco.IServerThread thread, global::com.sap.mw.jco.IRepository repository)
			{
				m_semaphore = new object();
				m_call_model = 0;
				TABLE_COPY = 1;
				m_dispatch_mode = 1;
				m_startup_delay = 0;
				m_max_startup_delay = -1;
				// Rejecting non-Thread values here keeps the cast in getThread from failing later.
				if (thread != null && !((object)thread is java.lang.Thread))
				{
					throw new java.lang.IllegalArgumentException("thread argument must be subclass of Thread");
				}
				global::com.sap.mw.jco.IServerThread serverThread;
				if (thread != null)
				{
					serverThread = thread;
				}
				else
				{
					// The default thread's run calls back into this server's run.
					serverThread = new global::com.sap.mw.jco.RemoteFunctions.ServerThread(this);
				}
				m_thread = serverThread;
				m_repository = repository;
				if (properties != null)
				{
					// The clone means later changes to the caller's Properties object are not seen
					// by the server.
					this.properties = (java.util.Properties)((java.util.Hashtable)properties).clone();
				}
				// May be null when the middleware could not be created; getServerInterface traces
				// that case.
				m_middleware = global::com.sap.mw.jco.RemoteFunctions.Server.getServerInterface();
			}

			[LineNumberTable(new byte[] {153, 151, 159, 3, 112, 223, 27, 108})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Synchronized)]
			protected internal static global::com.sap.mw.jco.IMiddleware.IServer getServerInterface()
			{
				// Lazy creation of the lock object on first use.
				if (global::com.sap.mw.jco.RemoteFunctions.Server.serverClass == null)
				{
					global::com.sap.mw.jco.RemoteFunctions.Server.serverClass = ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::com.sap.mw.jco.RemoteFunctions.Server).TypeHandle);
				}
				object obj = global::com.sap.mw.jco.RemoteFunctions.Server.serverClass;
				global::System.Threading.Monitor.Enter(obj);
				try
				{
					// Each call creates a new middleware instance from middleware_class and
					// returns its server interface.
					global::com.sap.mw.jco.IMiddleware iMiddleware = (global::com.sap.mw.jco.IMiddleware)global::com.sap.mw.jco.RemoteFunctions.middleware_class.newInstance();
					return iMiddleware.getServerInterface();
				}
				catch (global::System.Exception ex)
				{
					// Only Java exceptions are traced and turned into a null result; anything else
					// is rethrown unchanged.
					if (!(global::ikvm.runtime.Util.mapException(ex) is java.lang.Exception))
					{
						throw;
					}
					com.sap.mw.jco.RemoteFunctions.fireTrace(0, "[JAV-LAYER] JCO.Server(): could not get middleware interface");
					return null;
				}
				finally
				{
					global::System.Threading.Monitor.Exit(obj);
				}
			}

			[LineNumberTable(new byte[]
			{
				183, 228, 109, 120, 120, 120
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Server(string gwhost, string gwserv, string progid, global::com.sap.mw.jco.IServerThread thread, global::com.sap.mw.jco.IRepository repository)
				: this((java.util.Properties)null, thread, repository)
			{
				// Only non-null arguments are stored, and they are written straight into the table
				// without going through setProperty.
				if (gwhost != null)
				{
					((java.util.Hashtable)properties).put((object)"jco.server.gwhost", (object)gwhost);
				}
				if (gwserv != null)
				{
					((java.util.Hashtable)properties).put((object)"jco.server.gwserv", (object)gwserv);
				}
				if (progid != null)
				{
					((java.util.Hashtable)properties).put((object)"jco.server.progid", (object)progid);
				}
			}

			[LineNumberTable(new byte[] {184, 51, 102, 112, 134, 108, 127, 53, 165, 152, 101, 203, 104})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal override void setProperty(string key, string value)
			{
				if (key != null)
				{
					// Only this key gets special handling; every key still reaches the base at the
					// end.
					if (key.Equals(JCO_MAX_STARTUP_DELAY))
					{
						if (value != null)
						{
							try
							{
								m_max_startup_delay = java.lang.Integer.parseInt(value);
								// Negative values collapse to -255. For example, "-5" stores -255
								// while "30" stores 30. delayStartup treats every value of 0 or
								// below as the 3600 default.
								if (m_max_startup_delay < 0)
								{
									m_max_startup_delay = -255;
								}
							}
							catch (global::System.Exception ex)
							{
								if (!(global::ikvm.runtime.Util.mapException(ex) is java.lang.Exception))
								{
									throw;
								}
								// A non-numeric value fails with error 122, and the base
								// setProperty is then not called.
								throw new global::com.sap.mw.jco.RemoteFunctions.Exception(122, "JCO_ERROR_CONVERSION", "Value of property jco.server.max_startup_delay not an integer.");
							}
						}
						else
						{
							m_max_startup_delay = -255;
						}
					}
				}
				// The base stores every key, including the startup delay key handled above.
				base.setProperty(key, value);
			}

			[LineNumberTable(new byte[] {153, 86, 68, 110, 106, 103, 104})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal override void setState(byte state)
			{
				// Reading through sbyte keeps the values signed, so byte 255 is compared and
				// reported as -1.
				int new_state = (sbyte)state;
				// No event is raised when the state does not change.
				if ((sbyte)this.state != new_state)
				{
					int old_state = (sbyte)this.state;
					base.setState((byte)new_state);
					// The event fires after the base has stored the new state and carries both the
					// old and the new value.
					com.sap.mw.jco.RemoteFunctions.fireServerStateChangeOccurred(this, old_state, new_state);
				}
			}

			[LineNumberTable(6397)]
			public virtual java.lang.Thread getThread()
			{
				// The cast holds because the constructor accepted only Thread instances or a
				// ServerThread.
				return (java.lang.Thread)(object)m_thread;
			}
		}
	}
}
