/*
 * Holds the settings and counters of one client connection pool. The constructor sets defaults,
 * stores a clone of the master client, and creates the idle-client list with a limit of
 * max_pool_size. The setters adjust wait time, connection timeout, check period, pool size and
 * flags, and each traces the call when RemoteFunctions.trace_level is positive. The available list
 * is also the monitor that clear and setMaxPoolSize lock while they disconnect idle clients.
 * Timeout checking is started and stopped through the manager's timeout_checker.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		[SourceFile("JCO.java")]
		public partial class Pool : java.lang.Object
		{
			protected internal RemoteFunctions.PoolManager manager;

			protected internal bool is_initialized;

			/// <summary>
			/// Period used by the manager's timeout checker; a value of 0 stops the checker for
			/// this pool.
			/// </summary>
			protected internal long timeout_check_period;

			protected internal long next_timeout_check;

			/// <summary>
			/// Set to int.MaxValue in the constructor.
			/// </summary>
			[ConstantValue(2147483647)]
			internal int InfiniteValue;

			protected internal long max_wait_time;

			protected internal long connection_timeout;

			protected internal com.sap.mw.jco.util.ObjectList waiting_threads;

			protected internal byte r3_version;

			protected internal bool reset_on_release;

			protected internal string name;

			protected internal RemoteFunctions.Client master;

			protected internal int max_pool_size;

			protected internal int max_connections;

			/// <summary>
			/// The idle clients. Its limit is the pool size that getMaxPoolSize reports, and it is
			/// the lock object for clear and setMaxPoolSize.
			/// </summary>
			protected internal com.sap.mw.jco.util.LimitedList available;

			/// <summary>
			/// Number of clients currently handed out; getCurrentPoolSize adds it to the idle
			/// count.
			/// </summary>
			protected internal int current_used;

			protected internal int max_used;

			[LineNumberTable(new byte[]
			{
				176,
				148,
				232,
				6,
				235,
				79,
				172,
				172,
				236,
				79,
				231,
				70,
				167,
				167,
				231,
				75,
				103,
				103,
				113,
				104,
				104,
				109
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Pool(RemoteFunctions.PoolManager manager, string name, RemoteFunctions.Client master, int max_pool_size)
			{
				// Defaults: a wait time of 30000, a connection timeout of 600000, a check period
				// of 60000, r3_version 4, and reset on release switched on.
				this.InfiniteValue = 2147483647;
				this.max_wait_time = 30000L;
				this.connection_timeout = 600000L;
				this.timeout_check_period = 60000L;
				this.waiting_threads = null;
				this.is_initialized = false;
				this.r3_version = 4;
				this.reset_on_release = true;
				this.manager = manager;
				this.name = name;
				// The result of master.clone() is stored rather than the caller's client; a null
				// master fails here with a NullReferenceException.
				this.master = (RemoteFunctions.Client)master.clone();
				this.max_pool_size = max_pool_size;
				// max_connections starts equal to the pool size, and setMaxPoolSize raises it
				// whenever the pool grows past it.
				this.max_connections = max_pool_size;
				this.available = new com.sap.mw.jco.util.LimitedList(max_pool_size);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				177,
				192,
				107,
				159,
				16,
				111
			})]
			public void setMaxWaitTime(long max_wait_time)
			{
				if (RemoteFunctions.trace_level > 0)
				{
					RemoteFunctions.fireTrace(1, new java.lang.StringBuffer().append("[JAV-LAYER] JCO.Pool.setMaxWaitTime(").append(max_wait_time).append(")").toString());
				}
				// A negative value is ignored without an error and the previous wait time is kept;
				// 0 is accepted.
				if (max_wait_time >= 0L)
				{
					this.max_wait_time = max_wait_time;
				}
			}

			[LineNumberTable(new byte[]
			{
				177,
				239,
				107,
				159,
				16,
				103
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void setConnectionTimeout(long connection_timeout)
			{
				if (RemoteFunctions.trace_level > 0)
				{
					RemoteFunctions.fireTrace(1, new java.lang.StringBuffer().append("[JAV-LAYER] JCO.Pool.setConnectionTimeout(").append(connection_timeout).append(")").toString());
				}
				// Stored as given, with no range check.
				this.connection_timeout = connection_timeout;
			}

			[LineNumberTable(new byte[]
			{
				178,
				19,
				107,
				223,
				22,
				104,
				223,
				21,
				140,
				103,
				104,
				182,
				145
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void setTimeoutCheckPeriod(long timeout_check_period)
			{
				if (RemoteFunctions.trace_level > 0)
				{
					RemoteFunctions.fireTrace(1, new java.lang.StringBuffer("[JAV-LAYER] JCO.Pool.setTimeoutCheckPeriod(").append(timeout_check_period).append(") on pool ").append(this.getName()).toString());
				}
				// A negative value throws IllegalArgumentException; 0 is valid and stops the
				// checking.
				if (timeout_check_period < 0L)
				{
					string message = new java.lang.StringBuffer().append("timeout_check_period ").append(timeout_check_period).append(" must be greater than or equal to zero.").toString();
					throw new java.lang.IllegalArgumentException(message);
				}
				// Without a manager the method returns before storing the value, so
				// getTimeoutCheckPeriod keeps reporting the old period.
				if (this.manager == null)
				{
					return;
				}
				this.timeout_check_period = timeout_check_period;
				if (timeout_check_period > 0L)
				{
					this.manager.timeout_checker.startCheckerFor(this);
					return;
				}
				this.manager.timeout_checker.stopCheckerFor(this);
			}

			[LineNumberTable(4519)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public int getMaxPoolSize()
			{
				// Reads the list's limit, not the max_pool_size field, so the result reflects the
				// last setMaxPoolSize call.
				return this.available.getLimit();
			}

			public long getMaxWaitTime()
			{
				return this.max_wait_time;
			}

			public virtual long getConnectionTimeout()
			{
				return this.connection_timeout;
			}

			public virtual long getTimeoutCheckPeriod()
			{
				return this.timeout_check_period;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				178,
				45,
				141,
				101,
				54,
				237,
				69,
				124,
				107,
				191,
				21,
				139,
				127,
				14
			})]
			protected internal void clear()
			{
				// Locks the same monitor as setMaxPoolSize, so a resize cannot interleave with the
				// draining.
				lock (this.available)
				{
					// Every idle client is popped and disconnected with true; clients currently in
					// use are not touched.
					while (!this.available.isEmpty())
					{
						((RemoteFunctions.Client)this.available.pop()).disconnect(true);
					}
					if (this.waiting_threads != null && this.waiting_threads.Size() > 0)
					{
						if (RemoteFunctions.trace_level > 0)
						{
							RemoteFunctions.fireTrace(1, new java.lang.StringBuffer("[JAV-LAYER] Warning: Pool.clear() was called, although ").append(this.waiting_threads.Size()).append(" threads are still waiting in getClient().").toString());
						}
						// Wakes every thread waiting on available, but only when waiting_threads
						// has entries. notifyAll requires holding that monitor, which the
						// surrounding lock provides.
						java.lang.Object.instancehelper_notifyAll(this.available);
					}
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {177, 72, 107, 
																		  159, 16, 191, 28, 205, 177, 
																		  117, 114, 7, 232, 70, 108, 
																		  159, 17, 102, 145, 108, 135})]
			public  void  setMaxPoolSize(int max_pool_size)
			{
				if (RemoteFunctions.trace_level > 0)
				{
					RemoteFunctions.fireTrace(1, "[JAV-LAYER] JCO.Pool.setMaxPoolSize(" + max_pool_size + ")");
				}
				// Zero is allowed and empties the idle list.
				if (max_pool_size < 0)
				{
					throw new java.lang.IllegalArgumentException("max_pool_size [" + max_pool_size + "] less than zero");
				}
				com.sap.mw.jco.util.LimitedList available = this.available;
				System.Threading.Monitor.Enter(available);
				try
				{
					// Surplus idle clients are removed from the front before the new limit is set.
					// With 5 idle clients and a new size of 3, stop is 2, so the client at index 0
					// is removed twice. stop is computed once, so the shrinking list does not move
					// the loop's bound.
					if (max_pool_size < this.available.size())
					{
						for (int idx = 0, stop = this.available.size() - max_pool_size; idx < stop; idx++)
						{
							((RemoteFunctions.Client) this.available.remove(0)).disconnect(true);
						}
					}
					this.available.setLimit(max_pool_size);
				}
				finally
				{
					// Released in finally, so an exception from disconnect still frees the lock.
					System.Threading.Monitor.Exit(available);
				}
				// A pool size of 0 also stops timeout checking; this happens after the lock has
				// been released.
				if (max_pool_size == 0)
				{
					this.manager.timeout_checker.stopCheckerFor(this);
				}
				// The connection limit is only ever raised here, so shrinking the pool leaves a
				// larger connection limit in place.
				if (this.getMaxConnections() < max_pool_size)
				{
					this.setMaxConnections(max_pool_size);
				}
			}

			public  System.String getName()
			{
				System.String name;
				return name = this.name;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
					  177, 
					  148, 
					  115})]
			public  int getCurrentPoolSize()
			{
				int size;
				// Clients in use plus idle clients; for example, 2 in use and 3 idle give 5.
				return size = this.current_used + this.available.size();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 4644)]
			public  int getNumWaitingThreads()
			{
				// A null waiting list counts as 0.
				return this.waiting_threads != null?this.waiting_threads.Size():0;
			}

			public  int getNumUsed()
			{
				return this.current_used;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
					  155, 
					  62, 
					  163, 
					  107, 
					  159, 
					  16, 
					  103})]
			public  void  setResetOnRelease(bool reset_on_release)
			{
				if (RemoteFunctions.trace_level > 0)
				{
					RemoteFunctions.fireTrace(1, "[JAV-LAYER] JCO.Pool.setResetOnRelease(" + (reset_on_release ? "true" : "false") + ")");
				}
				this.reset_on_release = reset_on_release;
			}

			public  bool getResetOnRelease()
			{
				bool resetOnRelease;
				return resetOnRelease = this.reset_on_release;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {155, 54, 67, 
																		  107, 159, 16, 120})]
			public virtual  void  setAbapDebug(bool debug)
			{
				if (RemoteFunctions.trace_level > 0)
				{
					RemoteFunctions.fireTrace(1, "[JAV-LAYER] JCO.Pool.setAbapDebug(" + (debug ? "true" : "false") + ")");
				}
				// The master client is updated only when the requested flag differs from what
				// getAbapDebug reports.
				if (this.getAbapDebug() != debug)
				{
					this.master.setAbapDebug(debug);
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {155, 45, 99, 
																		  107, 159, 16, 120})]
			public  void  setTrace(bool trace)
			{
				if (RemoteFunctions.trace_level > 0)
				{
					RemoteFunctions.fireTrace(1, "[JAV-LAYER] JCO.Pool.setTrace(" + (trace ? "true" : "false") + ")");
				}
				// As in setAbapDebug, the master is updated only when the value actually changes.
				if (this.getTrace() != trace)
				{
					this.master.setTrace(trace);
				}
			}

			public  RemoteFunctions.PoolManager getPoolManager()
			{
				RemoteFunctions.PoolManager manager;
				return manager = this.manager;
			}

			public  int getMaxUsed()
			{
				int maxUsed;
				return maxUsed = this.max_used;
			}

			[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 4804)]
			[global::System.ObsoleteAttribute()]
			public  byte[] getStates()
			{
				// Returns a new empty array on every call.
				return new byte[]{};
			}
		}
	}
}
