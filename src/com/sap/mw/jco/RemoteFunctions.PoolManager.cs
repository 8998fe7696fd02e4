/*
 * Keeps a registry of named client pools in a Hashtable and hands clients out and back through
 * those pools. A lazily created singleton owns the registry. addPool builds each pool from a
 * master client and copies across any default wait and timeout values that have been set. Every
 * add, remove, get and release then calls every listener in a static list, on the caller's thread.
 * createPoolManager also starts a background thread, obtained through
 * AccessController.doPrivileged from a TimeoutCheckerStarter. A TimeoutChecker sleeps for the
 * shortest positive check period among its registered pools, then asks each of those pools to
 * check for timeouts.
 */
using System;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		[global::IKVM.Attributes.SourceFile("JCO.java")]
		public partial class PoolManager : java.lang.Object
		{
			/// <summary>
			/// Maps each pool name to its Pool. addPool holds this table's monitor while it checks
			/// for a duplicate and inserts. The other methods call the Hashtable's own methods
			/// directly.
			/// </summary>
			protected internal  java.util.Hashtable pools;
			/// <summary>
			/// These three defaults start at -1, which means unset. addPool passes a value to a new
			/// pool only when it is not -1, so an unset default leaves the pool's own setting in
			/// place.
			/// </summary>
			protected internal  long max_wait_time;
			protected internal  long connection_timeout;
			protected internal  long timeout_check_period;
			protected internal  RemoteFunctions.PoolManager.TimeoutChecker timeout_checker;
			private static   RemoteFunctions.PoolManager instance;
			/// <summary>
			/// This list is static, so every manager instance shares it. createPoolManager creates
			/// it only when it is still null.
			/// </summary>
			private static   java.util.Vector pool_changed_listeners;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 181, 11, 106, 138 })]
			public   static   RemoteFunctions.PoolManager singleton()
			{
				// The manager is built on the first call only. Later calls return that same
				// instance.
				if (instance == null)
					instance = createPoolManager();
				return instance;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 181, 93, 205, 113, 223, 28, 138, 121, 121, 249, 69, 142, 107, 255, 107, 73, 255, 14, 69, 103 })]
			public virtual    void addPool(string pool_name, RemoteFunctions.Client master, int max_pool_size)
			{
				java.util.Hashtable hashtable = pools;
				bool lockTaken = false;
				// Uses the lockTaken form of Monitor.Enter, so the finally block releases the lock
				// only if the lock is still held when an exception leaves the try block.
				System.Threading.Monitor.Enter((object)hashtable, ref lockTaken);
				RemoteFunctions.Pool pool1;
				try
				{
					// A duplicate name throws error 102 before any Pool is built, so the existing
					// pool under that name is left untouched.
					if (pools.containsKey((object)pool_name))
						throw new RemoteFunctions.Exception(102, "JCO_ERROR_COMMUNICATION", new global::System.Text.StringBuilder().Append("A pool with the identifier '").Append(pool_name).Append("' already exists").ToString());
					RemoteFunctions.Pool pool = new RemoteFunctions.Pool(this, pool_name, master, max_pool_size);
					if (max_wait_time != -1L)
						pool.setMaxWaitTime(max_wait_time);
					if (connection_timeout != -1L)
						pool.setConnectionTimeout(connection_timeout);
					if (timeout_check_period != -1L)
						pool.setTimeoutCheckPeriod(timeout_check_period);
					pools.put((object)pool_name, (object)pool);
					if (RemoteFunctions.trace_level > 0)
					{
						RemoteFunctions.fireTrace(1, new global::System.Text.StringBuilder().Append("[JAV-LAYER] JCO.PoolManager.addPool: \n\t name = ").Append(pool_name).Append(", \n\t connection = ").Append(master.getHashKey(true)).Append(", \n\t pool_size = ").Append(pool.getMaxPoolSize()).Append(", \n\t max_wait_time = ").Append(pool.getMaxWaitTime()).Append(", \n\t pooled_connection_timeout = ").Append(pool.getConnectionTimeout()).Append(", \n\t timeout_check_period = ").Append(pool.getTimeoutCheckPeriod()).ToString());
					}
					// The lock is released here, before the listeners are called. Setting
					// lockTaken to false stops the finally block from releasing the lock a second
					// time.
					System.Threading.Monitor.Exit((object)hashtable);
					lockTaken = false;
					pool1 = pool;
				}
				finally
				{
					if (lockTaken)
						System.Threading.Monitor.Exit((object)hashtable);
				}
				// Listeners run after the table lock has been released. If addPool threw, no event
				// is sent.
				firePoolChanged(pool1);
			}    

			internal static RemoteFunctions.PoolManager createPoolManager()
			{
				RemoteFunctions.PoolManager manager = new RemoteFunctions.PoolManager();
				manager.pools = new java.util.Hashtable();
				manager.max_wait_time = -1L;
				manager.connection_timeout = -1L;
				manager.timeout_check_period = -1L;
				// Both the checker object and the -1 defaults are set before the thread starts.
				// The thread comes from TimeoutCheckerStarter, which is given this manager.
				manager.timeout_checker = new RemoteFunctions.PoolManager.TimeoutChecker();
				if (pool_changed_listeners == null)
					pool_changed_listeners = new java.util.Vector();
				((java.lang.Thread)java.security.AccessController.doPrivileged(new TimeoutCheckerStarter(manager))).start();
				return manager;
			}

			public virtual RemoteFunctions.Pool getPool(string pool_name)
			{
				// Hashtable.get returns null for an unknown name. getClient relies on that null to
				// report a missing pool.
				return (RemoteFunctions.Pool)pools.get(pool_name);
			}

			public virtual void removePool(string pool_name)
			{
				// remove returns null when the name is absent. In that case the method returns
				// without tracing, clearing or sending an event.
				RemoteFunctions.Pool pool = (RemoteFunctions.Pool)pools.remove(pool_name);
				if (pool == null)
					return;
				if (RemoteFunctions.trace_level > 0)
					RemoteFunctions.fireTrace(1, new java.lang.StringBuffer("[JAV-LAYER] JCO.PoolManager.removePool(").append(pool_name).append(")").toString());
				// The pool is first taken off the timeout checker's list. It is then emptied, and
				// finally the listeners receive the removed pool.
				timeout_checker.stopCheckerFor(pool);
				pool.clear();
				firePoolChanged(pool);
			}

			public virtual RemoteFunctions.Client getClient(string pool_name)
			{
				// The single-argument form always passes reset = true.
				return getClient(pool_name, true);
			}

			public virtual RemoteFunctions.Client getClient(string pool_name, bool reset)
			{
				RemoteFunctions.Pool pool = getPool(pool_name);
				// An unknown pool name throws error 106 instead of returning null.
				if (pool == null)
					throw new RemoteFunctions.Exception(106, "JCO_ERROR_RESOURCE", new java.lang.StringBuffer("Pool ").append(pool_name).append(" does not exist").toString());
				RemoteFunctions.Client client = pool.getClient(reset);
				// The event fires only after pool.getClient has returned. A throwing getClient
				// sends no event.
				firePoolChanged(pool);
				return client;
			}

			public virtual void releaseClient(RemoteFunctions.Client client)
			{
				if (client == null)
					return;
				RemoteFunctions.Pool pool = client.pool;
				// A client with no pool is not pooled, so it is disconnected instead of returned
				// to a pool, and no event fires.
				if (pool == null)
				{
					client.disconnect();
					return;
				}
				pool.releaseClient(client);
				firePoolChanged(pool);
			}

			public static void addPoolChangedListener(RemoteFunctions.PoolChangedListener listener)
			{
				// Calling singleton() guarantees that the listener list exists before it is
				// modified.
				singleton();
				pool_changed_listeners.addElement(listener);
			}

			public static void removePoolChangedListener(RemoteFunctions.PoolChangedListener listener)
			{
				singleton();
				pool_changed_listeners.removeElement(listener);
			}

			protected internal static void firePoolChanged(RemoteFunctions.Pool pool)
			{
				// Listeners are called one after another in the order they were registered, and
				// each call completes before the next begins.
				for (java.util.Enumeration e = pool_changed_listeners.elements(); e.hasMoreElements(); )
					((RemoteFunctions.PoolChangedListener)e.nextElement()).poolChanged(pool);
			}

			/// <summary>
			/// Runs in the thread that <c>TimeoutCheckerStarter</c> creates: every timeout check period it has the pools
			/// it checks disconnect their connections that have been idle longer than their connection timeout.
			/// </summary>
			protected internal class TimeoutChecker : java.lang.Object, java.lang.Runnable
			{
				/// <summary>
				/// This vector is both the list of checked pools and the monitor that run() waits
				/// on.
				/// </summary>
				private readonly java.util.Vector pools = new java.util.Vector();

				protected internal virtual void startCheckerFor(RemoteFunctions.Pool pool)
				{
					lock (pools)
					{
						// Removing the pool before adding it keeps a re-registered pool from
						// appearing twice, and moves it to the end of the list.
						pools.removeElement(pool);
						pools.addElement(pool);
						// Wakes run() so that the wait period is recomputed with the new pool
						// included.
						java.lang.Object.instancehelper_notifyAll(pools);
					}
				}

				protected internal virtual void stopCheckerFor(RemoteFunctions.Pool pool)
				{
					lock (pools)
						pools.removeElement(pool);
				}

				public virtual void run()
				{
					while (true)
					{
						object[] checked_pools;
						lock (pools)
						{
							// Picks the smallest positive check period. For example, periods
							// 60000, 0 and 30000 give 30000. If no pool has a positive period, the
							// value stays 0, and Object.wait(0) waits until notifyAll is called.
							long period = 0L;
							for (java.util.Enumeration e = pools.elements(); e.hasMoreElements(); )
							{
								long p = ((RemoteFunctions.Pool)e.nextElement()).getTimeoutCheckPeriod();
								if (p > 0L && (period == 0L || p < period))
									period = p;
							}
							// While waiting, the lock on the vector is released. The wait ends on
							// timeout or when startCheckerFor calls notifyAll.
							java.lang.Object.instancehelper_wait(pools, period);
							// Takes a snapshot of the pools, so checkForTimeout runs without
							// holding the lock and startCheckerFor or stopCheckerFor are not
							// blocked.
							checked_pools = new object[pools.size()];
							pools.copyInto(checked_pools);
						}
						foreach (RemoteFunctions.Pool pool in checked_pools)
							pool.checkForTimeout();
					}
				}
			}
		}
	}
}
