/*
 * Implements part of a client connection: connection-state control, call-end monitoring, IDoc
 * sending, authorization tracing and many convenience overloads. Most execute and send overloads
 * only forward to a fuller overload, filling the omitted arguments with null, a zero queue
 * position or the IDoc version '0'. reset and abort share the semaphore monitor and the STATE_BUSY
 * bit in state so that they refuse to run while another thread holds the connection. The
 * authorization-tracing methods require a valid connection and a partner release of at least 620.
 * They pick non-Unicode or Unicode metadata by the partner codepage and run a remote function
 * built on that metadata, which the static constructor prepares once per type.
 */
using System;
using System.IO;



#pragma warning disable 1591

namespace com.sap.mw.jco
{
 
    public partial class RemoteFunctions : java.lang.Object
    {
        public partial class Client : RemoteFunctions.Connection
        {
        
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 175, 95, 108, 107, 103, 127, 3, 107, 235, 70, 118, 255, 80, 96, 165, 108, 102, 108, 102, 191, 16, 135 })]
                    protected internal     override  void endCall()
            {
                try
                {
                    // Monitoring records are closed only when the global mode has the MONITOR_ON
                    // bit set; otherwise endCall does nothing and cannot throw from this block.
                    if ((RemoteFunctions.GetMode() & MONITOR_ON) != 0)
                    {
                        if (jarm_monitor != null)
                        {
                            RemoteFunctions.Attributes current = getAttributes();
                            jarm_monitor.setUser(current == null ? null : current.getUser());
                            jarm_monitor.endComponent();
                            jarm_monitor.endRequest();
                        }
                        // The DSR record is closed only when passport bytes exist, so a connection
                        // that never got a passport skips this step even with DSR monitoring
                        // present.
                        if (dsr_monitor != null && passport_bytes != null)
                        {
                            dsr_monitor.closeDsrRecord(getConnectionHandle(), 0, rfm_name, time_total, time_middleware, -1L, num_sent_bytes, num_received_bytes);
                        }
                    }
                }
                catch (java.lang.RuntimeException e)
                {
                    // The stack trace is written into a StringWriter so it can be appended to a
                    // single trace message; this is skipped when tracing is off.
                    if (RemoteFunctions.trace_level > 0)
                    {
                        java.io.StringWriter stringwriter = new java.io.StringWriter();
                        e.printStackTrace(new java.io.PrintWriter(stringwriter));
                        stringwriter.flush();
                        RemoteFunctions.fireTrace(1, new global::System.Text.StringBuilder().Append("[JAV-LAYER] JCO.Client.endCall() throws exception ").Append(RemoteFunctions.CRLF).Append(stringwriter.getBuffer()).ToString());
                    }
                    // The exception is always rethrown after tracing, so callers still see the
                    // failure.
                    throw;
                }
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 155, 198, 67, 107, 218, 114 })]
            public virtual    void send(object idoc, string tid, string queue_name, int queue_pos, char idoc_version)
            {
                // Converting the char to int and back gives the same char; the value passes
                // through unchanged to IDocument.send.
                int i = (int)idoc_version;
                // Any object that is not an IDocument, including null, is rejected with error 131
                // before anything is sent.
                if (!(idoc is RemoteFunctions.IDocument))
                    throw new RemoteFunctions.Exception(131, "JCO_ILLEGAL_ARGUMENT", "Illegal argument encountered: Expecting IDoc parameter to be an instance of class com.sap.mw.jco.JCO.IDocument.");
                ((RemoteFunctions.IDocument)idoc).send(this, tid, queue_name, queue_pos, (char)i, 0);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 172, 48, 111 })]
            public virtual    void execute(string name, RemoteFunctions.ParameterList input, RemoteFunctions.ParameterList output, RemoteFunctions.ParameterList tables)
            {
                // The fuller overload takes tables before output, so the last two parameters of
                // this overload are swapped when forwarded; compare the three-argument execute,
                // which passes null in the tables slot.
                execute(name, input, tables, output, null, null, null, 0);
            }
            
            /// <summary>
            /// Each of these static properties returns the matching metadata field built in the
            /// static constructor; the authorization-tracing methods choose between the plain and
            /// Unicode variants through them.
            /// </summary>
            protected internal static   RemoteFunctions.MetaData auth_trace_set_unicode
            {
                [global::IKVM.Attributes.HideFromJava]
                get
            { return AuthTraceSetUnicodeMeta; }
            }

            protected internal static   RemoteFunctions.MetaData auth_trace_set
            {
                [global::IKVM.Attributes.HideFromJava]
                get
            { return AuthTraceSetMeta; }
            }

            protected internal static   RemoteFunctions.MetaData auth_trace_status_unicode
            {
                [global::IKVM.Attributes.HideFromJava]
                get
            { return AuthTraceStatusUnicodeMeta; }
            }

            protected internal static   RemoteFunctions.MetaData auth_trace_status
            {
                [global::IKVM.Attributes.HideFromJava]
                get
            { return AuthTraceStatusMeta; }
            }

            protected internal static   RemoteFunctions.MetaData auth_trace_status_rc
            {
                [global::IKVM.Attributes.HideFromJava]
                get
            { return AuthTraceStatusRcMeta; }
            }

            protected internal static   RemoteFunctions.MetaData auth_trace_status_rc_unicode
            {
                [global::IKVM.Attributes.HideFromJava]
                get
            { return AuthTraceStatusRcUnicodeMeta; }
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 169, 133, 109, 110, 218, 112, 191, 14, 127, 30, 191, 10, 191, 11 })]
            public virtual    void reset()
            {
                // The monitor is held only long enough to test and set STATE_BUSY; the busy bit
                // itself is what keeps other callers out while the middleware reset runs.
                object __monitor = semaphore;
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(__monitor, ref lockTaken);
                    // A second thread that finds the busy bit set fails at once with
                    // JCO_ERROR_CONCURRENT_CALL instead of waiting.
                    if (((state & STATE_BUSY) != 0))
                        throw new RemoteFunctions.Exception(132, "JCO_ERROR_CONCURRENT_CALL", "Concurrent call. Connection currently used in another thread.");
                    state = (byte)((int)state | STATE_BUSY);
                    // The monitor is released early and lockTaken is cleared so the finally block
                    // does not release it a second time.
                    System.Threading.Monitor.Exit(__monitor);
                    lockTaken = false;
                }
                finally
                {
                    if (lockTaken)
                        System.Threading.Monitor.Exit(__monitor);
                }
                try
                {
                    // A connection that is not alive is only marked busy and then released; the
                    // middleware is not asked to reset it.
                    if (isAlive())
                        middleware.reset(this);
                }
                finally
                {
                    // The busy bit is cleared even when the middleware reset throws, so a failed
                    // reset does not leave the connection locked.
                    state = (byte)((int)state & ~STATE_BUSY);
                }
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(2576)]
            public    sealed   override  string[][] getPropertyInfo()
            { return middleware.getPropertyInfo(); }

            /// <summary>
            /// A fixed masked string is returned whatever password the connection holds.
            /// </summary>
            protected internal  string getPassword()
            { return "******"; }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(2821)]
            public override  byte getState()
            { return (byte)(int)base.getState(); }

            /// <summary>
            /// A connection counts as pooled exactly when it holds a pool reference.
            /// </summary>
            public virtual    bool isPooled()
            { return pool != null; }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 171, 137, 240, 69, 107, 127, 39, 225, 69, 127, 6, 101, 161 })]
            protected internal    override  void finalize()
            {
                try
                {
                    // A connection that is already invalid is neither detached from its pool nor
                    // disconnected.
                    if (!isValid())
                        return;
                    // Detaching from the pool comes before the disconnect, and a failure to detach
                    // is ignored so the disconnect still runs.
                    if (pool != null)
                        try
                        {
                            pool.detachFromPool(this);
                        }
                        catch (RemoteFunctions.Exception)
                        {
                        }
                }
                catch (RemoteFunctions.Exception)
                {
                    // If the validity check or anything else in this block throws, finalize
                    // returns without trying to disconnect.
                    return;
                }
                try
                {
                    // Disconnect errors are swallowed, so finalize never raises a
                    // RemoteFunctions.Exception.
                    disconnect();
                }
                catch (RemoteFunctions.Exception)
                {
                }
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 171, 166, 109, 110, 218, 255, 14, 69, 236, 70, 127, 20, 159, 10, 159, 16 })]
            public    override  void abort(string message)
            {
                // abort checks STATE_BUSY under the monitor like reset does, but it does not set
                // the bit, so another thread can still claim the connection after the check.
                object __monitor = semaphore;
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(__monitor, ref lockTaken);
                    if (((state & STATE_BUSY) != 0))
                        throw new RemoteFunctions.Exception(132, "JCO_ERROR_CONCURRENT_CALL", "Connection cannot be disconnected. Connection currently used in another thread.");
                    System.Threading.Monitor.Exit(__monitor);
                    lockTaken = false;
                }
                finally
                {
                    if (lockTaken)
                        System.Threading.Monitor.Exit(__monitor);
                }

                // Aborting an invalid connection is a silent no-op.
                if (!isValid())
                    return;
                try
                {
                    middleware.abort(this, message);
                }
                finally
                {
                    // The mask 240 keeps the upper four bits of state and clears the lower four
                    // before STATE_DISCONNECTED is set; for example, a state of 0x23 becomes 0x20
                    // combined with STATE_DISCONNECTED. Because this runs in finally, the state is
                    // marked disconnected even if the middleware abort throws.
                    state = (byte)((int)state & 240 | STATE_DISCONNECTED);
                }
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 171, 244, 106 })]
            public virtual    void execute(RemoteFunctions.Function function, string tid, string queue_name)
            {
                // Forwards with queue position 0.
                execute(function, tid, queue_name, 0);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 172, 34, 110 })]
            public virtual    void execute(string name, RemoteFunctions.ParameterList input, RemoteFunctions.ParameterList output)
            {
                // Tables are passed as null, so only import and export parameters take part in
                // this call.
                execute(name, input, null, output, null, null, null, 0);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 172, 63, 111 })]
            public virtual    void execute(string name, RemoteFunctions.ParameterList input, RemoteFunctions.ParameterList tables, string tid)
            {
                // Output is null here, and the tid is passed on while the queue name stays null.
                execute(name, input, tables, null, null, tid, null, 0);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 172, 82, 112 })]
            public virtual    void execute(string name, RemoteFunctions.ParameterList input, RemoteFunctions.ParameterList tables, string tid, string queue_name)
            {
                execute(name, input, tables, null, null, tid, queue_name, 0);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 172, 102, 113 })]
            public virtual    void execute(string name, RemoteFunctions.ParameterList input, RemoteFunctions.ParameterList tables, string tid, string queue_name, int queue_pos)
            {
                execute(name, input, tables, null, null, tid, queue_name, queue_pos);
            }

            /// <summary>
            /// The request is run without tid or queue, and the response from the fuller overload
            /// is returned.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(3301)]
            public virtual    RemoteFunctions.Response execute(RemoteFunctions.Request request)
            { return execute(request, null, null, 0, 0); }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 172, 128, 108 })]
            public virtual    void execute(RemoteFunctions.Request request, string tid)
            {
                execute(request, tid, null, 0, 0);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 172, 144, 108 })]
            public virtual    void execute(RemoteFunctions.Request request, string tid, string queue_name)
            {
                execute(request, tid, queue_name, 0, 0);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 172, 161, 109 })]
            public virtual    void execute(RemoteFunctions.Request request, string tid, string queue_name, int queue_pos)
            {
                execute(request, tid, queue_name, queue_pos, 0);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 174, 72, 108 })]
            public virtual    void send(object idoc, string tid)
            {
                // The IDoc send overloads default to no queue, position 0 and IDoc version '0'
                // unless the caller gives them.
                send(idoc, tid, null, 0, '0');
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 174, 91, 108 })]
            public virtual    void send(object idoc, string tid, string queue_name)
            {
                send(idoc, tid, queue_name, 0, '0');
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 174, 111, 109 })]
            public virtual    void send(object idoc, string tid, string queue_name, int queue_pos)
            {
                send(idoc, tid, queue_name, queue_pos, '0');
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 155, 210, 163, 107 })]
            public virtual    void send(object idoc, string tid, char idoc_version)
            {
                // The version goes through int and back to char unchanged, and the queue name is
                // passed as null.
                int i = (int)idoc_version;
                send(idoc, tid, null, 0, (char)i);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 155, 204, 99, 107 })]
            public virtual    void send(object idoc, string tid, string queue_name, char idoc_version)
            {
                int i = (int)idoc_version;
                send(idoc, tid, queue_name, 0, (char)i);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.NameSig("setDsrPassport", "(Lcom.sap.jdsr.writer.DsrIPassport;)V")]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 155, 177, 116, 191, 32, 242, 72, 191, 6, 127, 22 })]
            public virtual    void setDsrPassport(object passport)
            {
                // Entry is traced only at trace level 5 or higher.
                if (RemoteFunctions.trace_level > 4)
                {
                    RemoteFunctions.fireTrace(5, new global::System.Text.StringBuilder().Append("[JAV-LAYER] setDsrPassport for connection with handle ").Append(getConnectionHandle()).Append("  [enter]").ToString());
                }
                // Any non-null passport ends here with NoClassDefFoundError, so the code below
                // runs only for a null passport.
                if (passport != null)
                {
                    throw new global::java.lang.NoClassDefFoundError("com.sap.jdsr.writer.DsrIPassport");
                }
                // Because passport is always null at this point, the message is always "Dsr
                // passport equals null." and the method never returns normally.
                RemoteFunctions.Exception e = new RemoteFunctions.Exception(152, "JCO_ERROR_DSR_PASSPORT_NOT_VALID", passport != null ? "Dsr passport is not valid." : "Dsr passport equals null.");
                if (RemoteFunctions.trace_level > 2)
                {
                    RemoteFunctions.fireTrace(3, new global::System.Text.StringBuilder().Append("[JAV-LAYER] ").Append(e.toString()).ToString());
                }
                throw e;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 175, 167, 107, 191, 53, 107, 247, 69, 107, 167, 149, 150, 127, 1, 104, 136, 110, 103, 159, 48, 165, 159, 67, 165, 223, 67, 107, 159, 21 })]
            public virtual    void startAuthorizationTracing(string traceID, string serviceType)
            {
                // The enter and leave traces are written only at trace level 5 or higher; failure
                // traces further down are written at level 1 regardless.
                if (RemoteFunctions.trace_level > 4)
                {
                    RemoteFunctions.fireTrace(5, new global::System.Text.StringBuilder().Append("[JAV-LAYER] startAuthorizationTracing (").Append(traceID).Append(", ").Append(serviceType).Append(") for client with handle ").Append(getConnectionHandle()).Append("  [enter]").ToString());
                }
                // The connection must be valid before tracing can be enabled; this check throws
                // error 102 and is not caught by the handlers below.
                if (!isValid())
                    throw new RemoteFunctions.Exception(102, "JCO_ERROR_COMMUNICATION", "JCO.Client not connected, which is required for enabling authorization tracing");
                try
                {
                    // The attributes field is read directly on the next line, so this call must
                    // leave it set for the release check to work.
                    if (attributes == null)
                        getAttributes();
                    // For partner releases below 620 nothing is sent and authorizationTraceID
                    // keeps its earlier value.
                    if (attributes.getPartnerReleaseNumber() >= 620)
                    {
                        // A partner codepage starting with "4", for example "4103", gives i = 1
                        // and selects the Unicode metadata; any other codepage, such as "1100",
                        // gives i = 0 and selects the plain metadata.
                        int i = attributes.getPartnerCodepage().StartsWith("4") ? 1 : 0;
                        RemoteFunctions.ParameterList importList = new RemoteFunctions.ParameterList((global::com.sap.mw.jco.IMetaData)(i == 0 ? auth_trace_set : auth_trace_set_unicode));
                        // The indexes follow the order of the addInfo calls in the static
                        // constructor: 0 is SERVICE_TYPE and 1 is SERVICE.
                        importList.setValue(serviceType, 0);
                        importList.setValue(traceID, 1);
                        RemoteFunctions.Function function = new RemoteFunctions.Function("AUTH_TRACE_SET_SERVICE", importList, null, null);
                        execute(function);
                        // The trace ID is stored only after the remote call returns without an
                        // exception.
                        authorizationTraceID = traceID;
                    }
                }
                catch (RemoteFunctions.AbapException abapException)
                {
                    // ABAP exceptions raised by the remote function are traced as backend failures
                    // and swallowed, so the caller is not told that enabling failed.
                    RemoteFunctions.fireTrace(1, new global::System.Text.StringBuilder().Append("[JAV-LAYER] startAuthorizationTracing (").Append(traceID).Append(", ").Append(serviceType).Append(") for client with handle ").Append(getConnectionHandle()).Append("  failed in backend: ").Append(abapException.getMessage()).ToString());
                }
                catch (RemoteFunctions.Exception exception)
                {
                    // Other RemoteFunctions exceptions are also only traced, and in that case
                    // authorizationTraceID is left unchanged.
                    RemoteFunctions.fireTrace(1, new global::System.Text.StringBuilder().Append("[JAV-LAYER] startAuthorizationTracing (").Append(traceID).Append(", ").Append(serviceType).Append(") for client with handle ").Append(getConnectionHandle()).Append("  failed: ").Append(exception.getMessage()).ToString());
                }
                if (RemoteFunctions.trace_level > 4)
                {
                    RemoteFunctions.fireTrace(5, new global::System.Text.StringBuilder().Append("[JAV-LAYER] startAuthorizationTracing for client with handle ").Append(getConnectionHandle()).Append("  [leave]").ToString());
                }
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] { 175, 220, 107, 191, 21, 107, 183, 162, 107, 167, 149, 150, 127, 1, 110, 103, 105, 159, 30, 165, 223, 35, 107, 159, 21 })]
            public virtual    bool isAuthorizationTracingEnabled()
            {
                if (RemoteFunctions.trace_level > 4)
                {
                    RemoteFunctions.fireTrace(5, new global::System.Text.StringBuilder().Append("[JAV-LAYER] isAuthorizationTracingEnabled for client with handle ").Append(getConnectionHandle()).Append("  [enter]").ToString());
                }
                // As with enabling, an invalid connection throws error 102 before the try block,
                // so this error reaches the caller.
                if (!isValid())
                    throw new RemoteFunctions.Exception(102, "JCO_ERROR_COMMUNICATION", "JCO.Client not connected, which is required for setting authorization tracing");
                // The result stays false when the partner release is below 620 or when the remote
                // call fails.
                bool enabled = false;
                try
                {
                    if (attributes == null)
                        getAttributes();
                    if (attributes.getPartnerReleaseNumber() >= 620)
                    {
                        int i = attributes.getPartnerCodepage().StartsWith("4") ? 1 : 0;
                        RemoteFunctions.ParameterList exportList = new RemoteFunctions.ParameterList((global::com.sap.mw.jco.IMetaData)(i == 0 ? auth_trace_status : auth_trace_status_unicode));
                        RemoteFunctions.Function function = new RemoteFunctions.Function("AUTH_TRACE_GET_STATUS", null, exportList, null);
                        execute(function);
                        // The export list has one field, the RC structure, whose only field at
                        // index 0 is BOOLE.
                        RemoteFunctions.Structure status = exportList.getStructure(0);
                        // Only the exact string "X" counts as enabled; a blank, any other value or
                        // null gives false.
                        enabled = "X".Equals(status.getString(0));
                    }
                }
                catch (RemoteFunctions.Exception exception)
                {
                    // Every RemoteFunctions exception is traced and swallowed here, so a failed
                    // query is reported to the caller as false.
                    RemoteFunctions.fireTrace(1, new global::System.Text.StringBuilder().Append("[JAV-LAYER] isAuthorizationTracingEnabled for client with handle ").Append(getConnectionHandle()).Append("  failed: ").Append(exception.getMessage()).ToString());
                }
                if (RemoteFunctions.trace_level > 4)
                {
                    RemoteFunctions.fireTrace(5, new global::System.Text.StringBuilder().Append("[JAV-LAYER] isAuthorizationTracingEnabled for client with handle ").Append(getConnectionHandle()).Append("  [leave]").ToString());
                }
                return enabled;
            }

            public virtual    string getAuthorizationTraceID()
            {
                // The value returned is the last ID that was enabled successfully; it is null
                // until startAuthorizationTracing succeeds.
                return authorizationTraceID;
            }

            [global::IKVM.Attributes.LineNumberTable(new byte[] { 168, 107, 176, 176, 176, 176, 176, 208, 115, 148, 115, 148, 114, 154, 115, 250, 35 })]
            static Client()
            {
                // All six metadata fields are assigned before any addInfo call, because the calls
                // below reach them through the static properties, which only read these fields.
                AuthTraceSetMeta = new RemoteFunctions.MetaData("AUTHTRACESET", 2);
                AuthTraceSetUnicodeMeta = new RemoteFunctions.MetaData("AUTHTRACESET", 2);
                AuthTraceStatusRcMeta = new RemoteFunctions.MetaData("AUTHTRACESTATUSRC", 1);
                AuthTraceStatusRcUnicodeMeta = new RemoteFunctions.MetaData("AUTHTRACESTATUSRC", 1);
                AuthTraceStatusMeta = new RemoteFunctions.MetaData("AUTHTRACESTATUS", 1);
                AuthTraceStatusUnicodeMeta = new RemoteFunctions.MetaData("AUTHTRACESTATUS", 1);
                // The SERVICE_TYPE field is added first and SERVICE second, which fixes the value
                // indexes 0 and 1 used by startAuthorizationTracing.
                auth_trace_set.addInfo("SERVICE_TYPE", 0, 16, 0);
                auth_trace_set.addInfo("SERVICE", RemoteFunctions.TYPE_STRING, 0, 16);
                // The Unicode variant takes the same field names with different length arguments,
                // so each pair of metadata objects describes the same layout in two encodings.
                auth_trace_set_unicode.addInfo("SERVICE_TYPE", 0, -32, 0);
                auth_trace_set_unicode.addInfo("SERVICE", RemoteFunctions.TYPE_STRING, 0, 32);
                // The BOOLE field is added to the RC metadata before that metadata is nested as
                // the RC structure of the status metadata on the next line.
                auth_trace_status_rc.addInfo("BOOLE", 0, 1, 0);
                auth_trace_status.addInfo("RC", RemoteFunctions.TYPE_STRUCTURE, 0, 0, 0, 0, auth_trace_status_rc);
                // The Unicode RC metadata is filled before it is nested into the Unicode status
                // metadata, in the same order as the plain pair.
                auth_trace_status_rc_unicode.addInfo("BOOLE", 0, -2, 0);
                auth_trace_status_unicode.addInfo("RC", RemoteFunctions.TYPE_STRUCTURE, 0, 0, 0, 0, auth_trace_status_rc_unicode);
            }
        }
    }
}
