/*
 * Command-line RFC server demo. main turns dash-prefixed options into one shared Properties
 * object. Either startServer overload then registers a JTRfcServ instance as the state, exception
 * and error listener, connects and pings a client, builds a repository named "REP" over that
 * client, and starts a JTRfcServer. The nested server looks up each incoming function name in that
 * repository, answers STFC_CONNECTION and logs other calls. It also records each transaction id's
 * progress in a TidManager file. With -C, the listener stops the server once its first busy period
 * ends.
 */
using System;
namespace com.sap.mw.jco.support
{
	/// <summary> Demonstration of registered and unregistered servers.
	/// </summary>
	
	//-------------------------------------------- class JTRfcServ -----

	public class JTRfcServ:RfcTest, RemoteFunctions.ServerStateChangedListener, RemoteFunctions.ServerExceptionListener, RemoteFunctions.ServerErrorListener
	{
		/// <summary>
		/// Filled by main and read by startServer; server keys (jco.server.*) and client keys
		/// (jco.client.*) share this one object.
		/// </summary>
		private static java.util.Properties props;
		/// <summary>
		/// Set only by the -C option; it selects the args-based startServer overload and makes
		/// serverStateChangeOccurred stop the server when a busy period ends.
		/// </summary>
		private static bool startedServ;
		private static IRepository repository;
		/// <summary>
		/// Prints the server and SNC options only; the client options -C, -U, -P, -H and -N that
		/// main also accepts are not listed. Runs when there are no arguments and after a startup
		/// exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void  usage()
		{
			RfcTest.@out.println("\nSyntax for start and run in registered mode or via fastrfc:");
			RfcTest.@out.println("        JRfcServ [options]");
			RfcTest.@out.println();
			RfcTest.@out.println("options = -a<program ID>                   e.g.  <own host name>.srfcserv");
			RfcTest.@out.println("        = -g<SAP gateway host name>        e.g.  hs0311");
			RfcTest.@out.println("        = -x<SAP gateway service>          e.g.  sapgw53");
			RfcTest.@out.println("        = -F<profile name>                 e.g.  C:\\\\profile\\\\B6Q_D25_PWDF0633");
			RfcTest.@out.println("        = -u                               only for unicode server");
			RfcTest.@out.println("        = -t<Level>    RFC/JCo-Trace on    e.g.  5");
			RfcTest.@out.println("        = -L<SNC library, optional>");
			RfcTest.@out.println("        = -S<SNC myname, optional>");
			RfcTest.@out.println("        = -Q<SNC quality of protection, optional>");
			RfcTest.@out.println();
			RfcTest.@out.println("Option L, S and Q can be set if working with SNC (Secure Network");
			RfcTest.@out.println("Communication). In order to register a server at a gateway use");
			RfcTest.@out.println("options a, g and x. For fastrfc apply the option profile_name.");
			RfcTest.@out.println();
		}
		/// <summary>
		/// Used when -C was given: the client connection is built from the parsed properties, while
		/// the server receives the raw command line without its first five entries.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void  startServer(string[] args, java.util.Properties clientProps)
		{
			RfcTest.@out.println("Start server");
			JTRfcServ listener = new JTRfcServ();
			// Listeners are added before the client connects and the server starts, so state
			// changes and failures are reported from startup onward.
			RemoteFunctions.addServerStateChangedListener(listener);
			RemoteFunctions.addServerExceptionListener(listener);
			RemoteFunctions.addServerErrorListener(listener);
			RemoteFunctions.Client client = RemoteFunctions.createClient(clientProps);
			client.connect();
			// The ping runs before the repository and server exist, so any exception it throws
			// ends startup and reaches main's catch.
			client.ping();
			// Math.max keeps the length at zero for five or fewer arguments; with 7 arguments the
			// array holds args[5] and args[6].
			string[] gatewayArgs = new string[java.lang.Math.max(0, args.Length - 5)];
			for (int i = 0; i < gatewayArgs.Length; i++)
			{
				gatewayArgs[i] = args[i + 5];
			}
			IRepository repository = RemoteFunctions.createRepository("REP", client);
			JTRfcServer server = new JTRfcServer(gatewayArgs, repository);
			server.start();
		}
		/// <summary>
		/// Used without -C: prints both property sets, then gives the parsed server properties to
		/// the server and the separately gathered client properties to the repository connection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void  startServer(java.util.Properties serverProps, java.util.Properties clientProps)
		{
			RfcTest.@out.println("Start server");
			RfcTest.displayProperties(serverProps);
			RfcTest.displayProperties(clientProps);
			JTRfcServ listener = new JTRfcServ();
			RemoteFunctions.addServerStateChangedListener(listener);
			RemoteFunctions.addServerExceptionListener(listener);
			RemoteFunctions.addServerErrorListener(listener);
			RemoteFunctions.Client client = RemoteFunctions.createClient(clientProps);
			client.connect();
			client.ping();
			IRepository repository = RemoteFunctions.createRepository("REP", client);
			JTRfcServer server = new JTRfcServer(serverProps, repository);
			server.start();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JTRfcServ()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void  main(string[] args)
		{
			if (args.Length == 0)
				usage();
			else
			{
				try
				{
					// Each argument is matched by prefix, and the text after its first two
					// characters becomes the value, e.g. -gHOST sets jco.server.gwhost to HOST.
					// Prefixes are case-sensitive (-u and -U differ), unmatched arguments are
					// skipped, and a repeated option overwrites the earlier value.
					for (int i = 0; i < args.Length; i++)
					{
						if (args[i].StartsWith("-t"))
						{
							props.setProperty("jco.server.trace", "true");
							// A non-numeric level makes parseInt throw, which the catch below
							// reports together with usage.
							int traceLevel = java.lang.Integer.parseInt(args[i].Substring(2));
							RemoteFunctions.setTracePath(".");
							RemoteFunctions.setTraceLevel(traceLevel);
						}
						else if (args[i].StartsWith("-a"))
						{
							props.setProperty("jco.server.progid", args[i].Substring(2));
						}
						else if (args[i].StartsWith("-g"))
						{
							props.setProperty("jco.server.gwhost", args[i].Substring(2));
						}
						else if (args[i].StartsWith("-x"))
						{
							props.setProperty("jco.server.gwserv", args[i].Substring(2));
						}
						else if (args[i].StartsWith("-F"))
						{
							props.setProperty("jco.server.profile_name", args[i].Substring(2));
						}
						else if (args[i].StartsWith("-L"))
						{
							props.setProperty("jco.server.snc_lib", args[i].Substring(2));
						}
						else if (args[i].StartsWith("-S"))
						{
							props.setProperty("jco.server.snc_myname", args[i].Substring(2));
						}
						else if (args[i].StartsWith("-Q"))
						{
							props.setProperty("jco.server.snc_qop", args[i].Substring(2));
						}
						else if (args[i].StartsWith("-u"))
						{
							props.setProperty("jco.server.unicode", "true");
						}
						else if (args[i].StartsWith("-C"))
						{
							props.setProperty("jco.client.client", args[i].Substring(2));
							startedServ = true;
						}
						else if (args[i].StartsWith("-U"))
						{
							props.setProperty("jco.client.user", args[i].Substring(2));
						}
						else if (args[i].StartsWith("-P"))
						{
							props.setProperty("jco.client.passwd", args[i].Substring(2));
						}
						else if (args[i].StartsWith("-H"))
						{
							props.setProperty("jco.client.ashost", args[i].Substring(2));
						}
						else if (args[i].StartsWith("-N"))
						{
							props.setProperty("jco.client.sysnr", args[i].Substring(2));
						}
					}
					// Under -C the client settings come from the command line, so the interactive
					// prompt in getClientProperties is skipped.
					if (startedServ)
						startServer(args, props);
					else
						startServer(props, getClientProperties(props));
				}
				catch (System.Exception e)
				{
					// Only java.lang.Exception is shown followed by usage; any other exception is
					// rethrown unchanged.
					java.lang.Exception ex;
					if ((ex = e as java.lang.Exception) != null)
					{
						displayException(ex);
						usage();
					}
					else
						throw;
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static java.util.Properties getClientProperties(java.util.Properties serverProps)
		{
			// Answers saved in jrfcserv.props by an earlier run supply the defaults for each
			// prompt.
			java.util.Properties prop = RfcTest.loadProperties("jrfcserv.props");
			string result = "n";
			// Without -x the gateway service defaults to sapgw00, which makes the suggested system
			// number 00.
			string gwserv = serverProps.getProperty("jco.server.gwserv", "sapgw00");
			RfcTest.@out.println("Please enter properties for repository connections: ");
			// result starts as n so the prompts run at least once; they repeat until the
			// confirmation starts with y or Y.
			while (!result.StartsWith("y") && !result.StartsWith("Y"))
			{
				prop.setProperty("jco.client.client", RfcTest.ask("client", prop.getProperty("jco.client.client", "000")));
				prop.setProperty("jco.client.user", RfcTest.ask("user", prop.getProperty("jco.client.user", "")));
				prop.setProperty("jco.client.passwd", RfcTest.ask("password", "XXXXXX"));
				// The host defaults to the saved value, otherwise to the -g gateway host,
				// otherwise to empty.
				prop.setProperty("jco.client.ashost", RfcTest.ask("application host", prop.getProperty("jco.client.ashost", serverProps.getProperty("jco.server.gwhost", ""))));
				// The default is the last two characters of the gateway service, e.g. sapgw53
				// gives 53; Math.max keeps the start index at 0 for names shorter than two
				// characters.
				prop.setProperty("jco.client.sysnr", RfcTest.ask("system number", prop.getProperty("jco.client.sysnr", gwserv.Substring(java.lang.Math.max(0, gwserv.Length - 2)))));
				result = RfcTest.ask("start with properties (y/n)", "y");
			}
			// The confirmed answers are written back, so the next run offers them as defaults.
			RfcTest.storeProperties(prop, "jrfcserv.props", "client properties");
			
			return prop;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  serverStateChangeOccurred(RemoteFunctions.Server server, int old_state, int new_state)
		{
			// Without a server thread, only the calling thread's name is printed and the stop
			// check is skipped.
			if (server.getThread() != null)
			{
				RfcTest.@out.println(server.getThread().getName() + "[handle: " + server.getConnectionHandle() + "] changed state from " + RfcTest.stateToString(old_state) + " to " + RfcTest.stateToString(new_state));
				// STATE_BUSY is tested as a bit: the server stops only in -C mode, and only when
				// the old state had the bit and the new one lacks it, i.e. a request has just
				// finished.
				if (startedServ && (old_state & RemoteFunctions.STATE_BUSY) != 0 && (new_state & RemoteFunctions.STATE_BUSY) == 0)
				{
					server.stop();
				}
			}
			else
			{
				RfcTest.@out.println(java.lang.Thread.currentThread().getName() + " Server thread is null");
			}
		}
		/// <summary>
		/// Both failure callbacks print the program id and connection handle, then the throwable;
		/// neither one stops the server.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  serverExceptionOccurred(RemoteFunctions.Server server, java.lang.Exception ex)
		{
			RfcTest.@out.println("Exception in server " + server.getProgID() + " [handle: " + server.getConnectionHandle() + "]");
			RfcTest.displayException(ex);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  serverErrorOccurred(RemoteFunctions.Server server, java.lang.Error ex)
		{
			RfcTest.@out.println("Error in server " + server.getProgID() + " [handle: " + server.getConnectionHandle() + "]");
			RfcTest.displayException(ex);
		}
		
		/// <summary>
		/// Runs before main, so props exists and startedServ is false when parsing begins.
		/// </summary>
		static JTRfcServ()
		{
			props = new java.util.Properties();
			startedServ = false;
		}
		/// <summary>
		/// Resolves requests against the repository given at construction. Both constructors open
		/// the TidManager on trfcserv.tid, so transaction states from either startup path go to the
		/// same file.
		/// </summary>
		public class JTRfcServer:RemoteFunctions.Server
		{
			internal IRepository rep;
			internal RfcTest.TidManager tidManager;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal JTRfcServer(java.util.Properties properties, IRepository repository):base(properties, repository)
			{
				rep = repository;
				tidManager = new RfcTest.TidManager("trfcserv.tid");
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal JTRfcServer(string[] args, IRepository repository):base(args, repository)
			{
				rep = repository;
				tidManager = new RfcTest.TidManager("trfcserv.tid");
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override bool onCheckTID(string tid)
			{
				// Records the TID as checked and returns true for every TID; onCommit or
				// onRollback and onConfirmTID later update the same entry.
				tidManager.update_TID(tid, RfcTest.TidManager.CHECKED);
				java.lang.System.@out.println("onCheckTID(" + tid + ") returns true");
				return true;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override void  onConfirmTID(string tid)
			{
				tidManager.update_TID(tid, RfcTest.TidManager.CONFIRMED);
				java.lang.System.@out.println("onConfirmTID(" + tid + ") ");
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override void  onCommit(string tid)
			{
				tidManager.update_TID(tid, RfcTest.TidManager.COMMITED);
				java.lang.System.@out.println("onCommit(" + tid + ") ");
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override void  onRollback(string tid)
			{
				tidManager.update_TID(tid, RfcTest.TidManager.ROLLBACKED);
				java.lang.System.@out.println("onRollbac(" + tid + ") ");
			}
			/// <summary>
			/// Returns null when the repository has no template for the name, or when the lookup
			/// throws a java.lang.Exception, which is displayed first; other exceptions propagate.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override RemoteFunctions.Function getFunction(string function_name)
			{
				IFunctionTemplate ft;
				RemoteFunctions.Function tmpFunction;
				try
				{
					ft = rep.getFunctionTemplate(function_name);
					tmpFunction = ft != null?new RemoteFunctions.Function(ft):null;
				}
				catch (System.Exception e)
				{
					java.lang.Exception ex;
					if ((ex = e as java.lang.Exception) != null)
					{
						RfcTest.displayException(ex);
						return null;
					}
					else
						throw;
				}
				return tmpFunction;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override void  handleRequest(RemoteFunctions.Function function)
			{
				try
				{
					RemoteFunctions.ParameterList request = function.getImportParameterList();
					RemoteFunctions.ParameterList response = function.getExportParameterList();
					
					RemoteFunctions.ParameterList tables = function.getTableParameterList();
					RemoteFunctions.Attributes attr = getAttributes();
					
					RfcTest.@out.println("Start function '" + function.getName() + "'");
					RfcTest.@out.println("Attributes:\n" + attr.ToString());
					// Copies REQUTEXT into ECHOTEXT and builds RESPTEXT from the caller's release,
					// system id, current date, client, trimmed user and language.
					if (function.getName().Equals("STFC_CONNECTION"))
					{
						response.setValue(request.getString("REQUTEXT"), "ECHOTEXT");
						response.setValue("SAP R/3 Rel " + attr.getRelease() + "    Sysid: " + attr.getSystemID() + "    Date: " + new java.util.Date().ToString() + "    Logon Data: " + attr.getClient() + "/" + attr.getUser().Trim() + "/" + attr.getLanguage(), "RESPTEXT");
					}
					else if (function.getName().Equals("STFC_WRITE_TO_TCPIC"))
					{
						// Only logs; no parameters are read or set for this function.
						java.lang.System.@out.println("handle 'STFC_WRITE_TO_TCPIC'");
					}
					else
					{
						// Unsupported names are logged and the method returns normally without
						// touching the export list.
						RfcTest.@out.println("Function '" + function.getName() + "' not supported.");
					}
				}
				catch (System.Exception e)
				{
					java.lang.Exception ex;
					if ((ex = e as java.lang.Exception) != null)
					{
						// The exception is logged, then rethrown to handleRequest's caller.
						RfcTest.@out.println("Exception in server " + getProgID() + " [handle: " + getConnectionHandle() + "]");
						RfcTest.displayException(ex);
						throw;
					}
					else
						throw;
				}
			}
		}
	}
}
