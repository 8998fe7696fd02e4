using System;

namespace com.sap.mw.jco
{
	/// <summary>
	/// The class <code>RemoteFunctions</code> provides the basic methods of the Java Connector 
	/// toolkit. All public methods are static.
	/// </summary>
	public partial class RemoteFunctions : java.lang.Object
	{
		/// <summary>Removes a listener for trace messages.</summary>
		public static void  removeTraceListener(RemoteFunctions.TraceListener listener)
		{
			lock (trace_listeners)
			{
				trace_listeners.removeElement(listener);
			}
		}

		/// <summary>Adds a listener for exceptions thrown in a server.</summary>
		public static void addServerExceptionListener(RemoteFunctions.ServerExceptionListener listener)
		{
			lock (server_exception_listeners)
			{
				server_exception_listeners.addElement(listener);
			}
		}

		/// <summary>Removes a listener for exceptions thrown in a server.</summary>
		public static void removeServerExceptionListener(RemoteFunctions.ServerExceptionListener listener)
		{
			lock (server_exception_listeners)
			{
				server_exception_listeners.removeElement(listener);
			}
		}

		/// <summary>Notifies all server exception listeners.</summary>
		protected internal static void fireServerExceptionOccurred(RemoteFunctions.Server server, java.lang.Exception exception)
		{
			// Returns without locking when the vector does not exist yet or holds no listener.
			if (server_exception_listeners == null || server_exception_listeners.size() == 0)
			{
				return;
			}
			java.util.Vector listeners;
			lock (server_exception_listeners)
			{
				// Copying under the lock and notifying outside it lets a listener add or remove
				// listeners while being called. A listener added during the loop is notified only
				// on the next event.
				listeners = (java.util.Vector) server_exception_listeners.clone();
			}
			java.util.Enumeration elements = listeners.elements();
			while (elements.hasMoreElements())
			{
				RemoteFunctions.ServerExceptionListener listener = (RemoteFunctions.ServerExceptionListener) elements.nextElement();
				// An exception thrown by a listener stops the loop, so later listeners are not
				// told.
				listener.serverExceptionOccurred(server, exception);
			}
		}

		/// <summary>Adds a listener for errors thrown in a server.</summary>
		public static void addServerErrorListener(RemoteFunctions.ServerErrorListener listener)
		{
			lock (server_error_listeners)
			{
				server_error_listeners.addElement(listener);
			}
		}

		/// <summary>Removes a listener for errors thrown in a server.</summary>
		public static void removeServerErrorListener(RemoteFunctions.ServerErrorListener listener)
		{
			lock (server_error_listeners)
			{
				server_error_listeners.removeElement(listener);
			}
		}

		/// <summary>Notifies all server error listeners.</summary>
		protected internal static void fireServerErrorOccurred(RemoteFunctions.Server server, java.lang.Error error)
		{
			if (server_error_listeners == null || server_error_listeners.size() == 0)
			{
				return;
			}
			java.util.Vector listeners;
			lock (server_error_listeners)
			{
				// Same copy-then-notify pattern as for server exceptions.
				listeners = (java.util.Vector) server_error_listeners.clone();
			}
			java.util.Enumeration elements = listeners.elements();
			while (elements.hasMoreElements())
			{
				RemoteFunctions.ServerErrorListener listener = (RemoteFunctions.ServerErrorListener) elements.nextElement();
				listener.serverErrorOccurred(server, error);
			}
		}

		/// <summary>Adds a listener for server state changes.</summary>
		public static void addServerStateChangedListener(RemoteFunctions.ServerStateChangedListener listener)
		{
			lock (server_state_changed_listeners)
			{
				server_state_changed_listeners.addElement(listener);
			}
		}

		/// <summary>Removes a listener for server state changes.</summary>
		public static void removeServerStateChangedListener(RemoteFunctions.ServerStateChangedListener listener)
		{
			lock (server_state_changed_listeners)
			{
				server_state_changed_listeners.removeElement(listener);
			}
		}

		/// <summary>Notifies all server state change listeners.</summary>
		protected internal static void fireServerStateChangeOccurred(RemoteFunctions.Server server, int old_state, int new_state)
		{
			if (server_state_changed_listeners == null || server_state_changed_listeners.size() == 0)
			{
				return;
			}
			java.util.Vector listeners;
			lock (server_state_changed_listeners)
			{
				// Same copy-then-notify pattern. old_state and new_state are passed through
				// unchanged.
				listeners = (java.util.Vector) server_state_changed_listeners.clone();
			}
			java.util.Enumeration elements = listeners.elements();
			while (elements.hasMoreElements())
			{
				RemoteFunctions.ServerStateChangedListener listener = (RemoteFunctions.ServerStateChangedListener) elements.nextElement();
				listener.serverStateChangeOccurred(server, old_state, new_state);
			}
		}

		/// <summary>Creates a client from the given properties.</summary>
		public static RemoteFunctions.Client createClient(java.util.Properties properties)
		{
			// Client's static state is set up before the constructor runs. Every createClient and
			// addClientPool overload does this.
			RemoteFunctions.Client.InitializeStatics();
			return new RemoteFunctions.Client(properties);
		}

		/// <summary>Creates a client from the given key/value pairs.</summary>
		public static RemoteFunctions.Client createClient(string[][] @params)
		{
			RemoteFunctions.Client.InitializeStatics();
			return new RemoteFunctions.Client(@params);
		}

		/// <summary>Creates a client for a specific application server.</summary>
		public static RemoteFunctions.Client createClient(string client, string user, string passwd, string lang, string ashost, string sysnr)
		{
			RemoteFunctions.Client.InitializeStatics();
			return new RemoteFunctions.Client(client, user, passwd, lang, ashost, sysnr);
		}

		/// <summary>Creates a client for a specific application server using a gateway.</summary>
		public static RemoteFunctions.Client createClient(string client, string user, string passwd, string lang, string ashost, string sysnr, string gwhost, string gwserv)
		{
			RemoteFunctions.Client.InitializeStatics();
			return new RemoteFunctions.Client(client, user, passwd, lang, ashost, sysnr, gwhost, gwserv);
		}

		/// <summary>Creates a client using load balancing via a message server.</summary>
		public static RemoteFunctions.Client createClient(string client, string user, string passwd, string lang, string mshost, string r3name, string group)
		{
			RemoteFunctions.Client.InitializeStatics();
			return new RemoteFunctions.Client(client, user, passwd, lang, mshost, r3name, group);
		}

		/// <summary>Creates a client for the given URL.</summary>
		public static RemoteFunctions.Client createClient(string client, string user, string passwd, string lang, string url)
		{
			RemoteFunctions.Client.InitializeStatics();
			return new RemoteFunctions.Client(client, user, passwd, lang, url);
		}

		/// <summary>Creates a client to an external program registered at a gateway.</summary>
		public static RemoteFunctions.Client createClient(string gwhost, string gwserv, string tpname)
		{
			RemoteFunctions.Client.InitializeStatics();
			return new RemoteFunctions.Client(gwhost, gwserv, tpname);
		}

		/// <summary>Creates a client to an external program started by a gateway.</summary>
		public static RemoteFunctions.Client createClient(string gwhost, string gwserv, string tpname, string tphost)
		{
			RemoteFunctions.Client.InitializeStatics();
			return new RemoteFunctions.Client(gwhost, gwserv, tpname, tphost);
		}

		/// <summary>Adds a client pool built from the given key/value pairs.</summary>
		public static void addClientPool(string key, int max_connections, string[][] @params)
		{
			// The Client is built before the pool is added, so an invalid parameter set fails
			// before anything is registered.
			RemoteFunctions.PoolManager manager = getClientPoolManager();
			RemoteFunctions.Client.InitializeStatics();
			manager.addPool(key, new RemoteFunctions.Client(@params), max_connections);
		}

		/// <summary>Adds a client pool built from the given properties.</summary>
		public static void addClientPool(string key, int max_connections, java.util.Properties properties)
		{
			// Gets the manager directly from PoolManager.singleton(), while the other overloads
			// call getClientPoolManager().
			RemoteFunctions.PoolManager manager = RemoteFunctions.PoolManager.singleton();
			RemoteFunctions.Client.InitializeStatics();
			manager.addPool(key, new RemoteFunctions.Client(properties), max_connections);
		}

		/// <summary>Adds a client pool for a specific application server.</summary>
		public static void addClientPool(string key, int max_connections, string client, string user, string passwd, string lang, string ashost, string sysnr)
		{
			RemoteFunctions.PoolManager manager = getClientPoolManager();
			RemoteFunctions.Client.InitializeStatics();
			manager.addPool(key, new RemoteFunctions.Client(client, user, passwd, lang, ashost, sysnr), max_connections);
		}

		/// <summary>Adds a client pool for a specific application server using a gateway.</summary>
		public static void addClientPool(string key, int max_connections, string client, string user, string passwd, string lang, string ashost, string sysnr, string gwhost, string gwserv)
		{
			RemoteFunctions.PoolManager manager = getClientPoolManager();
			RemoteFunctions.Client.InitializeStatics();
			manager.addPool(key, new RemoteFunctions.Client(client, user, passwd, lang, ashost, sysnr, gwhost, gwserv), max_connections);
		}

		/// <summary>Adds a client pool using load balancing via a message server.</summary>
		public static void addClientPool(string key, int max_connections, string client, string user, string passwd, string lang, string mshost, string r3name, string group)
		{
			RemoteFunctions.PoolManager manager = getClientPoolManager();
			RemoteFunctions.Client.InitializeStatics();
			manager.addPool(key, new RemoteFunctions.Client(client, user, passwd, lang, mshost, r3name, group), max_connections);
		}

		/// <summary>Adds a client pool to an external program registered at a gateway.</summary>
		public static void addClientPool(string key, int max_connections, string gwhost, string gwserv, string tpname)
		{
			RemoteFunctions.PoolManager manager = getClientPoolManager();
			RemoteFunctions.Client.InitializeStatics();
			manager.addPool(key, new RemoteFunctions.Client(gwhost, gwserv, tpname), max_connections);
		}

		/// <summary>Adds a client pool to an external program started by a gateway.</summary>
		public static void addClientPool(string key, int max_connections, string gwhost, string gwserv, string tpname, string tphost)
		{
			RemoteFunctions.PoolManager manager = getClientPoolManager();
			RemoteFunctions.Client.InitializeStatics();
			manager.addPool(key, new RemoteFunctions.Client(gwhost, gwserv, tpname, tphost), max_connections);
		}

		/// <summary>Removes the client pool with the given key.</summary>
		public static void removeClientPool(string key)
		{
			getClientPoolManager().removePool(key);
		}

		/// <summary>Gets a client from the pool with the given key.</summary>
		public static RemoteFunctions.Client getClient(string key)
		{
			// Pooled clients are looked up by key through the shared PoolManager instance.
			return RemoteFunctions.PoolManager.singleton().getClient(key);
		}

		/// <summary>Gets a client from the pool with the given key, optionally resetting it.</summary>
		public static RemoteFunctions.Client getClient(string key, bool reset)
		{
			return RemoteFunctions.PoolManager.singleton().getClient(key, reset);
		}

		/// <summary>Returns a client to its pool.</summary>
		public static void releaseClient(RemoteFunctions.Client client)
		{
			// Hands the client back to the shared PoolManager rather than closing it.
			RemoteFunctions.PoolManager.singleton().releaseClient(client);
		}

		/// <summary>Creates an empty parameter list.</summary>
		public static RemoteFunctions.ParameterList createParameterList()
		{
			return new RemoteFunctions.ParameterList();
		}

		/// <summary>Creates a parameter list from a copy of the given meta data.</summary>
		public static RemoteFunctions.ParameterList createParameterList(IMetaData meta_data)
		{
			// The meta data is cloned, so later changes to the caller's object do not reach the
			// list. A null argument throws.
			return new RemoteFunctions.ParameterList((IMetaData) meta_data.clone());
		}

		/// <summary>Creates a structure with the given name.</summary>
		public static RemoteFunctions.Structure createStructure(string name)
		{
			RemoteFunctions.Structure.NoOp();
			return new RemoteFunctions.Structure(name);
		}

		/// <summary>Creates a structure from the given meta data.</summary>
		public static RemoteFunctions.Structure createStructure(IMetaData meta_data)
		{
			RemoteFunctions.Structure.NoOp();
			return new RemoteFunctions.Structure(meta_data);
		}

		/// <summary>Creates a table with the given name.</summary>
		public static RemoteFunctions.Table createTable(string name)
		{
			return new RemoteFunctions.Table(name);
		}

		/// <summary>Creates a table from the given meta data.</summary>
		public static RemoteFunctions.Table createTable(IMetaData meta_data)
		{
			return new RemoteFunctions.Table(meta_data);
		}

		/// <summary>Creates a function from the given parameter lists.</summary>
		public static RemoteFunctions.Function createFunction(string name, RemoteFunctions.ParameterList input, RemoteFunctions.ParameterList output, RemoteFunctions.ParameterList tables)
		{
			return new RemoteFunctions.Function(name, input, output, tables);
		}

		/// <summary>Creates a repository that uses the given client pool.</summary>
		public static IRepository createRepository(string name, string pool_name)
		{
			// Repository's static state is initialised before construction, as with Client.
			RemoteFunctions.Repository.InitializeStatics();
			return new RemoteFunctions.Repository(name, pool_name);
		}

		/// <summary>Creates a repository that uses the given client pools.</summary>
		public static IRepository createRepository(string name, string[] pool_names)
		{
			RemoteFunctions.Repository.InitializeStatics();
			return new RemoteFunctions.Repository(name, pool_names);
		}

		/// <summary>Creates a repository that uses the given client.</summary>
		public static IRepository createRepository(string name, RemoteFunctions.Client client)
		{
			RemoteFunctions.Repository.InitializeStatics();
			return new RemoteFunctions.Repository(name, client);
		}

		/// <summary> 
		/// Only for internal use.
		/// </summary>
		internal static int GetMode()
		{
			return jco_mode;
		}
		
		/// <summary>Initializes the class.</summary>
		static RemoteFunctions()
		{
			// Read by the Class.forName call below. Any failure there aborts type initialisation.
			middleware_layer = "com.sap.mw.jco.rfc.MiddlewareRFC";
			// Pairs each property name with a description. Row order is the order in which the
			// properties are listed.
			pinfo = new System.String[][]{new System.String[]{JCO_VERSION, "Version of the Java JCo toolkit"}, new System.String[]{JCO_TRACE_LEVEL, "Level of JCo trace messages"}, new System.String[]{JCO_TRACE_PATH, "Path to the JCo trace file"}, new System.String[]{JCO_HTML_BACKGROUND, "HTML page background color"}, new System.String[]{JCO_HTML_TABLE_HEADER_BACKGROUND1, "Primary background color of an HTML table header"}, new System.String[]{JCO_HTML_TABLE_HEADER_FOREGROUND1, "Primary foreground color of an HTML table header"}, new System.String[]{JCO_HTML_TABLE_HEADER_BACKGROUND2, "Secondary background color of an HTML table header"}, new System.String[]{JCO_HTML_TABLE_HEADER_FOREGROUND2, "Secondary foreground color of an HTML table header"}, new System.String[]{JCO_HTML_TABLE_HEADER_BACKGROUND3, "Tertiary background color of an HTML table header"}, new System.String[]{JCO_HTML_TABLE_BORDER, "Border thickness of na HTML table"}, new System.String[]{JCO_HTML_TABLE_ROW_BACKGROUND1, "Row color of an HTML table used for even rows"}, new System.String[]{JCO_HTML_TABLE_ROW_BACKGROUND2, "Row color of an HTML table used for odd  rows"}, new System.String[]{JCO_HTML_TABLE_MAX_ROWS, "The max. number of rows printed"}, new System.String[]{JCO_HTML_FONT_FACE, "The font to used"}, new System.String[]{JCO_HTML_FONT_SIZE, "The font size"}, new System.String[]{JCO_JDSR_COMP_NAME, "The component name in jDSR context"}, new System.String[]{JCO_JDSR, "jDSR on/off"}, new System.String[]{JCO_JARM, "jARM on/off"}};
			DefaultProperties = new java.util.Properties();
			// Trace level and mode start at 0 before any property is applied.
			jco_mode = 0;
			trace_level = 0;
			LineSeparator = java.lang.System.getProperty("line.separator");
			// Created before the setProperty calls below, whose failures are reported through
			// fireTrace.
			trace_listeners = new java.util.Vector();

			// Defaults for the HTML rendering properties. setProperty calls can change them later.
			properties.put("jco.version", "2.1.5 (2005-04-29)");
			properties.put("jco.html.background", "#95b2c3");
			properties.put("jco.html.table_border", "0");
			properties.put("jco.html.table_header_background1", "#6780B8");
			properties.put("jco.html.table_header_foreground1", "#FFFFFF");
			properties.put("jco.html.table_header_background2", "#8D8D80");
			properties.put("jco.html.table_header_foreground2", "#965136");
			properties.put("jco.html.table_header_background3", "#CDCDBE");
			properties.put("jco.html.table_row_background1", "#F5F4E7");
			properties.put("jco.html.table_row_background2", "#E2E1D0");
			properties.put("jco.html.font_face", "Verdana, Arial, Helvetica, sans-serif");
			properties.put("jco.html.font_size", "1");
			properties.put("jco.html.table_max_rows", "100");
			try
			{
				middleware_class = java.lang.Class.forName(middleware_layer);
				middleware = (IMiddleware) middleware_class.newInstance();
			}
			catch (System.Exception e)
			{
				// The error carries the class name and the cause's message, joined by CRLF.
				throw new java.lang.ExceptionInInitializerError(new System.Text.StringBuilder().Append("JCO.classInitialize(): Could not load middleware layer '").Append(middleware_layer).Append("'").Append(CRLF).Append(e.Message).ToString());
			}
			setProperty("jco.trace_path", java.lang.System.getProperty("jco.trace_path", null));
			try
			{
				// A rejected trace level is dropped without a trace, so trace_level stays at the 0
				// set above.
				setProperty("jco.trace_level", java.lang.System.getProperty("jco.trace_level", "0"));
			}
			catch (RemoteFunctions.Exception)
			{
			}

			// jDSR
			try
			{
				// Failures for the jDSR and jARM settings are reported at trace level 0, and
				// initialisation continues.
				setProperty("jco.jdsr.comp_name", java.lang.System.getProperty("jco.jdsr.comp_name", null));
			}
			catch (RemoteFunctions.Exception e)
			{
				fireTrace(0, new System.Text.StringBuilder().Append("[JAV-LAYER] ").Append(e.toString()).ToString());
			}

			try
			{
				setProperty("jco.jdsr", java.lang.System.getProperty("jco.jdsr", null));
			}
			catch (RemoteFunctions.Exception e)
			{
				fireTrace(0, new System.Text.StringBuilder().Append("[JAV-LAYER] ").Append(e.toString()).ToString());
			}

			// jARM
			try
			{
				setProperty("jco.jarm", java.lang.System.getProperty("jco.jarm", null));
			}
			catch (RemoteFunctions.Exception e)
			{
				fireTrace(0, new System.Text.StringBuilder().Append("[JAV-LAYER] ").Append(e.toString()).ToString());
			}
			// These vectors are created last. Until then the fire methods return early because of
			// their null check.
			server_exception_listeners = new java.util.Vector();
			server_error_listeners = new java.util.Vector();
			server_state_changed_listeners = new java.util.Vector();
		}
	}
}
