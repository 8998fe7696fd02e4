using com.sap.mw.jco;
using com.sap.mw.jco.rfc;
using java.io;
using java.lang;
using java.util;

namespace com.sap.mw.jco.support
{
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
			string[] array = new string[java.lang.Math.max(0, args.Length - 5)];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = args[i + 5];
			}
			new JRfcServ.JRfcServer(array, RemoteFunctions.createRepository("REP", client)).start();
		}

		private static Properties getClientProperties(Properties serverProps)
		{
			Properties properties = RfcTest.loadProperties("jrfcserv.props");
			RfcTest.@out.println("Please enter properties for repository connections: ");
			string text = "n";
			string gwserv = serverProps.getProperty("jco.server.gwserv", "sapgw00");
			while (!text.StartsWith("y") && !text.StartsWith("Y"))
			{
				properties.setProperty("jco.client.client", RfcTest.ask("client", properties.getProperty("jco.client.client", "000")));
				properties.setProperty("jco.client.user", RfcTest.ask("user", properties.getProperty("jco.client.user", "")));
				properties.setProperty("jco.client.passwd", RfcTest.ask("password", "XXXXXX"));
				properties.setProperty("jco.client.ashost", RfcTest.ask("application host", properties.getProperty("jco.client.ashost", serverProps.getProperty("jco.server.gwhost", ""))));
				properties.setProperty("jco.client.sysnr", RfcTest.ask("system number", properties.getProperty("jco.client.sysnr", gwserv.Substring(java.lang.Math.max(0, gwserv.Length - 2)))));
				text = RfcTest.ask("start with properties (y/n)", "y");
			}
			RfcTest.storeProperties(properties, "jrfcserv.props", "client properties");
			return properties;
		}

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

		public static void main(string[] args)
		{
			if (args.Length == 0)
			{
				JRfcServ.usage();
				return;
			}
			try
			{
				for (int i = 0; i < args.Length; i++)
				{
					bool flag = args[i].StartsWith("-t");
					if (flag)
					{
						JRfcServ.props.setProperty("jco.server.trace", "true");
						int traceLevel = Integer.parseInt(args[i].Substring(2));
						RemoteFunctions.setTracePath(".");
						RemoteFunctions.setTraceLevel(traceLevel);
					}
					else
					{
						flag = args[i].StartsWith("-a");
						if (flag)
						{
							JRfcServ.props.setProperty("jco.server.progid", args[i].Substring(2));
						}
						else
						{
							flag = args[i].StartsWith("-g");
							if (flag)
							{
								JRfcServ.props.setProperty("jco.server.gwhost", args[i].Substring(2));
							}
							else
							{
								flag = args[i].StartsWith("-x");
								if (flag)
								{
									JRfcServ.props.setProperty("jco.server.gwserv", args[i].Substring(2));
								}
								else
								{
									flag = args[i].StartsWith("-F");
									if (flag)
									{
										JRfcServ.props.setProperty("jco.server.profile_name", args[i].Substring(2));
									}
									else
									{
										flag = args[i].StartsWith("-L");
										if (flag)
										{
											JRfcServ.props.setProperty("jco.server.snc_lib", args[i].Substring(2));
										}
										else
										{
											flag = args[i].StartsWith("-S");
											if (flag)
											{
												JRfcServ.props.setProperty("jco.server.snc_myname", args[i].Substring(2));
											}
											else
											{
												flag = args[i].StartsWith("-Q");
												if (flag)
												{
													JRfcServ.props.setProperty("jco.server.snc_qop", args[i].Substring(2));
												}
												else
												{
													flag = args[i].StartsWith("-u");
													if (flag)
													{
														JRfcServ.props.setProperty("jco.server.unicode", "true");
													}
													else
													{
														flag = args[i].StartsWith("-C");
														if (flag)
														{
															JRfcServ.props.setProperty("jco.client.client", args[i].Substring(2));
															JRfcServ.startedServ = true;
														}
														else
														{
															flag = args[i].StartsWith("-U");
															if (flag)
															{
																JRfcServ.props.setProperty("jco.client.user", args[i].Substring(2));
															}
															else
															{
																flag = args[i].StartsWith("-P");
																if (flag)
																{
																	JRfcServ.props.setProperty("jco.client.passwd", args[i].Substring(2));
																}
																else
																{
																	flag = args[i].StartsWith("-H");
																	if (flag)
																	{
																		JRfcServ.props.setProperty("jco.client.ashost", args[i].Substring(2));
																	}
																	else
																	{
																		flag = args[i].StartsWith("-N");
																		if (flag)
																		{
																			JRfcServ.props.setProperty("jco.client.sysnr", args[i].Substring(2));
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				bool flag2 = JRfcServ.startedServ;
				if (flag2)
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
				java.lang.Exception ex = ikvm.runtime.Util.mapException(e) as java.lang.Exception;
				if (ex == null)
				{
					throw;
				}
				RfcTest.displayException(ex);
				JRfcServ.usage();
			}
		}

		public virtual void serverStateChangeOccurred(RemoteFunctions.Server server, int old_state, int new_state)
		{
			if (server.getThread() != null)
			{
				PrintStream @out = RfcTest.@out;
				@out.println(new StringBuffer().append(server.getThread().getName()).append("[handle: ").append(server.getConnectionHandle()).append("] changed state from ").append(RfcTest.stateToString(old_state)).append(" to ").append(RfcTest.stateToString(new_state)).toString());
				bool flag = JRfcServ.startedServ && (old_state & 4) != 0 && (new_state & 4) == 0;
				if (flag)
				{
					server.stop();
				}
			}
			else
			{
				PrintStream @out2 = RfcTest.@out;
				@out2.println(new StringBuffer().append(Thread.currentThread().getName()).append(" Server thread is null").toString());
			}
		}

		public virtual void serverExceptionOccurred(RemoteFunctions.Server server, java.lang.Exception ex)
		{
			PrintStream @out = RfcTest.@out;
			@out.println(new StringBuffer().append("Exception in server ").append(server.getProgID()).append(" [handle: ").append(server.getConnectionHandle()).append("]").toString());
			RfcTest.displayException(ex);
		}

		public virtual void serverErrorOccurred(RemoteFunctions.Server server, Error ex)
		{
			PrintStream @out = RfcTest.@out;
			@out.println(new StringBuffer().append("Error in server ").append(server.getProgID()).append(" [handle: ").append(server.getConnectionHandle()).append("]").toString());
			RfcTest.displayException(ex);
		}

		static JRfcServ()
		{
			JRfcServ.props = new Properties();
			JRfcServ.startedServ = false;
		}

		private static Properties props;

		private static bool startedServ;

		private static IRepository repository;

		public class JRfcServer : RemoteFunctions.Server
		{
			internal IRepository rep;

			internal JRfcServer(Properties properties, IRepository irepository) : base(properties, irepository)
			{
				this.rep = irepository;
			}

			internal JRfcServer(string[] args, IRepository irepository) : base(args, irepository)
			{
				this.rep = irepository;
			}

			private string checkTable(RemoteFunctions.Table table, string length, int expectedLines, string check)
			{
				int numRows = table.getNumRows();
				string text2 = new StringBuffer().append("Export table (length ").append(length).append("):").toString();
				bool flag = numRows != expectedLines;
				string result;
				if (flag)
				{
					result = new StringBuffer().append(text2).append("  ERROR:  #Lines = ").append(numRows).append("  Expected: ").append(expectedLines).toString();
				}
				else
				{
					flag = !check.ToUpper().Equals("Y");
					if (flag)
					{
						result = new StringBuffer().append(text2).append("  #Lines = ").append(numRows).append(": OK,  Contents: NO CHECK").toString();
					}
					else
					{
						flag = !table.isEmpty();
						if (flag)
						{
							for (int i = 0; i < numRows; i++)
							{
								table.setRow(i);
								for (int j = 0; j < table.getNumColumns(); j++)
								{
									string text3 = table.getString(j);
									int num = 0;
									bool flag2 = j == 0;
									if (flag2)
									{
										num = 40;
									}
									while (num < text3.Length)
									{
										int num5 = num % 10;
										flag2 = !text3.Substring(num, 1).Equals(java.lang.String.valueOf(num5));
										if (flag2)
										{
											return new StringBuffer().append(text2).append(" ERROR at line ").append(i + 1).append(" position ").append(num).append(":  ").append(text3.Substring(num, 1)).append("/").append(num5).toString();
										}
										num++;
									}
									flag2 = text3.Length < table.getField(j).getLength();
									if (flag2)
									{
										int num7;
										int num6;
										if (j == 0 && text3.Length < 40)
										{
											num6 = 40;
											num7 = 0;
										}
										else
										{
											num6 = text3.Length;
											num7 = text3.Length % 10;
										}
										return new StringBuffer().append(text2).append(" ERROR at line ").append(i + 1).append(" position ").append(num6).append(":   /").append(num7).toString();
									}
								}
							}
						}
						result = new StringBuffer().append(text2).append("  #Lines = ").append(numRows).append(": OK,  Contents: OK").toString();
					}
				}
				return result;
			}

			private void fillTable(RemoteFunctions.Table table, int lines)
			{
				bool flag = lines < 1;
				if (!flag)
				{
					table.deleteAllRows();
					table.appendRows(lines);
					for (int i = 0; i < lines; i++)
					{
						table.setRow(i);
						string text = new StringBuffer().append("Line Length: ").append(table.getTabLength()).append(" Line No.: ").append(i + 1).toString();
						for (int j = text.Length; j < 40; j++)
						{
							text = new StringBuffer().append(text).append(" ").toString();
						}
						for (int k = 0; k < table.getNumColumns(); k++)
						{
							int num = 0;
							bool flag2 = k == 0;
							if (flag2)
							{
								num = 40;
							}
							else
							{
								num = 0;
								text = "";
							}
							for (int l = num; l < table.getField(k).getLength(); l++)
							{
								StringBuffer stringBuffer = new StringBuffer().append(text);
								int num4 = l % 10;
								text = stringBuffer.append(java.lang.String.valueOf(num4)).toString();
							}
							table.setValue(text, k);
						}
					}
				}
			}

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

			protected internal override void handleRequest(RemoteFunctions.Function function)
			{
				try
				{
					RemoteFunctions.ParameterList importParameterList = function.getImportParameterList();
					RemoteFunctions.ParameterList exportParameterList = function.getExportParameterList();
					RemoteFunctions.ParameterList tableParameterList = function.getTableParameterList();
					RemoteFunctions.Attributes attributes = this.getAttributes();
					PrintStream @out = RfcTest.@out;
					@out.println(new StringBuffer().append("Start function '").append(function.getName()).append("'").toString());
					PrintStream out2 = RfcTest.@out;
					out2.println(new StringBuffer().append("Attributes:\n").append(attributes.toString()).toString());
					bool flag = function.getName().Equals("STFC_CONNECTION");
					if (flag)
					{
						exportParameterList.setValue(importParameterList.getString("REQUTEXT"), "ECHOTEXT");
						StringBuffer stringBuffer = new StringBuffer().append("SAP R/3 Rel ").append(attributes.getRelease()).append("    Sysid: ").append(attributes.getSystemID()).append("    Date: ");
						exportParameterList.setValue(stringBuffer.append(new Date().toString()).append("    Logon Data: ").append(attributes.getClient()).append("/").append(attributes.getUser().Trim()).append("/").append(attributes.getLanguage()).toString(), "RESPTEXT");
						return;
					}
					bool flag2 = function.getName().Equals("STFC_PERFORMANCE");
					if (flag2)
					{
						string text = "O";
						string value = this.checkTable(tableParameterList.getTable("ITAB0332"), "0332", importParameterList.getInt("LGIT0332"), importParameterList.getString("CHECKTAB"));
						bool flag3 = !value.EndsWith("K");
						if (flag3)
						{
							text = "E";
						}
						exportParameterList.setValue(value, "TEXT0332");
						value = this.checkTable(tableParameterList.getTable("ITAB1000"), "1000", importParameterList.getInt("LGIT1000"), importParameterList.getString("CHECKTAB"));
						flag3 = !value.EndsWith("K");
						if (flag3)
						{
							text = "E";
						}
						exportParameterList.setValue(value, "TEXT1000");
						exportParameterList.setValue(text, "EXITCODE");
						flag3 = text.Equals("O");
						if (flag3)
						{
							this.fillTable(tableParameterList.getTable("ETAB0332"), importParameterList.getInt("LGET0332"));
							this.fillTable(tableParameterList.getTable("ETAB1000"), importParameterList.getInt("LGET1000"));
						}
						return;
					}
					bool flag4 = function.getName().Equals("STFC_STRUCTURE");
					if (flag4)
					{
						RemoteFunctions.Structure structure = importParameterList.getStructure("IMPORTSTRUCT");
						RemoteFunctions.Structure structure2 = exportParameterList.getStructure("ECHOSTRUCT");
						structure2.setValue(structure.getDouble("RFCFLOAT") + 1.0, "RFCFLOAT");
						structure2.setValue('X', "RFCCHAR1");
						structure2.setValue(structure.getInt("RFCINT2") + 1, "RFCINT2");
						structure2.setValue(structure.getInt("RFCINT1") + 1, "RFCINT1");
						structure2.setValue(attributes.getSystemID(), "RFCCHAR4");
						structure2.setValue(structure.getInt("RFCINT4") + 1, "RFCINT4");
						structure2.setValue(new byte[]
						{
							241,
							242,
							243
						}, "RFCHEX3");
						structure2.setValue("YZ", "RFCCHAR2");
						structure2.setValue((object)new Date(), "RFCTIME");
						structure2.setValue((object)new Date(), "RFCDATE");
						structure2.setValue(structure.getString("RFCDATA1"), "RFCDATA1");
						structure2.setValue(structure.getString("RFCDATA2"), "RFCDATA2");
						RemoteFunctions.Table table = tableParameterList.getTable("RFCTABLE");
						table.copyFrom(structure2);
						exportParameterList.setValue(structure, "ECHOSTRUCT");
						StringBuffer stringBuffer2 = new StringBuffer().append("SAP R/3 Rel ").append(attributes.getRelease()).append("    Sysid: ").append(attributes.getSystemID()).append("    Date: ");
						exportParameterList.setValue(stringBuffer2.append(new Date().toString()).append("    Logon Data: ").append(attributes.getClient()).append("/").append(attributes.getUser().Trim()).append("/").append(attributes.getLanguage()).toString(), "RESPTEXT");
						return;
					}
					bool flag5 = function.getName().Equals("STFC_CONNECTION_BACK");
					if (flag5)
					{
						int @int = importParameterList.getInt("NRBACK");
						RemoteFunctions.Function function2 = this.getFunction("STFC_CONNECTION");
						try
						{
							for (int i = 0; i < @int; i++)
							{
								function2.getImportParameterList().setValue(importParameterList.getString("REQUTEXT"), "REQUTEXT");
								((MiddlewareRFC.Server)this.getMiddlewareImplementation()).execute(this, function2);
								exportParameterList.setValue(function2.getExportParameterList().getValue("RESPTEXT"), "RESPTEXT");
								exportParameterList.setValue(function2.getExportParameterList().getValue("ECHOTEXT"), "ECHOTEXT");
								exportParameterList.setValue(i, "NOBACK");
							}
							StringBuffer stringBuffer3 = new StringBuffer().append("SAP R/3 Rel ").append(attributes.getRelease()).append(" Sysid ").append(attributes.getSystemID()).append(" Logon data ").append(attributes.getClient()).append(" ").append(attributes.getUser()).append(" ");
							exportParameterList.setValue(stringBuffer3.append(new Date().toString()).toString(), "RESPTEXT");
						}
						catch (System.Exception e)
						{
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
					bool flag7 = function.getName().Equals("STFC_STRING");
					if (flag7)
					{
						bool flag8 = importParameterList.getString("QUESTION").Equals("How are you", System.StringComparison.OrdinalIgnoreCase);
						if (flag8)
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
						PrintStream out3 = RfcTest.@out;
						out3.println(new StringBuffer().append("Function '").append(function.getName()).append("' not supported.").toString());
					}
				}
				catch (System.Exception e2)
				{
					java.lang.Exception ex2 = ikvm.runtime.Util.mapException(e2) as java.lang.Exception;
					if (ex2 == null)
					{
						throw;
					}
					PrintStream out4 = RfcTest.@out;
					out4.println(new StringBuffer().append("Exception in server ").append(this.getProgID()).append(" [handle: ").append(this.getConnectionHandle()).append("]").toString());
					RfcTest.displayException(ex2);
					throw;
				}
			}
		}
	}
}
