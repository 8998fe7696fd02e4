/*
 * Manages a pool of client connections that all start as clones of one master client. initPool
 * connects the master once to read the partner release and to clamp the idle timeout. getClient
 * first reuses an idle client from `available` or clones the master while `current_used` is below
 * `max_connections`. Otherwise it waits on the `available` monitor, for up to `max_wait_time`, in
 * the order threads registered in `waiting_threads`. releaseClient and detachFromPool give the
 * slot back, pulse the waiters, and start or stop the manager's timeout checker, which calls
 * checkForTimeout to disconnect idle clients. A null `manager` marks the pool as removed.
 */
using System.Threading;
using com.sap.mw.jco.util;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace com.sap.mw.jco
{
    public partial class RemoteFunctions : java.lang.Object
    {
        /// <summary>
        /// A class that represents a connection pool,
        /// maintaining a pool of <code>Client</code> objects.
        /// <p>
        /// A client from a connection pool can be obtained as follows:
        /// </p>
        /// <code>
        /// RemoteFunctions.Client client = RemoteFunctions.getClient("poolName");
        /// </code>
        ///
        /// When not needed any more, the client is returned to the pool:
        /// <code>
        /// RemoteFunctions.releaseClient(client);
        /// </code>
        ///
        /// </summary>
        public partial class Pool : java.lang.Object
        {
            /// <summary>
            /// Initialize the pool, connect the master, and get system info
            /// </summary>
            protected internal virtual void initPool()
            {
                // Locking on the pool and testing is_initialized inside the lock lets concurrent
                // callers run the setup once; if any step throws, the flag stays false and the
                // next call tries again.
                lock (this)
                {
                    if (is_initialized)
                    {
                        return;
                    }
                    // The master is connected only to read its attributes; the finally block
                    // disconnects it again whether ping or getAttributes fails.
                    master.connect();
                    RemoteFunctions.Attributes attributes;
                    try
                    {
                        // Only for client type "E" is the master pinged before its attributes are
                        // read; an unset type counts as "3".
                        if (java.lang.String.instancehelper_equals(master.properties.getProperty("jco.client.type", "3"), "E"))
                        {
                            master.ping();
                        }
                        attributes = master.getAttributes();
                    }
                    finally
                    {
                        this.master.disconnect();
                    }
                    // Subtracting 48, the character code of '0', turns the first character of the
                    // partner release into its digit, so "46C" gives 4. A null or empty release
                    // gives 0, which sends getClient down its disconnect-to-reset path.
                    string release = attributes.getPartnerRelease();
                    if (release != null && 0 < release.Length)
                    {
                        this.r3_version = (byte)(release[0] - 48);
                    }
                    else
                    {
                        this.r3_version = 0;
                    }
                    // The property is read in seconds and multiplied by 1000 into milliseconds,
                    // and it can only lower the connection timeout. For example, "60" becomes
                    // 60000, so a timeout of 300000 is lowered to 60000 while 30000 is left as is.
                    if (RemoteFunctions.properties.getProperty("jco.client.idle_timeout", null) != null)
                    {
                        int idle_timeout = Integer.parseInt(RemoteFunctions.properties.getProperty("jco.client.idle_timeout")) * 1000;
                        if (this.getConnectionTimeout() > idle_timeout)
                        {
                            this.setConnectionTimeout(idle_timeout);
                        }
                    }
                    is_initialized = true;
                }
            }

            /// <summary>
            /// returns client - not "null", if ok.
            /// This method maybe used only internally, because of its return values.
            /// "RemoteFunctions" class provides the method getClient(...) to be used outside.
            /// </summary>
            protected internal RemoteFunctions.Client getClient(bool reset)
            {
                // Set when this call takes the last idle client, so the timeout checker can be
                // stopped at the end once nothing idle is left.
                bool empty = false;
                Client client = null;
                if (RemoteFunctions.trace_level > 1)
                {
                    StringBuffer message = new StringBuffer("[JAV-LAYER] JCO.Pool.getClient(").
                        append(reset).
                        append(")  from pool ").
                        append(getName()).
                        append("    [enter]");
                    RemoteFunctions.fireTrace(2, message.toString());
                }
                // A pool whose manager reference has been cleared has been removed, so no client
                // is handed out.
                if (manager == null)
                {
                    throw new RemoteFunctions.Exception(106, "JCO_ERROR_RESOURCE", new StringBuffer().
                        append("Connection pool ").
                        append(name).
                        append(" is removed.").
                        toString());
                }

                // This fast path runs under the `available` lock. An idle client is popped if
                // there is one; otherwise the master is cloned while a slot is free.
                // `current_used` counts every client handed out or being prepared, idle ones
                // excluded.
                lock (this.available)
                {
                    if (!available.isEmpty())
                    {
                        client = (RemoteFunctions.Client)available.pop();
                        if (available.isEmpty())
                        {
                            empty = true;
                        }
                        this.current_used++;
                    }
                    else if (current_used < max_connections)
                    {
                        // The clone belongs to this pool, so releaseClient pushes it back instead
                        // of disconnecting it. It is connected further down if its state carries
                        // STATE_DISCONNECTED.
                        client = (RemoteFunctions.Client)this.master.clone();
                        client.pool = this;
                        this.current_used++;
                    }
                }
                // Waiting happens only when max_wait_time is positive; with zero or less, a full
                // pool fails at once with the exhausted exception.
                if (client == null && 0L < max_wait_time)
                {
                    if (RemoteFunctions.trace_level > 4)
                    {
                        StringBuffer message = new StringBuffer("[JAV-LAYER] JCO.Pool.getClient() no connections available ").
                            append("[pool size ").
                            append(this.getCurrentPoolSize()).
                            append(", max conns ").
                            append(this.getMaxConnections()).
                            append(", waiting threads ").
                            append(this.getNumWaitingThreads()).
                            append(", currently used ").
                            append(this.getNumUsed()).
                            append("]");
                        RemoteFunctions.fireTrace(5, message.toString());
                    }
                    lock (this.available)
                    {
                        // wait_time is the remaining budget and drops by the real time spent after
                        // each wake-up. For example, 5000 ms minus a 1200 ms wait leaves 3800 ms
                        // for the next wait.
                        long wait_time = this.max_wait_time;
                        try
                        {
                            if (this.waiting_threads == null)
                            {
                                this.waiting_threads = new ObjectList();
                            }
                            // Threads join the list in arrival order. After a wake-up only the
                            // first `limit` entries may take a slot, where limit is the smaller of
                            // free slots and waiters: with 10 max, 9 used and three waiters, only
                            // the first waiter is served.
                            this.waiting_threads.Add(java.lang.Thread.currentThread());
                            while (client == null && 0L < wait_time)
                            {
                                long start = global::java.lang.System.currentTimeMillis();
                                // The wait gives up the `available` monitor until a PulseAll from
                                // a release, a detach or a failed allocation, or until the
                                // remaining time runs out.
                                java.lang.Object.instancehelper_wait(available, wait_time);
                                if (this.manager == null)
                                {
                                    // If the pool was removed while this thread waited, null is
                                    // returned instead of an exception, which is why this method
                                    // is for internal callers only.
                                    return null;
                                }
                                int limit = System.Math.Min(this.max_connections - this.current_used, this.waiting_threads.Size());
                                for (int i = 0; i < limit; i++)
                                {
                                    if (this.waiting_threads.Get(i) == (object)java.lang.Thread.currentThread())
                                    {
                                        this.waiting_threads.remove(java.lang.Thread.currentThread());
                                        if (this.waiting_threads.Size() == 0)
                                        {
                                            this.waiting_threads = null;
                                        }
                                        if (!this.available.isEmpty())
                                        {
                                            client = (RemoteFunctions.Client)this.available.pop();
                                            if (this.available.isEmpty())
                                            {
                                                empty = true;
                                            }
                                            this.current_used++;
                                            break;
                                        }
                                        // No idle client and no free slot means this eligible
                                        // thread goes back to waiting with what is left of its
                                        // time.
                                        if (this.current_used >= this.max_connections)
                                        {
                                            break;
                                        }
                                        client = (RemoteFunctions.Client)this.master.clone();
                                        client.pool = this;
                                        this.current_used++;
                                        break;
                                    }
                                }
                                wait_time -= global::java.lang.System.currentTimeMillis() - start;
                            }
                            // A thread that timed out leaves the list, so the waiters behind it
                            // move up. The list is dropped when empty so the next waiter starts a
                            // new one.
                            if (client == null && this.waiting_threads != null)
                            {
                                this.waiting_threads.remove(java.lang.Thread.currentThread());
                                if (this.waiting_threads.Size() == 0)
                                {
                                    this.waiting_threads = null;
                                }
                            }
                        }
                        catch (InterruptedException ex)
                        {
                            // An interrupted wait also removes the thread from the list, then
                            // surfaces as a JCO_ERROR_RESOURCE exception with code 106.
                            waiting_threads.remove(java.lang.Thread.currentThread());
                            if (waiting_threads.Size() == 0)
                            {
                                waiting_threads = null;
                            }
                            StringBuffer message = new StringBuffer().
                                append("[JAV-LAYER] JCO.Pool.getClient(): wait(").
                                append(wait_time).
                                append(") caused ").
                                append(Throwable.instancehelper_toString(ex));
                            RemoteFunctions.fireTrace(1, message.toString());
                            throw new RemoteFunctions.Exception(106, "JCO_ERROR_RESOURCE", Throwable.instancehelper_toString(ex));
                        }
                    }
                }
                if (client != null)
                {
                    // max_used keeps the highest number of clients that were in use at one time.
                    this.max_used = java.lang.Math.max(this.max_used, this.current_used);
                    // A reset only matters for a connected client. Below release 4 the reset is a
                    // full disconnect, and the reconnect step below then runs if the state shows
                    // it disconnected. From release 4, the middleware resets here only if release
                    // does not already do it.
                    if (reset && 0 != ((sbyte)client.state & STATE_CONNECTED))
                    {
                        if ((sbyte)r3_version < 4)
                        {
                            try
                            {
                                client.disconnect(true);
                            }
                            catch (RemoteFunctions.Exception)
                            {
                                // A slot was already counted for this client, so on failure it is
                                // given back and the waiters are woken before rethrowing;
                                // otherwise the slot would stay taken for good.
                                lock (available)
                                {
                                    this.current_used--;
                                    Monitor.PulseAll(available);
                                }
                                throw;
                            }
                        }
                        else if (!this.reset_on_release)
                        {
                            try
                            {
                                client.middleware.reset(client);
                            }
                            catch (RemoteFunctions.Exception ex)
                            {
                                StringBuffer message = new StringBuffer().
                                    append("[JAV-LAYER] JCO.Pool.getClient(): Reset caused ").
                                    append(ex.toString());
                                RemoteFunctions.fireTrace(1, message.toString());
                                try
                                {
                                    // After a failed reset, the disconnect is best effort and its
                                    // own errors are dropped so the reset error is the one
                                    // rethrown.
                                    client.middleware.disconnect(client);
                                }
                                catch (System.Exception)
                                {
                                }
                                lock (available)
                                {
                                    current_used--;
                                    Monitor.PulseAll(available);
                                }
                                throw;
                            }
                        }
                    }
                    try
                    {
                        // A client that counts as valid but whose connection is no longer alive is
                        // disconnected first, so the next check reconnects it.
                        if (client.isValid() && !client.middleware.isAlive(client))
                        {
                            client.disconnect(true);
                        }
                        if (0 != ((sbyte)client.state & STATE_DISCONNECTED))
                        {
                            client.connect();
                        }
                    }
                    catch (RemoteFunctions.Exception ex)
                    {
                        // As with the reset failures, the counted slot is returned and waiters are
                        // woken before the connect error propagates.
                        lock (this.available)
                        {
                            this.current_used--;
                            Monitor.PulseAll(available);
                        }
                        StringBuffer message = new StringBuffer().
                            append("[JAV-LAYER] JCO.Pool.getClient(): ").
                            append(ex.toString());
                        RemoteFunctions.fireTrace(1, message.toString());
                        throw;
                    }
                    // The STATE_USED bit marks the client as allocated; releaseClient and
                    // detachFromPool both check it.
                    client.state = (byte)((int)client.state | STATE_USED);
                    // At a trace level below -10, the call stack of the caller is stored on the
                    // client as text.
                    if (RemoteFunctions.trace_level < -10)
                    {
                        Throwable trace = new Throwable();
                        trace.fillInStackTrace();
                        StringWriter writer = new StringWriter();
                        PrintWriter printer = new PrintWriter(writer);
                        printer.println("-------------- Trace of where JCO.getClient() was called -----------------");
                        trace.printStackTrace(printer);
                        printer.println("--------------------------------------------------------------------------");
                        client.stack_trace = writer.toString();
                    }
                }
                else
                {
                    // This is reached when there was no idle client and no free slot, and waiting
                    // was either turned off or ran out of time.
                    RemoteFunctions.Exception exhausted = new RemoteFunctions.Exception(106, "JCO_ERROR_RESOURCE", new StringBuffer().
                        append("Connection pool ").
                        append(name).
                        append(" is exhausted. The current pool size limit is ").
                        append(max_pool_size).
                        append(" connections.").
                        toString());
                    StringBuffer message = new StringBuffer().
                        append("[JAV-LAYER] JCO.Pool.getClient(): No clients available. ").
                        append(exhausted.toString());
                    RemoteFunctions.fireTrace(1, message.toString());
                    throw exhausted;
                }
                if (RemoteFunctions.getTraceLevel() > 1)
                {
                    StringBuffer message = new StringBuffer("[JAV-LAYER] JCO.Pool.getClient(").
                        append(reset).
                        append(") returns [").
                        append(client.getConnectionHandle()).
                        append("]     [leave]");
                    RemoteFunctions.fireTrace(2, message.toString());
                }
                // The timeout checker stops only if this call took the last idle client and none
                // has been returned since. releaseClient starts it again once clients are idle.
                if (empty && available.isEmpty() && manager != null && 0L < timeout_check_period)
                {
                    manager.timeout_checker.stopCheckerFor(this);
                }
                return client;
            }

            /// <summary>
            /// Returns a client to the pool. Client gets disconnected
            /// if it was orginially created without a pool.
            /// </summary>
            protected internal void releaseClient(RemoteFunctions.Client client)
            {
                if (RemoteFunctions.trace_level > 1 && client != null)
                {
                    StringBuffer message = new StringBuffer("[JAV-LAYER] JCO.Pool.releaseClient([").
                        append(client.getConnectionHandle()).
                        append("]) in pool ").
                        append(getName());
                    RemoteFunctions.fireTrace(2, message.toString());
                }
                // A null client is ignored, after the trace check above, which already skips null.
                if (client == null)
                {
                    return;
                }
                // A client that belongs to no pool is disconnected instead of being pooled.
                if (client.pool == null)
                {
                    client.disconnect(false);
                    return;
                }
                lock (this.available)
                {
                    // Clearing STATE_USED under the lock makes a second release of the same client
                    // return early here, so the slot is not given back twice.
                    if (0 == ((sbyte)client.state & STATE_USED))
                    {
                        return;
                    }
                    client.state = (byte)((int)client.state & ~STATE_USED);
                }
                RemoteFunctions.Client hidden;
                try
                {
                    // hide() yields the object that goes back into the pool. If it throws because
                    // another thread is still using the client, STATE_USED is set again so the
                    // client stays allocated.
                    hidden = client.hide();
                }
                catch (RemoteFunctions.Exception ex)
                {
                    if (RemoteFunctions.trace_level > 0)
                    {
                        StringBuffer message = new StringBuffer().
                            append("[JAV-LAYER] JCO.Pool.releaseClient() concurrent release detected,the client is used by application in an other thread ").
                            append(ex.toString());
                        RemoteFunctions.fireTrace(1, message.toString());
                    }
                    client.state = (byte)((int)client.state | STATE_USED);
                    throw;
                }
                // Any failure is held until the pool bookkeeping below has run, so the slot is
                // always returned and waiters woken before the error is rethrown.
                System.Exception failure = null;
                try
                {
                    // For a removed pool the client is disconnected and dropped instead of pushed.
                    if (this.manager == null)
                    {
                        hidden.pool = null;
                        hidden.disconnect(false);
                        hidden = null;
                    }
                    else if (0L >= this.connection_timeout || !hidden.isAlive())
                    {
                        // With no positive connection timeout, or a dead connection, the client is
                        // disconnected but still pushed back. Masking with 240 clears the low four
                        // state bits before STATE_DISCONNECTED is set, and getClient reconnects it
                        // later.
                        hidden.state = (byte)(((int)hidden.state & 240) | STATE_DISCONNECTED);
                        hidden.middleware.disconnect(hidden);
                    }
                    else
                    {
                        if (RemoteFunctions.Client.GetAuthorizationTraceID(hidden) != null)
                        {
                            // STATE_USED is set again only while authorization tracing is ended,
                            // then cleared.
                            hidden.state = (byte)((int)hidden.state | STATE_USED);
                            hidden.endAuthorizationTracing();
                            hidden.state = (byte)((int)hidden.state & ~STATE_USED);
                        }
                        // Reset on release applies only from partner release 4; below 4, getClient
                        // resets by disconnecting.
                        if (this.reset_on_release && (sbyte)this.r3_version >= 4)
                        {
                            try
                            {
                                hidden.middleware.reset(hidden);
                            }
                            catch (RemoteFunctions.Exception ex)
                            {
                                if (RemoteFunctions.trace_level > 0)
                                {
                                    StringBuffer message = new StringBuffer("[JAV-LAYER] Pool.releaseClient [").
                                        append(hidden.rfc_handle).
                                        append("] failed with ").
                                        append(ex.toString());
                                    RemoteFunctions.fireTrace(1, message.toString());
                                }
                                // A client whose reset failed is disconnected and not returned to
                                // the pool.
                                hidden.middleware.disconnect(hidden);
                                hidden = null;
                                throw;
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    failure = ex;
                }
                lock (available)
                {
                    if (hidden != null)
                    {
                        // push can hand back a client displaced from the pool; that client is
                        // disconnected and any error is ignored.
                        client = (RemoteFunctions.Client)available.push(hidden);
                        if (client != null)
                        {
                            try
                            {
                                client.middleware.disconnect(client);
                            }
                            catch (RemoteFunctions.Exception)
                            {
                            }
                        }
                    }
                    // Freeing the slot and pulsing all waiters lets each waiting thread check
                    // whether it is now first in line.
                    current_used--;
                    Monitor.PulseAll(available);
                }
                // The timeout checker runs whenever idle clients are in the pool and a positive
                // check period is set.
                if (manager != null && !available.isEmpty() && 0L < timeout_check_period)
                {
                    manager.timeout_checker.startCheckerFor(this);
                }
                if (failure != null)
                {
                    throw failure;
                }
            }

            /// <summary>
            /// Detaches a client from this pool.
            /// </summary>
            public virtual void detachFromPool(RemoteFunctions.Client client)
            {
                // A null client, or one not from any pool, is left untouched.
                if (client == null || client.pool == null)
                {
                    return;
                }
                // Only a client that is currently allocated, with STATE_USED set, can be detached.
                if (0 == ((sbyte)client.state & STATE_USED))
                {
                    RemoteFunctions.Exception ex = new RemoteFunctions.Exception(106, "JCO_ERROR_RESOURCE", new StringBuffer().
                        append("A client that is not allocated from pool cannot be detached.").
                        append(RemoteFunctions.CRLF).
                        append("Please, use JCO.getClient(String pool) first.").
                        toString());

                    StringBuffer message = new StringBuffer().
                        append("[JAV-LAYER] JCO.PoolManager.detachFromPool(): ").
                        append(ex.toString());
                    RemoteFunctions.fireTrace(1, message.toString());
                    throw ex;
                }
                // A client may be detached only by the pool it came from.
                if (client.pool != this)
                {
                    RemoteFunctions.Exception ex = new RemoteFunctions.Exception(106, "JCO_ERROR_RESOURCE", new StringBuffer().
                        append("A client allocated from pool ").
                        append(client.pool.getName()).
                        append(" cannot be detached from ").
                        append(getName()).
                        append(".").
                        toString());

                    StringBuffer message = new StringBuffer().
                        append("[JAV-LAYER] JCO.PoolManager.detachFromPool(): ").
                        append(ex.toString());
                    RemoteFunctions.fireTrace(1, message.toString());
                    throw ex;
                }
                // The slot is freed and waiters woken as on release. Because pool becomes null, a
                // later releaseClient disconnects this client instead of pooling it.
                lock (this.available)
                {
                    this.current_used--;
                    Monitor.PulseAll(available);
                }
                client.pool = null;
                client.state = (byte)((int)client.state & ~STATE_USED);
            }

            /// <summary>
            /// Disconnects pooled clients that have been idle longer than the connection timeout.
            /// </summary>
            protected internal void checkForTimeout()
            {
                // With no idle clients there is nothing to check, so the lock is not taken.
                if (available.isEmpty())
                {
                    return;
                }
                lock (this.available)
                {
                    long now = global::java.lang.System.currentTimeMillis();
                    // Timestamps are in milliseconds: with a connection_timeout of 60000, a client
                    // idle for 61000 ms is removed. Stepping i back after a removal keeps the loop
                    // on the element that moved into the freed index.
                    for (int i = 0; i < this.available.size(); i++)
                    {
                        RemoteFunctions.Client client = (RemoteFunctions.Client)this.available.get(i);
                        if (now - client.last_active_timestamp > this.connection_timeout)
                        {
                            this.available.remove(client);
                            i--;
                            try
                            {
                                // The client is already out of the pool, so disconnect errors are
                                // only traced, at level 8.
                                client.disconnect(true);
                            }
                            catch (RemoteFunctions.Exception ex)
                            {
                                if (RemoteFunctions.trace_level > 7)
                                {
                                    StringBuffer message = new StringBuffer().
                                        append("[JAV-LAYER] JCO.Pool.CheckforTimeout: disconnect caused ").
                                        append(ex.toString());
                                    RemoteFunctions.fireTrace(8, message.toString());
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Gets the value.
            /// </summary>
            /// <returns>the value</returns>
            public int INFINITE
            {
                [HideFromJava]
                get
                {
                    // Backed by InfiniteValue; the setter is internal, so outside code can only
                    // read it.
                    return this.InfiniteValue;
                }
                internal set
                {
                    this.InfiniteValue = value;
                }
            }

            /// <summary>
            /// Gets the value.
            /// </summary>
            /// <returns>the value</returns>
            public bool getAbapDebug()
            {
                // Pooled clients are clones of the master, so the master's setting is reported for
                // the whole pool.
                return this.master.getAbapDebug();
            }

            /// <summary>
            /// Gets the value.
            /// </summary>
            /// <returns>the value</returns>
            public bool getTrace()
            {
                // Read from the master, for the same reason as getAbapDebug.
                return this.master.getTrace();
            }

            /// <summary>
            /// Returns the maximal number of connections
            /// in this pool.
            /// </summary>
            public int getMaxConnections()
            {
                return this.max_connections;
            }

            /// <summary>
            /// Sets the value.
            /// </summary>
            /// <param name="max_connections">the value</param>
            public void setMaxConnections(int max_connections)
            {
                if (RemoteFunctions.trace_level > 0)
                {
                    StringBuffer message = new StringBuffer().
                        append("[JAV-LAYER] JCO.Pool.setMaxConnections(").
                        append(max_connections).
                        append(")");
                    RemoteFunctions.fireTrace(1, message.toString());
                }
                // The pool size is lowered to the new connection limit, never raised: with a pool
                // size of 10, setting 5 makes both 5. Lowering below current_used closes nothing;
                // getClient simply stops allocating until enough clients come back.
                if (getMaxPoolSize() > max_connections)
                {
                    setMaxPoolSize(max_connections);
                }
                this.max_connections = max_connections;
            }
        }
    }
}
