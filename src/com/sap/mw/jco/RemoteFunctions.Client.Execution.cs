using System;
namespace com.sap.mw.jco
{
	
	/// <summary> The RemoteFunctions class provides all classes defining a connection to a backend
	/// system, and the methods to set up and to maintain them.</summary>
	public partial class RemoteFunctions : java.lang.Object
	{
		/// <summary> A client connection that provides methods to call RFCs.</summary>
		public partial class Client : RemoteFunctions.Connection
		{

			/// <summary> Returns the client interface of the middleware, or null if the middleware
			/// could not be instantiated.</summary>
			protected internal static IMiddleware.IClient getClientInterface()
			{
				// The lock on the class object serializes middleware instantiation across all
				// clients.
				if (clientType == null)
					clientType = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RemoteFunctions.Client).TypeHandle);
				lock (clientType)
				{
					try
					{
						// Each call creates a new middleware instance. Any failure is traced at
						// level 0 and yields null rather than an exception.
						IMiddleware middleware = (IMiddleware) RemoteFunctions.middleware_class.newInstance();
						return middleware.getClientInterface();
					}
					catch (System.Exception)
					{
						RemoteFunctions.fireTrace(0, "[JAV-LAYER] JCO.Client(): could not get middleware interface");
						return null;
					}
				}
			}

			/// <summary> Sets a client-specific property.<p>
			/// <p>
			/// This method is a wrapper around setProperty and properly deals
			/// with client-specific properties not starting with "jco.client."</p>
			/// </summary>
			protected internal override void  setProperty(string key, string value)
			{
				// A null key throws here. "User" and "jco.client.user" both end up as
				// "jco.client.user".
				key = key.ToLower().Trim();
				if (key.IndexOf("jco.client.") != 0)
					key = "jco.client." + key;
				base.setProperty(key, value);
			}

			/// <summary> Returns the user of a client connection.</summary>
			public string getUser()
			{
				return properties.getProperty("jco.client.user");
			}

			/// <summary> Returns the client of a client connection.</summary>
			public string getClient()
			{
				return properties.getProperty("jco.client.client");
			}

			/// <summary> Returns the language of a client connection.</summary>
			public string getLanguage()
			{
				return properties.getProperty("jco.client.lang");
			}

			/// <summary> Returns the application server host of a client connection.</summary>
			public string getASHost()
			{
				return properties.getProperty("jco.client.ashost");
			}

			/// <summary> Returns the system number of a client connection.</summary>
			public string getSystemNumber()
			{
				return properties.getProperty("jco.client.sysnr");
			}

			/// <summary> Returns the message server host of a client connection.</summary>
			public string getMSHost()
			{
				return properties.getProperty("jco.client.mshost");
			}

			/// <summary> Returns the system id of a client connection.</summary>
			public string getSystemID()
			{
				return properties.getProperty("jco.client.r3name");
			}

			/// <summary> Returns the logon group of a client connection.</summary>
			public string getGroup()
			{
				return properties.getProperty("jco.client.group");
			}

			/// <summary> Returns the http_url of a client connection if set
			/// via the jco.client.url property.<p>
			/// <p>
			/// If "jco.client.url" is not set or malformed null is returned.</p>
			/// </summary>
			public java.net.URL getURL()
			{
				// A value stored by the URL constructor is already valid. A malformed value set
				// through setProperty yields null here instead of an exception.
				try
				{
					System.String url = properties.getProperty("jco.client.url");
					if (url != null)
						return new java.net.URL(url);
					else
						return null;
				}
				catch (java.net.MalformedURLException)
				{
					return null;
				}
			}

			/// <summary> Returns the gateway host of a client connection.</summary>
			public string getGWHost()
			{
				return properties.getProperty("jco.client.gwhost");
			}

			/// <summary> Returns the gateway service of a client connection.</summary>
			public string getGWServ()
			{
				return properties.getProperty("jco.client.gwserv");
			}

			/// <summary> Returns the transaction program name of a client connection.</summary>
			public string getTPName()
			{
				return properties.getProperty("jco.client.tpname");
			}

			/// <summary> Executes an RFC.</summary>
			/// <param name="name">the function name
			/// </param>
			/// <param name="input">the import parameters
			/// </param>
			/// <param name="input_tables">the import table parameters
			/// </param>
			/// <param name="output">the export parameters to be filled in
			/// </param>
			/// <param name="output_tables">the export table parameters to be filled in
			/// </param>
			/// <param name="tid">the transaction id
			/// </param>
			/// <param name="queue_name">the queue name
			/// </param>
			/// <param name="queue_pos">the queue position
			/// </param>
			protected internal virtual void  execute(System.String name, RemoteFunctions.ParameterList input, RemoteFunctions.ParameterList input_tables, RemoteFunctions.ParameterList output, RemoteFunctions.ParameterList output_tables, System.String tid, System.String queue_name, int queue_pos)
			{
				// A pooled client must have been allocated from its pool before it can execute.
				if (pool != null && (state & STATE_USED) == 0)
					throw new RemoteFunctions.Exception(102, "JCO_ERROR_COMMUNICATION", "Trying to use a JCO.Client from pool " + pool.getName() + " which has not been allocated properly");
				// Connects lazily on the first call after construction or after a disconnect.
				if ((state & STATE_CONNECTED) == 0)
					connect();
				
				// The busy check and set happen under one lock, so only one thread at a time runs
				// a call on this connection. A second thread gets error 132.
				lock (semaphore)
				{
					if ((state & STATE_BUSY) != 0)
						throw new RemoteFunctions.Exception(132, "JCO_ERROR_CONCURRENT_CALL", "Concurrent call. Connection currently used in another thread.");
					state |= 4;
				}

				try
				{
					if ((RemoteFunctions.GetMode() & MONITOR_ON) != 0)
					{
						rfm_name = name;
						start_time = java.lang.System.currentTimeMillis();
						beginCall();
					}

					if (input != null)
					{
						// Default record names apply only when the caller set none. Input tables
						// are named "TABLES" when no output tables are given, because that one
						// list then carries rows in both directions.
						if (input.rec_name == null)
							input.rec_name = "INPUT";
						input.checkIfInitialized();
						for (int i = 0; i < input.num_fields; i++)
						{
							if ((input.flags[i] & (16 | 8)) != 0)
								input.flags[i] = (byte) (input.flags[i] | RemoteFunctions.OMITTED_PARAMETER);
						}
					}
					if (input_tables != null)
					{
						if (input_tables.rec_name == null)
							if (output_tables == null)
								input_tables.rec_name = "TABLES";
							else
								input_tables.rec_name = "INPUT_TABLES";
						for (int i = 0; i < input_tables.num_fields; i++)
						{
							if ((input_tables.flags[i] & 16) != 0)
								input_tables.flags[i] = (byte) (input_tables.flags[i] | RemoteFunctions.OMITTED_PARAMETER);
						}
					}
					if (output != null)
					{
						if (output.rec_name == null)
							output.rec_name = "OUTPUT";
						for (int i = 0; i < output.num_fields; i++)
						{
							if ((output.flags[i] & 16) != 0)
								output.flags[i] = (byte) (output.flags[i] | RemoteFunctions.OMITTED_PARAMETER);
						}
					}
					if (output_tables != null)
					{
						if (output_tables.rec_name == null)
							output_tables.rec_name = "OUTPUT_TABLES";
						for (int i = 0; i < output_tables.num_fields; i++)
						{
							if ((output_tables.flags[i] & 16) != 0)
								output_tables.flags[i] = (byte) (output_tables.flags[i] | RemoteFunctions.OMITTED_PARAMETER);
						}
					}
					
					if (RemoteFunctions.trace_level > 0)
					{
						traceBeforeExecute(name, input, input_tables, output, output_tables);
					}
					
					try
					{
						middleware.execute(this, name, input, input_tables, output, output_tables, tid, queue_name, queue_pos);
					}
					catch (RemoteFunctions.AbapException e)
					{
						// An ABAP exception leaves the connection state untouched; the connection
						// stays connected and reusable.
						if (RemoteFunctions.trace_level > 4)
						{
							RemoteFunctions.fireTrace(5, "[JAV-LAYER] JCO.Client.execute (" + name + ") threw an ABAP exception: " + e.toString());
						}
						throw e;
					}
					catch (RemoteFunctions.Exception e)
					{
						if (RemoteFunctions.trace_level > 0)
						{
							RemoteFunctions.fireTrace(1, "[JAV-LAYER] JCO.Client.execute (" + name + ") threw a NON-ABAP exception: " + e.toString());
						}
						// Keeps the high four bits of state and replaces the low ones with
						// disconnected and busy, e.g. 0x25 & 240 = 0x20 before the OR. The outer
						// finally clears busy, so the next execute reconnects.
						state = (byte) ((state & 240) | STATE_DISCONNECTED | STATE_BUSY);
						middleware.disconnect(this);
						throw e; // rethrow JCO.Exception, do not translate it!!!
					}
					finally
					{
						if (RemoteFunctions.trace_level > 5)
						{
							traceAfterExecute(name, input, input_tables, output, output_tables);
						}
						// Bit 32 is cleared on every field of every list, whether the call
						// succeeded or threw.
						if (input != null)
						{
							for (int i = 0; i < input.num_fields; i++)
							{
								input.flags[i] = (byte) (input.flags[i] & ~32);
							}
						}
						if (input_tables != null)
						{
							for (int i = 0; i < input_tables.num_fields; i++)
							{
								input_tables.flags[i] = (byte) (input_tables.flags[i] & ~32);
							}
						}
						if (output != null)
						{
							for (int i = 0; i < output.num_fields; i++)
							{
								output.flags[i] = (byte) (output.flags[i] & ~32);
							}
						}
						if (output_tables != null)
						{
							for (int i = 0; i < output_tables.num_fields; i++)
							{
								output_tables.flags[i] = (byte) (output_tables.flags[i] & ~32);
							}
						}
					}
				}
				finally
				{
					// Runs after every call, including failures before the middleware call, so
					// busy never stays set. The activity timestamp is also updated for failed
					// calls.
					state = (byte) (state & ~STATE_BUSY);
					last_active_timestamp = java.lang.System.currentTimeMillis();
					if ((RemoteFunctions.GetMode() & MONITOR_ON) != 0)
					{
						endCall();
					}
				}
			}

			/// <summary> Convenient method for use with RFM Objects.</summary>
			public virtual void  execute(RemoteFunctions.Function function, System.String tid, System.String queue_name, int queue_pos)
			{
				try
				{
					// The function's table list is passed as input tables with no output tables,
					// so the same list is sent and filled back under the name "TABLES".
					execute(function.getName(), function.getImportParameterList(), function.getTableParameterList(), function.getExportParameterList(), null, tid, queue_name, queue_pos);
				}
				catch (RemoteFunctions.AbapException e)
				{
					RemoteFunctions.AbapException abap_exception = e;
					// When the key equals the message, the key was not raised explicitly, so the
					// function's declared exception with that key is thrown instead if one exists.
					if (abap_exception.getKey().Equals(abap_exception.getMessage()))
					{
						// Because at the ABAP level sheer anything can be raised as exception the middleware generates
						// an artificial key, if the exception key is not explicitly raised by the ABAP programmer.
						// This part tries to work around this problem.
						RemoteFunctions.AbapException tmp = function.getException(abap_exception.getKey());
						if (tmp != null)
							abap_exception = tmp;
					}
					throw abap_exception;
				}
			}

			/// <summary> Convenient method for use with an outside RFM interface as with the R/3 ITS.</summary>
			protected internal virtual RemoteFunctions.Response execute(RemoteFunctions.Request request, System.String tid, System.String queue_name, int queue_pos, int dummy)
			{
				RemoteFunctions.Response response = null;
				ParameterList extended_tables_in = null,
				extended_tables_out = null;
				
				int i, j;
				
				// Append hidden tables in the request to extended_tables_in
				for (i = 0; i < request.num_fields; i++)
				{
					// Hidden table parameters are passed in an extra list, by reference, in
					// addition to staying in the request.
					if (request.type[i] == RemoteFunctions.TYPE_TABLE && (request.flags[i] & RemoteFunctions.HIDDEN_PARAMETER) != 0)
					{
						if (extended_tables_in == null)
							extended_tables_in = new ParameterList();
						extended_tables_in.appendValue(request.getName(i), request.getTable(i));
					}
				}
				// A response is built only for a synchronous call (no tid). With a tid, or without
				// dependent metadata, null is returned.
				if (request.dependant_meta_data != null && tid == null)
				{
					response = new Response(request.dependant_meta_data, (IMetaData) null, request.exception_list);
					// Append hidden tables in the response to extended_tables_out
					for (j = 0; j < response.num_fields; j++)
					{
						if (response.type[j] == RemoteFunctions.TYPE_TABLE && (response.flags[j] & RemoteFunctions.HIDDEN_PARAMETER) != 0)
						{
							if (extended_tables_out == null)
								extended_tables_out = new ParameterList();
							extended_tables_out.appendValue(response.getName(j), response.getTable(j));
						}
					}
				}
				
				try
				{
					execute(request.getName(), request, extended_tables_in, response, extended_tables_out, tid, queue_name, queue_pos);
					return response;
				}
				catch (RemoteFunctions.AbapException e)
				{
					RemoteFunctions.AbapException abap_exception = e;
					if (abap_exception.getKey().Equals(abap_exception.getMessage()))
					{
						// Because at the ABAP level sheer anything can be raised as exception the middleware generates
						// an artificial key, if the exception key is not explicitly raised by the ABAP programmer.
						// This part tries to work around this problem.
						RemoteFunctions.AbapException tmp = request.getException(abap_exception.getKey());
						if (tmp != null)
							abap_exception = tmp;
					}
					throw abap_exception;
				}
			}

			/// <seealso cref="Connection.beginCall">
			/// </seealso>
			protected internal override void  beginCall()
			{
				try
				{
					if ((RemoteFunctions.GetMode() & MONITOR_ON) != 0)
					{
						// Either monitor may come back null; both are null-checked before use.
						jarm_monitor = com.sap.mw.jco.util.Jarm.getRequestMonitor(null, "com.sap.mw.jco.JCO.Client");
						if (jarm_monitor != null)
						{
							jarm_monitor.startComponent("com.sap.mw.jco.JCO.Client");
						}
						// DSR:
						if (dsr_monitor == null && passport_bytes != null)
						{
							// Created once, only when passport bytes exist, then reused on later
							// calls.
							dsr_monitor = com.sap.mw.jco.util.Dsr.createMonitor();
						}
						if (dsr_monitor != null && passport_bytes != null)
						{
							dsr_monitor.openDsrRecord(getConnectionHandle(), 0, passport_bytes, start_time);
						}
					}
				}
				catch (java.lang.RuntimeException re)
				{
					// The stack trace is written to the trace only at level 1 or above; the
					// exception is always rethrown. In execute this runs inside the try, so the
					// outer finally still clears busy.
					if (RemoteFunctions.trace_level > 0)
					{
						java.io.StringWriter sw = new java.io.StringWriter();
						re.printStackTrace(new java.io.PrintWriter(sw));
						sw.flush();
						RemoteFunctions.fireTrace(1, "[JAV-LAYER] JCO.Client.beginCall() throws exception " + RemoteFunctions.CRLF + sw.toString());
					}
					throw re;
				}
			}

			private void  traceBeforeExecute(System.String name, RemoteFunctions.ParameterList input, RemoteFunctions.ParameterList input_tables, RemoteFunctions.ParameterList output, RemoteFunctions.ParameterList output_tables)
			{
				System.Text.StringBuilder buffer = new System.Text.StringBuilder("[JAV-LAYER] JCO.Client.execute (").Append(name).Append(") on handle [").Append(getConnectionHandle()).Append("]");
				int additionalTrace = 0;
				// OR across all lists. Per the warnings, 1 means non-unicode metadata only, 2
				// unicode only, 3 both; e.g. input 1 and output 2 give 3, the mixed warning.
				int unicodeType = (input != null ? input.getUnicodeType() : 0) | (output != null ? output.getUnicodeType() : 0) | (input_tables != null ? input_tables.getUnicodeType() : 0) | (output_tables != null ? output_tables.getUnicodeType() : 0);
				switch (unicodeType)
				{
					case 1: 
						// Per the warning texts, a partner code page starting with '4' is treated
						// as a unicode backend.
						if (attributes.partner_codepage[0] == '4')
						{
							buffer.Append(" WARNING: non-unicode metadata is used for communication with a unicode backend");
							additionalTrace = 1;
						}
						break;
					
					case 2: 
						if (attributes.partner_codepage[0] != '4')
						{
							buffer.Append(" WARNING: unicode metadata is used for communication with a non-unicode backend");
							additionalTrace = 1;
						}
						break;
					
					case 3: 
						buffer.Append(" WARNING: mixed unicode/non-unicode metadata");
						additionalTrace = 1;
						break;
					}
				// Parameter contents are dumped only when a warning was added or the trace level
				// is above 5. Output lists are dumped by traceAfterExecute.
				if (additionalTrace != 0 || RemoteFunctions.trace_level > 5)
				{
					buffer.Append(RemoteFunctions.CRLF);
					
					buffer.Append("Function ").Append(name).Append(RemoteFunctions.CRLF);
					buffer.Append("Input: ");
					if (input != null)
						buffer.Append(RemoteFunctions.CRLF).Append(input.dumpContent());
					else
						buffer.Append("null");
					buffer.Append(RemoteFunctions.CRLF);
					
					
					buffer.Append("Input tables: ");
					if (input_tables != null)
						buffer.Append(RemoteFunctions.CRLF).Append(input_tables.dumpContent());
					else
						buffer.Append("null");
					buffer.Append(RemoteFunctions.CRLF);
				}
				RemoteFunctions.fireTrace(RemoteFunctions.trace_level, buffer.ToString());
			}

			private void  traceAfterExecute(System.String name, RemoteFunctions.ParameterList input, RemoteFunctions.ParameterList input_tables, RemoteFunctions.ParameterList output, RemoteFunctions.ParameterList output_tables)
			{
				System.Text.StringBuilder buffer = new System.Text.StringBuilder("[JAV-LAYER] JCO.Client.execute (").Append(name);
				buffer.Append(") on handle [").Append(getConnectionHandle()).Append("] returns ");
				buffer.Append(RemoteFunctions.CRLF);
				
				buffer.Append("Function ").Append(name).Append(RemoteFunctions.CRLF);
				buffer.Append("Output: ");
				if (output != null)
					buffer.Append(RemoteFunctions.CRLF).Append(output.dumpContent());
				else
					buffer.Append("null");
				buffer.Append(RemoteFunctions.CRLF);
				
				
				// Without output tables, the input tables hold the returned rows, so they are
				// dumped instead.
				buffer.Append("Output tables: ");
				if (output_tables != null)
					buffer.Append(RemoteFunctions.CRLF).Append(output_tables.dumpContent());
				else if (input_tables != null)
				// if no output_tables are given the input tables contain the output data
					buffer.Append(RemoteFunctions.CRLF).Append(input_tables.dumpContent());
				else
					buffer.Append("null");
				buffer.Append(RemoteFunctions.CRLF);
				
				RemoteFunctions.fireTrace(RemoteFunctions.trace_level, buffer.ToString());
			}
		}
	}
}
