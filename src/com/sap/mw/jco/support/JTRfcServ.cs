using System;
namespace com.sap.mw.jco.support
{
	/// <summary> Demonstration of registered and unregistered servers.
	/// </summary>
	
	//-------------------------------------------- class JTRfcServ -----

	public class JTRfcServ:RfcTest, RemoteFunctions.ServerStateChangedListener, RemoteFunctions.ServerExceptionListener, RemoteFunctions.ServerErrorListener
	{
		private static java.util.Properties props;
		private static bool startedServ;
		private static IRepository repository;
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
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void  startServer(string[] a, java.util.Properties b)
		{
			RfcTest.@out.println("Start server");
			JTRfcServ c_owner = new JTRfcServ();
			RemoteFunctions.addServerStateChangedListener(c_owner);
			RemoteFunctions.addServerExceptionListener(c_owner);
			RemoteFunctions.addServerErrorListener(c_owner);
			RemoteFunctions.Client c = RemoteFunctions.createClient(b);
			c.connect();
			c.ping();
			string[] d = new string[java.lang.Math.max(0, a.Length - 5)];
			for (int i = 0; i < d.Length; i++)
			{
				d[i] = a[i + 5];
			}
			IRepository c_repository = RemoteFunctions.createRepository("REP", c);
			JTRfcServer server = new JTRfcServer(d, c_repository);
			server.start();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void  startServer(java.util.Properties a, java.util.Properties b)
		{
			RfcTest.@out.println("Start server");
			RfcTest.displayProperties(a);
			RfcTest.displayProperties(b);
			JTRfcServ c_owner = new JTRfcServ();
			RemoteFunctions.addServerStateChangedListener(c_owner);
			RemoteFunctions.addServerExceptionListener(c_owner);
			RemoteFunctions.addServerErrorListener(c_owner);
			RemoteFunctions.Client c = RemoteFunctions.createClient(b);
			c.connect();
			c.ping();
			IRepository c_repository = RemoteFunctions.createRepository("REP", c);
			JTRfcServer server = new JTRfcServer(a, c_repository);
			server.start();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JTRfcServ()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void  main(string[] args)
		{
			int lpos;
			
			
			if (args.Length == 0)
				usage();
			else
			{
				try
				{
					for (lpos = 0; lpos < args.Length; lpos++)
					{
						if (args[lpos].StartsWith("-t"))
						{
							props.setProperty("jco.server.trace", "true");
							int l = java.lang.Integer.parseInt(args[lpos].Substring(2));
							RemoteFunctions.setTracePath(".");
							RemoteFunctions.setTraceLevel(l);
						}
						else if (args[lpos].StartsWith("-a"))
						{
							props.setProperty("jco.server.progid", args[lpos].Substring(2));
						}
						else if (args[lpos].StartsWith("-g"))
						{
							props.setProperty("jco.server.gwhost", args[lpos].Substring(2));
						}
						else if (args[lpos].StartsWith("-x"))
						{
							props.setProperty("jco.server.gwserv", args[lpos].Substring(2));
						}
						else if (args[lpos].StartsWith("-F"))
						{
							props.setProperty("jco.server.profile_name", args[lpos].Substring(2));
						}
						else if (args[lpos].StartsWith("-L"))
						{
							props.setProperty("jco.server.snc_lib", args[lpos].Substring(2));
						}
						else if (args[lpos].StartsWith("-S"))
						{
							props.setProperty("jco.server.snc_myname", args[lpos].Substring(2));
						}
						else if (args[lpos].StartsWith("-Q"))
						{
							props.setProperty("jco.server.snc_qop", args[lpos].Substring(2));
						}
						else if (args[lpos].StartsWith("-u"))
						{
							props.setProperty("jco.server.unicode", "true");
						}
						else if (args[lpos].StartsWith("-C"))
						{
							props.setProperty("jco.client.client", args[lpos].Substring(2));
							startedServ = true;
						}
						else if (args[lpos].StartsWith("-U"))
						{
							props.setProperty("jco.client.user", args[lpos].Substring(2));
						}
						else if (args[lpos].StartsWith("-P"))
						{
							props.setProperty("jco.client.passwd", args[lpos].Substring(2));
						}
						else if (args[lpos].StartsWith("-H"))
						{
							props.setProperty("jco.client.ashost", args[lpos].Substring(2));
						}
						else if (args[lpos].StartsWith("-N"))
						{
							props.setProperty("jco.client.sysnr", args[lpos].Substring(2));
						}
					}
					if (startedServ)
						startServer(args, props);
					else
						startServer(props, getClientProperties(props));
				}
				catch (System.Exception e_0)
				{
					java.lang.Exception ex;
					if ((ex = (e_0 is java.lang.Exception)?(java.lang.Exception) e_0:null) != null)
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
		private static java.util.Properties getClientProperties(java.util.Properties extraProps)
		{
			java.util.Properties prop = (java.util.Properties) RfcTest.loadProperties("jrfcserv.props");
			string result = "n";
			string gwserv = extraProps.getProperty("jco.server.gwserv", "sapgw00");
			RfcTest.@out.println("Please enter properties for repository connections: ");
			while (!result.StartsWith("y") && !result.StartsWith("Y"))
			{
				prop.setProperty("jco.client.client", RfcTest.ask("client", prop.getProperty("jco.client.client", "000")));
				prop.setProperty("jco.client.user", RfcTest.ask("user", prop.getProperty("jco.client.user", "")));
				prop.setProperty("jco.client.passwd", RfcTest.ask("password", "XXXXXX"));
				prop.setProperty("jco.client.ashost", RfcTest.ask("application host", prop.getProperty("jco.client.ashost", extraProps.getProperty("jco.server.gwhost", ""))));
				prop.setProperty("jco.client.sysnr", RfcTest.ask("system number", prop.getProperty("jco.client.sysnr", gwserv.Substring(java.lang.Math.max(0, gwserv.Length - 2)))));
				result = RfcTest.ask("start with properties (y/n)", "y");
			}
			RfcTest.storeProperties(prop, "jrfcserv.props", "client properties");
			
			return prop;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  serverStateChangeOccurred(RemoteFunctions.Server server, int old_state, int new_state)
		{
			RemoteFunctions.Server c = server;
			
			if (c.getThread() != null)
			{
				RfcTest.@out.println(c.getThread().getName() + "[handle: " + c.getConnectionHandle() + "] changed state from " + RfcTest.stateToString(old_state) + " to " + RfcTest.stateToString(new_state));
				if (startedServ && (old_state & 4) != 0 && (new_state & 4) == 0)
				{
					c.stop();
				}
			}
			else
			{
				RfcTest.@out.println(java.lang.Thread.currentThread().getName() + " Server thread is null");
			}
		}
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
		
		static JTRfcServ()
		{
			props = new java.util.Properties();
			startedServ = false;
		}
		public class JTRfcServer:RemoteFunctions.Server
		{
			internal IRepository rep;
			internal RfcTest.TidManager tidManager;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal JTRfcServer(java.util.Properties a, IRepository b):base(a, b)
			{
				rep = b;
				tidManager = new RfcTest.TidManager("trfcserv.tid");
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal JTRfcServer(string[] a, IRepository b):base(a, b)
			{
				rep = b;
				tidManager = new RfcTest.TidManager("trfcserv.tid");
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override bool onCheckTID(string tid)
			{
				tidManager.update_TID(tid, "CHECKED");
				java.lang.System.@out.println("onCheckTID(" + tid + ") returns true");
				return true;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override void  onConfirmTID(string tid)
			{
				tidManager.update_TID(tid, "CONFIRMED");
				java.lang.System.@out.println("onConfirmTID(" + tid + ") ");
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override void  onCommit(string tid)
			{
				tidManager.update_TID(tid, "COMMITED");
				java.lang.System.@out.println("onCommit(" + tid + ") ");
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override void  onRollback(string tid)
			{
				tidManager.update_TID(tid, "ROLLBACKED");
				java.lang.System.@out.println("onRollbac(" + tid + ") ");
			}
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
				catch (System.Exception e_1)
				{
					java.lang.Exception ex;
					if ((ex = (e_1 is java.lang.Exception)?(java.lang.Exception) e_1:null) != null)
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
					if (function.getName().Equals("STFC_CONNECTION"))
					{
						response.setValue(request.getString("REQUTEXT"), "ECHOTEXT");
						response.setValue("SAP R/3 Rel " + attr.getRelease() + "    Sysid: " + attr.getSystemID() + "    Date: " + new java.util.Date().ToString() + "    Logon Data: " + attr.getClient() + "/" + attr.getUser().Trim() + "/" + attr.getLanguage(), "RESPTEXT");
					}
					else if (function.getName().Equals("STFC_WRITE_TO_TCPIC"))
					{
						java.lang.System.@out.println("handle 'STFC_WRITE_TO_TCPIC'");
					}
					else
					{
						RfcTest.@out.println("Function '" + function.getName() + "' not supported.");
					}
				}
				catch (System.Exception e_2)
				{
					java.lang.Exception ex;
					if ((ex = (e_2 is java.lang.Exception)?(java.lang.Exception) e_2:null) != null)
					{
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
