/*
 * Adds the constructors for the server arguments and the listen step with its growing retry delay.
 * It also holds default request handlers that refuse every function and trace helpers for
 * dispatch. The Connection overrides forward to the middleware only while the connection is valid.
 * listen registers through the middleware when the connection is not yet valid, then asks it to
 * listen. Success clears the delay, while a failure is reported to listeners and doubles the delay
 * up to a cap.
 */
using System;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		public partial class Server : RemoteFunctions.Connection, java.lang.Runnable
		{
			/// <summary>
			/// A null thread makes the main constructor create a default ServerThread.
			/// </summary>
			public Server(java.util.Properties properties, IRepository repository) : this(properties, (IServerThread)null, repository)
			{
			}

			/// <summary>
			/// Creates a server from the arguments a gateway hands a program it starts
			/// (<c>-a</c>program ID, <c>-g</c>gateway host, <c>-x</c>gateway service).
			/// </summary>
			public Server(string[] args, IRepository repository) : this((java.util.Properties)null, (IServerThread)null, repository)
			{
				// Each argument is matched by its two-character prefix and its value is the rest
				// of the string, so "-ghost1" sets the gateway host to "host1". Arguments with
				// other prefixes are skipped, and a null array or element throws.
				foreach (string arg in args)
				{
					string key = arg.StartsWith("-a") ? "jco.server.progid" : arg.StartsWith("-g") ? "jco.server.gwhost" : arg.StartsWith("-x") ? "jco.server.gwserv" : null;
					if (key != null)
						setProperty(key, arg.Substring(2));
				}
			}

			/// <summary>
			/// Registers at the gateway when not yet registered, then waits a while for one call and handles it.
			/// A failure goes to the exception or error listeners and delays the next try.
			/// </summary>
			protected internal virtual void listen()
			{
				try
				{
					// initialize runs only while the connection is invalid, so a registered
					// connection is reused on later calls.
					if (!isValid())
						m_middleware.initialize(this, properties);
					m_middleware.listen(this, conn_params);
					// A successful listen resets the backoff.
					m_startup_delay = 0;
				}
				catch (java.lang.Error error)
				{
					RemoteFunctions.fireServerErrorOccurred(this, error);
					// delayStartup only updates m_startup_delay; no waiting happens in this
					// method.
					delayStartup();
				}
				catch (java.lang.Exception ex)
				{
					RemoteFunctions.fireServerExceptionOccurred(this, ex);
					delayStartup();
				}
			}

			private void delayStartup()
			{
				// A positive configured maximum wins; -1 (unset), 0 and -255 all fall back to
				// 3600.
				int max = m_max_startup_delay > 0 ? m_max_startup_delay : 3600;
				// The delay runs 1, 2, 4, ... 2048, then min(4096, 3600) gives 3600, where it
				// stays. With a maximum of 10 the sequence is 1, 2, 4, 8, 10.
				m_startup_delay = java.lang.Math.min(m_startup_delay == 0 ? 1 : m_startup_delay * 2, max);
			}

			protected internal virtual void handleRequest(RemoteFunctions.Function function)
			{
				// Default handler refuses every function with error 128; servers override it to do
				// real work.
				throw new RemoteFunctions.Exception(128, "JCO_ERROR_NOT_SUPPORTED", new java.lang.StringBuffer().append("Function '").append(function.getName()).append("' not supported by this server").toString());
			}

			protected internal virtual void handleRequest(RemoteFunctions.Request request, RemoteFunctions.Response response)
			{
				throw new RemoteFunctions.Exception(128, "JCO_ERROR_NOT_SUPPORTED", new java.lang.StringBuffer().append("Function '").append(request.getName()).append("' not supported by this server").toString());
			}

			protected internal virtual void traceBeforeDispatchRequest(RemoteFunctions.Function function)
			{
				// The enter trace lists the import and table parameters, and the leave trace the
				// export and table parameters.
				RemoteFunctions.fireTrace(1, new java.lang.StringBuffer("[JAV-LAYER] JCO.Server.handleRequest(").append(function.getName()).append(") on [").append(getConnectionHandle()).append("] [enter]").append(RemoteFunctions.CRLF).append(function.getImportParameterList()).append(function.getTableParameterList()).toString());
			}

			protected internal virtual void traceAfterDispatchRequest(RemoteFunctions.Function function)
			{
				RemoteFunctions.fireTrace(1, new java.lang.StringBuffer("[JAV-LAYER] JCO.Server.handleRequest(").append(function.getName()).append(") on [").append(getConnectionHandle()).append("] [leave]").append(RemoteFunctions.CRLF).append(function.getExportParameterList()).append(function.getTableParameterList()).toString());
			}

			protected internal virtual void traceBeforeDispatchRequest(RemoteFunctions.Request request, RemoteFunctions.Response response)
			{
				// In the request/response form the whole request is traced on enter and the whole
				// response on leave.
				RemoteFunctions.fireTrace(1, new java.lang.StringBuffer("[JAV-LAYER] JCO.Server.handleRequest(").append(request.getName()).append(") on [").append(getConnectionHandle()).append("] [enter]").append(RemoteFunctions.CRLF).append(request).toString());
			}

			protected internal virtual void traceAfterDispatchRequest(RemoteFunctions.Request request, RemoteFunctions.Response response)
			{
				RemoteFunctions.fireTrace(1, new java.lang.StringBuffer("[JAV-LAYER] JCO.Server.handleRequest(").append(request.getName()).append(") on [").append(getConnectionHandle()).append("] [leave]").append(RemoteFunctions.CRLF).append(response).toString());
			}

			public override void disconnect()
			{
				if (isValid())
					m_middleware.disconnect(this);
			}

			public override RemoteFunctions.Attributes getAttributes()
			{
				// The middleware call's result is ignored; the value returned is whatever the
				// attributes field holds afterwards, which stays null while invalid and uncached.
				if (attributes == null && isValid())
					m_middleware.getAttributes(this);
				return attributes;
			}

			public override void abort(string message)
			{
				if (isValid())
					m_middleware.abort(this, message);
			}

			public override bool isAlive()
			{
				// Short-circuit evaluation keeps the middleware from being asked about an invalid
				// connection.
				return isValid() && m_middleware.isAlive(this);
			}
		}
	}
}
