/*
 * Runs a server connection on a dedicated thread that repeatedly calls listen() and exposes start,
 * stop and suspend controls for it. The controls and the run loop coordinate through the
 * m_semaphore monitor, the state bit flags and the identity of the thread in m_thread. The loop
 * only continues while that field still holds the running thread, so stop() ends it by clearing
 * the field. Other members read gateway and trace settings from the connection properties, and
 * resolve incoming function names through the repository.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		public partial class Server : RemoteFunctions.Connection, java.lang.Runnable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void setThread(IServerThread thread)
			{
				// Only a java.lang.Thread subclass is accepted, because start() and run() later
				// use the stored value as a thread they can start and compare by identity.
				if (!((object)thread is java.lang.Thread))
				{
					string s = "thread argument must be subclass of Thread";
					throw new java.lang.IllegalArgumentException(s);
				}
				m_thread = thread;
			}

			protected internal virtual IRepository getRepository()
			{
				return this.m_repository;
			}

			protected internal virtual void setRepository(IRepository repository)
			{
				this.m_repository = repository;
			}

			protected internal virtual IMiddleware.IServer getMiddlewareImplementation()
			{
				return this.m_middleware;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override string[][] getPropertyInfo()
			{
				return this.m_middleware.getPropertyInfo();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void setCallModel(int call_model)
			{
				// The trace is emitted only when the global trace level is at least 1.
				if (RemoteFunctions.trace_level > 0)
				{
					RemoteFunctions.fireTrace(1, new java.lang.StringBuffer().append("JCO.Server.setCallModell(").append(call_model).append(")").toString());
				}
				this.m_call_model = call_model;
				// Bit 0 of the dispatch mode is set only when the middleware layer is exactly the
				// RFC class name and cleared otherwise; for example, a mode of 3 becomes 2 when
				// the bit is cleared, since -2 masks every bit except bit 0.
				if (!java.lang.String.instancehelper_equals(RemoteFunctions.middleware_layer, "com.sap.mw.jco.rfc.MiddlewareRFC"))
				{
					this.m_dispatch_mode &= -2;
					return;
				}
				this.m_dispatch_mode |= 1;
			}

			public virtual int getCallModel()
			{
				return this.m_call_model;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override byte getState()
			{
				return base.getState();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public string getGWHost()
			{
				return this.properties.getProperty("jco.server.gwhost");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public string getGWServ()
			{
				return this.properties.getProperty("jco.server.gwserv");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public string getProgID()
			{
				return this.properties.getProperty("jco.server.progid");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override bool getTrace()
			{
				string property = this.properties.getProperty("jco.server.trace");
				// The result is true only for the exact value "1"; a missing property or any other
				// text, such as "true", gives false.
				return property != null && java.lang.String.instancehelper_equals(property, "1");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override void setTrace(bool trace)
			{
				// setProperty writes "1" or "0", the same values getTrace compares against.
				this.setProperty("jco.server.trace", trace ? "1" : "0");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Obsolete]
			[NameSig("getDsrPassport", "()Lcom.sap.jdsr.writer.DsrIPassport;")]
			public virtual object getDsrPassport()
			{
				// Both branches end in a throw, so this method never returns a value.
				if (RemoteFunctions.trace_level > 4)
				{
					RemoteFunctions.fireTrace(5, new java.lang.StringBuffer().append("[JAV-LAYER] getDsrPassport for connection with handle ").append(this.getConnectionHandle()).append(" [enter]").toString());
				}
				if (this.passport_bytes != null)
				{
					if (RemoteFunctions.trace_level > 4)
					{
						RemoteFunctions.fireTrace(5, new java.lang.StringBuffer().append("[JAV-LAYER] getDsrPassport for connection with handle ").append(this.getConnectionHandle()).append("  [leave]").toString());
					}
					throw new java.lang.NoClassDefFoundError("com.sap.jdsr.writer.DsrFactory");
				}
				// Code 151 is raised when no passport bytes were stored for this connection.
				RemoteFunctions.Exception exception = new RemoteFunctions.Exception(151, "JCO_ERROR_DSR_PASSPORT_NOT_RECEIVED", "Dsr Passport wasn't sent from partner side.");
				if (RemoteFunctions.trace_level > 2)
				{
					RemoteFunctions.fireTrace(3, new java.lang.StringBuffer().append("[JAV-LAYER] ").append(exception.toString()).toString());
				}
				throw exception;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void start()
			{
				try
				{
					if (RemoteFunctions.trace_level > 0)
					{
						RemoteFunctions.fireTrace(1, new java.lang.StringBuffer("[JAV-LAYER] JCO.Server.start() on [").append(this.getConnectionHandle()).append("]                     [enter]").toString());
					}
					// Properties are checked before any thread work, so invalid settings fail
					// before the server thread is started or resumed.
					this.checkProperties();
					java.lang.Thread thread = this.getThread();
					// After stop() clears the thread field, the server cannot be started again.
					if (thread == null)
					{
						throw new RemoteFunctions.Exception(129, "JCO_ERROR_SERVER_STARTUP", "A server that has been stopped cannot be restarted");
					}
					try
					{
						object semaphore = this.m_semaphore;
						lock (semaphore)
						{
							// Resetting the delay means a start or resume skips any pending
							// startup wait at the top of the run loop.
							this.m_startup_delay = 0;
							// A thread that is not yet running is started; a live thread that is
							// suspended is resumed by clearing the suspended bit and waking run(),
							// which waits on the same monitor.
							if (!thread.isAlive())
							{
								thread.start();
							}
							else if (((sbyte)this.state & RemoteFunctions.STATE_SUSPENDED) != 0)
							{
								this.state = (byte)((sbyte)this.state & ~STATE_SUSPENDED);
								java.lang.Object.instancehelper_notifyAll(this.m_semaphore);
							}
						}
					}
					catch (java.lang.Exception ex)
					{
						// Failures inside this block are reported to server exception listeners
						// rather than thrown to the caller, unlike the restart error above.
						RemoteFunctions.fireServerExceptionOccurred(this, ex);
					}
				}
				finally
				{
					if (RemoteFunctions.trace_level > 0)
					{
						RemoteFunctions.fireTrace(1, new java.lang.StringBuffer("[JAV-LAYER] JCO.Server.start() on [").append(this.getConnectionHandle()).append("]                     [leave]").toString());
					}
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void stop()
			{
				try
				{
					if (RemoteFunctions.trace_level > 0)
					{
						RemoteFunctions.fireTrace(1, new java.lang.StringBuffer("[JAV-LAYER] JCO.Server.stop() on [").append(this.getConnectionHandle()).append("]                     [enter]").toString());
					}
					java.lang.Thread thread = this.getThread();
					if (thread != null)
					{
						object semaphore = this.m_semaphore;
						lock (semaphore)
						{
							// Clearing the field makes the run loop's identity check fail, so the
							// thread leaves the loop after its current listen() call or wait.
							this.m_thread = null;
							this.state = (byte)((sbyte)this.state & ~STATE_LISTENING);
							// This wakes a run loop that is blocked in its startup delay or
							// suspended wait, so that it can see the cleared thread field.
							java.lang.Object.instancehelper_notifyAll(this.m_semaphore);
						}
					}
				}
				finally
				{
					if (RemoteFunctions.trace_level > 0)
					{
						RemoteFunctions.fireTrace(1, new java.lang.StringBuffer("[JAV-LAYER] JCO.Server.stop() on [").append(this.getConnectionHandle()).append("]                     [leave]").toString());
					}
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void suspend()
			{
				try
				{
					if (RemoteFunctions.trace_level > 0)
					{
						RemoteFunctions.fireTrace(1, new java.lang.StringBuffer("[JAV-LAYER] JCO.Server.suspend() on [").append(this.getConnectionHandle()).append("]                     [enter]").toString());
					}
					// Suspending a server whose thread was never started, or has already ended,
					// does nothing.
					if (this.getThread() == null || !this.getThread().isAlive())
					{
						return;
					}
					object semaphore = this.m_semaphore;
					lock (semaphore)
					{
						// The bit is only set here; the run loop acts on it after its current
						// listen() call returns.
						this.state = (byte)((sbyte)this.state & ~STATE_LISTENING | RemoteFunctions.STATE_SUSPENDED);
					}
				}
				finally
				{
					if (RemoteFunctions.trace_level > 0)
					{
						RemoteFunctions.fireTrace(1, new java.lang.StringBuffer("[JAV-LAYER] JCO.Server.suspend() on [").append(this.getConnectionHandle()).append("]                     [leave]").toString());
					}
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void run()
			{
				// On entry the state is set to 2, and once the loop ends it is set to 1.
				this.setState(2);
				java.lang.Thread thread = java.lang.Thread.currentThread();
				while (this.getThread() == thread)
				{
					object semaphore;
					if (this.m_startup_delay > 0)
					{
						semaphore = this.m_semaphore;
						lock (semaphore)
						{
							try
							{
								// The startup delay is counted in seconds, so a delay of 5 waits
								// up to 5000 ms; the wait ends early if start() or stop() calls
								// notifyAll, and interrupts are ignored.
								java.lang.Object.instancehelper_wait(this.m_semaphore, (long)(this.m_startup_delay * 1000));
							}
							catch (java.lang.InterruptedException)
							{
							}
						}
						// stop() may have run during the delay, in which case the loop ends
						// without listening.
						if (this.getThread() != thread)
						{
							break;
						}
					}
					this.listen();
					semaphore = this.m_semaphore;
					lock (semaphore)
					{
						if (((sbyte)this.state & RemoteFunctions.STATE_SUSPENDED) != 0)
						{
							// Listeners are told the previous state lacked the suspended bit. The
							// wait then repeats until start() clears the bit or stop() replaces
							// the thread, and the second event reports the bit as the previous
							// state.
							RemoteFunctions.fireServerStateChangeOccurred(this, (sbyte)this.state & ~STATE_SUSPENDED, (sbyte)this.state);
							while (((sbyte)this.state & RemoteFunctions.STATE_SUSPENDED) != 0 && this.getThread() == thread)
							{
								try
								{
									java.lang.Object.instancehelper_wait(this.m_semaphore);
								}
								catch (java.lang.InterruptedException)
								{
								}
							}
							RemoteFunctions.fireServerStateChangeOccurred(this, (sbyte)this.state | RemoteFunctions.STATE_SUSPENDED, (sbyte)this.state);
						}
					}
				}
				this.setState(1);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual RemoteFunctions.Function getFunction(string function_name)
			{
				// A repository must be set before this is called. A new Function is built for each
				// call, and null is returned when the repository has no template for the name.
				IFunctionTemplate functionTemplate = this.m_repository.getFunctionTemplate(function_name);
				if (functionTemplate != null)
				{
					return new RemoteFunctions.Function(functionTemplate);
				}
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual bool checkAuthorization(string function_name, int authorization_mode, string authorization_partner, byte[] authorization_key)
			{
				java.lang.System.@out.println(new java.lang.StringBuffer().append("checkSNCAuthorization: ").append(RemoteFunctions.CRLF).append("Function:    ").append(function_name).append(RemoteFunctions.CRLF).append("SNC Name:    ").append(authorization_partner).append(RemoteFunctions.CRLF).append("SNC ACL Key: ").append(com.sap.mw.jco.util.Codecs.Hex.encode(authorization_key)).append(RemoteFunctions.CRLF).toString());
				return true;
			}
		}
	}
}
