/*
 * Runs a command-line RFC test server that answers a fixed set of STFC_ function calls, using a
 * separate client connection as the function-metadata repository. main turns options into one
 * shared static Properties set and then picks one of two startServer overloads. Both overloads
 * register this class as the state, exception and error listener, connect and ping a client, and
 * start a JRfcServer built on a repository from that client. The static startedServ flag, set by
 * -C, does two things: it picks the argument-array start path, and it makes the state listener
 * stop a server once it stops being busy. JRfcServer.getFunction looks up templates, and
 * handleRequest dispatches each call by function name.
 */
using com.sap.mw.jco;
using com.sap.mw.jco.rfc;
using java.io;
using java.lang;
using java.util;

namespace com.sap.mw.jco.support
{
	/// <summary>
	/// Acts as its own listener for server state changes, exceptions and errors, so every started
	/// server reports through the three callbacks below.
	/// </summary>
	public class JRfcServ : RfcTest, RemoteFunctions.ServerStateChangedListener, RemoteFunctions.ServerExceptionListener, RemoteFunctions.ServerErrorListener
	{
		private static void usage()
		{
			RfcTest.@out.println("\nSyntax for start and run in registered mode or via fastrfc:");
			RfcTest.@out.println("        JRfcServ [options]");
			RfcTest.@out.println();
			RfcTest.@out.println("options = -a<program ID>                   e.g.  <own host name>.srfcserv");
			RfcTest.@out.println("        = -g<SAP gateway host name>        e.g.  gwhost.example");
			RfcTest.@out.println("        = -x<SAP gateway service>          e.g.  sapgw53");
			RfcTest.@out.println("        = -F<profile name>                 e.g.  C:\\\\profile\\\\XYZ_D00_HOST01");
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
		/// Used for the -C path. clientProps is the same static set main filled, and the server is
		/// built from raw arguments rather than server properties.
		/// </summary>
		private static void startServer(string[] args, Properties clientProps)
		{
			RfcTest.@out.println("Start server");
			JRfcServ jRfcServ = new JRfcServ();
			RemoteFunctions.addServerStateChangedListener(jRfcServ);
			RemoteFunctions.addServerExceptionListener(jRfcServ);
			RemoteFunctions.addServerErrorListener(jRfcServ);
			RemoteFunctions.Client client = RemoteFunctions.createClient(clientProps);
			client.connect();
			client.ping();
			// Skips the first five arguments and passes the rest to the server constructor. With 7
			// arguments this copies args[5] and args[6]; with 5 or fewer the array is empty rather
			// than negative in size.
			string[] array = new string[java.lang.Math.max(0, args.Length - 5)];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = args[i + 5];
			}
			// Listeners are registered before start so the first state change is reported; connect
			// and ping come first so a logon failure reaches main's catch before any server
			// exists.
			new JRfcServ.JRfcServer(array, RemoteFunctions.createRepository("REP", client)).start();
		}

		/// <summary>
		/// Prompts for the repository logon, offering values saved in jrfcserv.props as defaults.
		/// The answers are written back to that file only after the user confirms.
		/// </summary>
		private static Properties getClientProperties(Properties serverProps)
		{
			Properties properties = RfcTest.loadProperties("jrfcserv.props");
			RfcTest.@out.println("Please enter properties for repository connections: ");
			string text = "n";
			string gwserv = serverProps.getProperty("jco.server.gwserv", "sapgw00");
			// Repeats the whole set of prompts until the answer starts with y or Y, so a mistyped
			// value can be corrected by answering anything else.
			while (!text.StartsWith("y") && !text.StartsWith("Y"))
			{
				properties.setProperty("jco.client.client", RfcTest.ask("client", properties.getProperty("jco.client.client", "000")));
				properties.setProperty("jco.client.user", RfcTest.ask("user", properties.getProperty("jco.client.user", "")));
				properties.setProperty("jco.client.passwd", RfcTest.ask("password", "XXXXXX"));
				properties.setProperty("jco.client.ashost", RfcTest.ask("application host", properties.getProperty("jco.client.ashost", serverProps.getProperty("jco.server.gwhost", ""))));
				// Defaults the system number to the last two characters of the gateway service:
				// "sapgw53" gives "53", and the fallback "sapgw00" gives "00". Math.max keeps
				// Substring in range for names shorter than two characters.
				properties.setProperty("jco.client.sysnr", RfcTest.ask("system number", properties.getProperty("jco.client.sysnr", gwserv.Substring(java.lang.Math.max(0, gwserv.Length - 2)))));
				text = RfcTest.ask("start with properties (y/n)", "y");
			}
			RfcTest.storeProperties(properties, "jrfcserv.props", "client properties");
			return properties;
		}

		/// <summary>
		/// Used when -C was not given. The server is configured from the parsed server properties,
		/// and the logon comes from the interactive prompts.
		/// </summary>
		private static void startServer(Properties serverProps, Properties clientProps)
		{
			RfcTest.@out.println("Start server");
			RfcTest.displayProperties(serverProps);
			RfcTest.displayProperties(clientProps);
			JRfcServ jRfcServ = new JRfcServ();
			RemoteFunctions.addServerStateChangedListener(jRfcServ);
			RemoteFunctions.addServerExceptionListener(jRfcServ);
			RemoteFunctions.addServerErrorListener(jRfcServ);
			RemoteFunctions.Client client = RemoteFunctions.createClient(clientProps);
			client.connect();
			client.ping();
			new JRfcServ.JRfcServer(serverProps, RemoteFunctions.createRepository("REP", client)).start();
		}

		public JRfcServ()
		{
		}

		/// <summary>
		/// With no arguments, only the usage text is printed. Any Java exception raised while
		/// parsing or starting is shown, followed by the usage text.
		/// </summary>
		public static void main(string[] args)
		{
			if (args.Length == 0)
			{
				JRfcServ.usage();
				return;
			}
			try
			{
				// Each argument is matched by its two-character prefix, and the value is
				// everything after it. Order does not matter, a repeated option overwrites the
				// earlier value, and unmatched arguments are ignored.
				for (int i = 0; i < args.Length; i++)
				{
					if (args[i].StartsWith("-t"))
					{
						JRfcServ.props.setProperty("jco.server.trace", "true");
						// A non-numeric or empty level, such as "-t" alone, throws from parseInt
						// and ends in the catch below, before any server starts.
						int traceLevel = Integer.parseInt(args[i].Substring(2));
						RemoteFunctions.setTracePath(".");
						RemoteFunctions.setTraceLevel(traceLevel);
					}
					else if (args[i].StartsWith("-a"))
					{
						JRfcServ.props.setProperty("jco.server.progid", args[i].Substring(2));
					}
					else if (args[i].StartsWith("-g"))
					{
						JRfcServ.props.setProperty("jco.server.gwhost", args[i].Substring(2));
					}
					else if (args[i].StartsWith("-x"))
					{
						JRfcServ.props.setProperty("jco.server.gwserv", args[i].Substring(2));
					}
					else if (args[i].StartsWith("-F"))
					{
						JRfcServ.props.setProperty("jco.server.profile_name", args[i].Substring(2));
					}
					else if (args[i].StartsWith("-L"))
					{
						JRfcServ.props.setProperty("jco.server.snc_lib", args[i].Substring(2));
					}
					else if (args[i].StartsWith("-S"))
					{
						JRfcServ.props.setProperty("jco.server.snc_myname", args[i].Substring(2));
					}
					else if (args[i].StartsWith("-Q"))
					{
						JRfcServ.props.setProperty("jco.server.snc_qop", args[i].Substring(2));
					}
					else if (args[i].StartsWith("-u"))
					{
						JRfcServ.props.setProperty("jco.server.unicode", "true");
					}
					else if (args[i].StartsWith("-C"))
					{
						// -C is the only option that switches the start mode. The other client
						// options only preset properties.
						JRfcServ.props.setProperty("jco.client.client", args[i].Substring(2));
						JRfcServ.startedServ = true;
					}
					else if (args[i].StartsWith("-U"))
					{
						JRfcServ.props.setProperty("jco.client.user", args[i].Substring(2));
					}
					else if (args[i].StartsWith("-P"))
					{
						JRfcServ.props.setProperty("jco.client.passwd", args[i].Substring(2));
					}
					else if (args[i].StartsWith("-H"))
					{
						JRfcServ.props.setProperty("jco.client.ashost", args[i].Substring(2));
					}
					else if (args[i].StartsWith("-N"))
					{
						JRfcServ.props.setProperty("jco.client.sysnr", args[i].Substring(2));
					}
				}
				// In -C mode the static props serve as client properties. Otherwise they are
				// server properties, and the client logon is prompted for.
				if (JRfcServ.startedServ)
				{
					JRfcServ.startServer(args, JRfcServ.props);
				}
				else
				{
					JRfcServ.startServer(JRfcServ.props, JRfcServ.getClientProperties(JRfcServ.props));
				}
			}
			catch (System.Exception e)
			{
				// Converts the .NET exception into its Java form. Anything that does not map to
				// java.lang.Exception, such as a Java Error, is rethrown unchanged.
				java.lang.Exception ex = ikvm.runtime.Util.mapException(e) as java.lang.Exception;
				if (ex == null)
				{
					throw;
				}
				RfcTest.displayException(ex);
				JRfcServ.usage();
			}
		}

		/// <summary>
		/// Logs every transition using the server thread's name. In -C mode, a change from a state
		/// with the BUSY bit set to one without it stops the server, so it handles one request and
		/// then shuts down.
		/// </summary>
		public virtual void serverStateChangeOccurred(RemoteFunctions.Server server, int old_state, int new_state)
		{
			if (server.getThread() != null)
			{
				RfcTest.@out.println(new StringBuffer().append(server.getThread().getName()).append("[handle: ").append(server.getConnectionHandle()).append("] changed state from ").append(RfcTest.stateToString(old_state)).append(" to ").append(RfcTest.stateToString(new_state)).toString());
				if (JRfcServ.startedServ && (old_state & RemoteFunctions.STATE_BUSY) != 0 && (new_state & RemoteFunctions.STATE_BUSY) == 0)
				{
					server.stop();
				}
			}
			else
			{
				RfcTest.@out.println(new StringBuffer().append(Thread.currentThread().getName()).append(" Server thread is null").toString());
			}
		}

		public virtual void serverExceptionOccurred(RemoteFunctions.Server server, java.lang.Exception ex)
		{
			RfcTest.@out.println(new StringBuffer().append("Exception in server ").append(server.getProgID()).append(" [handle: ").append(server.getConnectionHandle()).append("]").toString());
			RfcTest.displayException(ex);
		}

		public virtual void serverErrorOccurred(RemoteFunctions.Server server, Error ex)
		{
			RfcTest.@out.println(new StringBuffer().append("Error in server ").append(server.getProgID()).append(" [handle: ").append(server.getConnectionHandle()).append("]").toString());
			RfcTest.displayException(ex);
		}

		/// <summary>
		/// props and startedServ are shared by main, the startServer overloads and the state
		/// listener across all instances.
		/// </summary>
		static JRfcServ()
		{
			JRfcServ.props = new Properties();
			JRfcServ.startedServ = false;
		}

		private static Properties props;

		private static bool startedServ;

		private static IRepository repository;

		/// <summary>
		/// Server whose function metadata comes from the client-backed repository kept in rep.
		/// </summary>
		public class JRfcServer : RemoteFunctions.Server
		{
			internal IRepository rep;

			internal JRfcServer(Properties properties, IRepository repository) : base(properties, repository)
			{
				this.rep = repository;
			}

			internal JRfcServer(string[] args, IRepository repository) : base(args, repository)
			{
				this.rep = repository;
			}

			/// <summary>
			/// Returns a status text that ends in "K" on success ("Contents: OK", or "NO CHECK"
			/// when check is not y/Y). Errors end in a number, and handleRequest relies on that
			/// last character. The row count is checked first, so a mismatch is reported without
			/// reading any contents.
			/// </summary>
			private string checkTable(RemoteFunctions.Table table, string length, int expectedLines, string check)
			{
				int numRows = table.getNumRows();
				string header = "Export table (length " + length + "):";
				string result;
				if (numRows != expectedLines)
				{
					result = header + "  ERROR:  #Lines = " + numRows + "  Expected: " + expectedLines;
				}
				else if (!check.ToUpper().Equals("Y"))
				{
					result = header + "  #Lines = " + numRows + ": OK,  Contents: NO CHECK";
				}
				else
				{
					// Validates the pattern that fillTable writes: each character at position p
					// must equal p % 10. In the first column, positions 0 to 39 are skipped as a
					// free-text header.
					if (!table.isEmpty())
					{
						for (int i = 0; i < numRows; i++)
						{
							table.setRow(i);
							for (int j = 0; j < table.getNumColumns(); j++)
							{
								string tabElement = table.getString(j);
								int position = 0;
								if (j == 0)
								{
									position = 40;
								}
								while (position < tabElement.Length)
								{
									int digit = position % 10;
									if (!tabElement.Substring(position, 1).Equals(java.lang.String.valueOf(digit)))
									{
										return header + " ERROR at line " + (i + 1) + " position " + position + ":  " + tabElement.Substring(position, 1) + "/" + digit;
									}
									position++;
								}
								// A value shorter than its field is an error, even if every
								// character present matched. For example, a 12-character field
								// holding "0123456789" is reported at position 10, where "0" was
								// expected.
								if (tabElement.Length < table.getField(j).getLength())
								{
									int element_length;
									int tpos;
									// A first column shorter than its 40-character header has no
									// digits at all, so the first digit expected is "0" at
									// position 40.
									if (j == 0 && tabElement.Length < 40)
									{
										tpos = 40;
										element_length = 0;
									}
									else
									{
										tpos = tabElement.Length;
										element_length = tabElement.Length % 10;
									}
									return header + " ERROR at line " + (i + 1) + " position " + tpos + ":   /" + element_length;
								}
							}
						}
					}
					result = header + "  #Lines = " + numRows + ": OK,  Contents: OK";
				}
				return result;
			}

			/// <summary>
			/// Replaces the table contents with exactly `lines` rows. A count below 1 leaves the
			/// table untouched rather than clearing it.
			/// </summary>
			private void fillTable(RemoteFunctions.Table table, int lines)
			{
				if (lines >= 1)
				{
					table.deleteAllRows();
					table.appendRows(lines);
					for (int i = 0; i < lines; i++)
					{
						table.setRow(i);
						// The first column starts with a readable label padded with spaces to 40
						// characters. The digit pattern starts after that, at position 40.
						string fillString = "Line Length: " + table.getTabLength() + " Line No.: " + (i + 1);
						for (int j = fillString.Length; j < 40; j++)
						{
							fillString = fillString + " ";
						}
						// Every column after the first starts from an empty string. Every column
						// is filled to its full field length with digits equal to position % 10,
						// for example "0123456789012" for a 13-character field.
						for (int k = 0; k < table.getNumColumns(); k++)
						{
							int start_pos = 0;
							if (k == 0)
							{
								start_pos = 40;
							}
							else
							{
								start_pos = 0;
								fillString = "";
							}
							for (int l = start_pos; l < table.getField(k).getLength(); l++)
							{
								fillString = fillString + java.lang.String.valueOf(l % 10);
							}
							table.setValue(fillString, k);
						}
					}
				}
			}

			/// <summary>
			/// Returns null when the repository has no template for the name. A lookup exception is
			/// logged and also yields null.
			/// </summary>
			protected internal override RemoteFunctions.Function getFunction(string function_name)
			{
				try
				{
					IFunctionTemplate functionTemplate = this.rep.getFunctionTemplate(function_name);
					return (functionTemplate != null) ? new RemoteFunctions.Function(functionTemplate) : null;
				}
				catch (System.Exception e)
				{
					java.lang.Exception ex = ikvm.runtime.Util.mapException(e) as java.lang.Exception;
					if (ex == null)
					{
						throw;
					}
					RfcTest.displayException(ex);
					return null;
				}
			}

			/// <summary>
			/// Dispatches on the exact function name. Names not listed here are only logged, and
			/// their export parameters stay unset.
			/// </summary>
			protected internal override void handleRequest(RemoteFunctions.Function function)
			{
				try
				{
					RemoteFunctions.ParameterList importParameterList = function.getImportParameterList();
					RemoteFunctions.ParameterList exportParameterList = function.getExportParameterList();
					RemoteFunctions.ParameterList tableParameterList = function.getTableParameterList();
					RemoteFunctions.Attributes attributes = this.getAttributes();
					RfcTest.@out.println(new StringBuffer().append("Start function '").append(function.getName()).append("'").toString());
					RfcTest.@out.println(new StringBuffer().append("Attributes:\n").append(attributes.toString()).toString());
					if (function.getName().Equals("STFC_CONNECTION"))
					{
						// Echoes the caller's request text and reports the release, system ID,
						// time and logon data of the calling system.
						exportParameterList.setValue(importParameterList.getString("REQUTEXT"), "ECHOTEXT");
						exportParameterList.setValue(new StringBuffer().append("SAP R/3 Rel ").append(attributes.getRelease()).append("    Sysid: ").append(attributes.getSystemID()).append("    Date: ").append(new Date().toString()).append("    Logon Data: ").append(attributes.getClient()).append("/").append(attributes.getUser().Trim()).append("/").append(attributes.getLanguage()).toString(), "RESPTEXT");
						return;
					}
					if (function.getName().Equals("STFC_PERFORMANCE"))
					{
						// EXITCODE stays "O" only if both input tables pass checkTable, judged by
						// the trailing "K" of its text. The two export tables are filled only in
						// that case.
						string exitCode = "O";
						string text = this.checkTable(tableParameterList.getTable("ITAB0332"), "0332", importParameterList.getInt("LGIT0332"), importParameterList.getString("CHECKTAB"));
						if (!text.EndsWith("K"))
						{
							exitCode = "E";
						}
						exportParameterList.setValue(text, "TEXT0332");
						text = this.checkTable(tableParameterList.getTable("ITAB1000"), "1000", importParameterList.getInt("LGIT1000"), importParameterList.getString("CHECKTAB"));
						if (!text.EndsWith("K"))
						{
							exitCode = "E";
						}
						exportParameterList.setValue(text, "TEXT1000");
						exportParameterList.setValue(exitCode, "EXITCODE");
						if (exitCode.Equals("O"))
						{
							this.fillTable(tableParameterList.getTable("ETAB0332"), importParameterList.getInt("LGET0332"));
							this.fillTable(tableParameterList.getTable("ETAB1000"), importParameterList.getInt("LGET1000"));
						}
						return;
					}
					if (function.getName().Equals("STFC_STRUCTURE"))
					{
						RemoteFunctions.Structure importStruct = importParameterList.getStructure("IMPORTSTRUCT");
						RemoteFunctions.Structure echoStruct = exportParameterList.getStructure("ECHOSTRUCT");
						echoStruct.setValue(importStruct.getDouble("RFCFLOAT") + 1.0, "RFCFLOAT");
						echoStruct.setValue('X', "RFCCHAR1");
						echoStruct.setValue(importStruct.getInt("RFCINT2") + 1, "RFCINT2");
						echoStruct.setValue(importStruct.getInt("RFCINT1") + 1, "RFCINT1");
						echoStruct.setValue(attributes.getSystemID(), "RFCCHAR4");
						echoStruct.setValue(importStruct.getInt("RFCINT4") + 1, "RFCINT4");
						echoStruct.setValue(new byte[]
						{
							241,
							242,
							243
						}, "RFCHEX3");
						echoStruct.setValue("YZ", "RFCCHAR2");
						echoStruct.setValue(new Date(), "RFCTIME");
						echoStruct.setValue(new Date(), "RFCDATE");
						echoStruct.setValue(importStruct.getString("RFCDATA1"), "RFCDATA1");
						echoStruct.setValue(importStruct.getString("RFCDATA2"), "RFCDATA2");
						// Copies the populated echo structure into the RFCTABLE table parameter
						// before ECHOSTRUCT is set from the imported structure.
						RemoteFunctions.Table table = tableParameterList.getTable("RFCTABLE");
						table.copyFrom(echoStruct);
						exportParameterList.setValue(importStruct, "ECHOSTRUCT");
						exportParameterList.setValue(new StringBuffer().append("SAP R/3 Rel ").append(attributes.getRelease()).append("    Sysid: ").append(attributes.getSystemID()).append("    Date: ").append(new Date().toString()).append("    Logon Data: ").append(attributes.getClient()).append("/").append(attributes.getUser().Trim()).append("/").append(attributes.getLanguage()).toString(), "RESPTEXT");
						return;
					}
					// Calls STFC_CONNECTION back on the calling system NRBACK times through the
					// middleware execute on this server. A value of zero or less makes no calls.
					if (function.getName().Equals("STFC_CONNECTION_BACK"))
					{
						int nrBack = importParameterList.getInt("NRBACK");
						RemoteFunctions.Function callback = this.getFunction("STFC_CONNECTION");
						try
						{
							// Each round overwrites RESPTEXT, ECHOTEXT and NOBACK, so only the
							// last call's values remain, and NOBACK ends at NRBACK - 1. RESPTEXT
							// is then replaced by the summary line.
							for (int i = 0; i < nrBack; i++)
							{
								callback.getImportParameterList().setValue(importParameterList.getString("REQUTEXT"), "REQUTEXT");
								((MiddlewareRFC.Server)this.getMiddlewareImplementation()).execute(this, callback);
								exportParameterList.setValue(callback.getExportParameterList().getValue("RESPTEXT"), "RESPTEXT");
								exportParameterList.setValue(callback.getExportParameterList().getValue("ECHOTEXT"), "ECHOTEXT");
								exportParameterList.setValue(i, "NOBACK");
							}
							exportParameterList.setValue(new StringBuffer().append("SAP R/3 Rel ").append(attributes.getRelease()).append(" Sysid ").append(attributes.getSystemID()).append(" Logon data ").append(attributes.getClient()).append(" ").append(attributes.getUser()).append(" ").append(new Date().toString()).toString(), "RESPTEXT");
						}
						catch (System.Exception e)
						{
							// A failed callback is logged and its message is returned in RESPTEXT
							// instead of failing the whole request.
							java.lang.Exception ex = ikvm.runtime.Util.mapException(e) as java.lang.Exception;
							if (ex == null)
							{
								throw;
							}
							RfcTest.displayException(ex);
							exportParameterList.setValue(ex.getMessage(), "RESPTEXT");
						}
						return;
					}
					if (function.getName().Equals("STFC_STRING"))
					{
						// The question is compared ignoring case, so "how are you" also gets the
						// friendly answer.
						if (importParameterList.getString("QUESTION").Equals("How are you", System.StringComparison.OrdinalIgnoreCase))
						{
							exportParameterList.setValue("Fine thanks.", "MYANSWER");
						}
						else
						{
							exportParameterList.setValue("Sorry, I can not understand you.", "MYANSWER");
						}
					}
					else
					{
						RfcTest.@out.println(new StringBuffer().append("Function '").append(function.getName()).append("' not supported.").toString());
					}
				}
				catch (System.Exception e)
				{
					// Logs the failure with the program ID and handle, then rethrows so the error
					// also reaches the RFC layer and the caller.
					java.lang.Exception ex = ikvm.runtime.Util.mapException(e) as java.lang.Exception;
					if (ex == null)
					{
						throw;
					}
					RfcTest.@out.println(new StringBuffer().append("Exception in server ").append(this.getProgID()).append(" [handle: ").append(this.getConnectionHandle()).append("]").toString());
					RfcTest.displayException(ex);
					throw;
				}
			}
		}
	}
}
