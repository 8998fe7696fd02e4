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

			protected internal long timeout_check_period;

			protected internal long next_timeout_check;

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

			protected internal com.sap.mw.jco.util.LimitedList available;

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
				this.master = (RemoteFunctions.Client)master.clone();
				this.max_pool_size = max_pool_size;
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
				if (timeout_check_period < 0L)
				{
					string message = new java.lang.StringBuffer().append("timeout_check_period ").append(timeout_check_period).append(" must be greater than or equal to zero.").toString();
					throw new java.lang.IllegalArgumentException(message);
				}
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
				lock (this.available)
				{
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
						java.lang.Object.instancehelper_notifyAll(this.available);
					}
				}
			}
		}
	}
}
