using System;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		public partial class PoolManager : java.lang.Object
		{
			internal static RemoteFunctions.PoolManager createPoolManager()
			{
				RemoteFunctions.PoolManager manager = new RemoteFunctions.PoolManager();
				manager.pools = new java.util.Hashtable();
				manager.max_wait_time = -1L;
				manager.connection_timeout = -1L;
				manager.timeout_check_period = -1L;
				manager.timeout_checker = new RemoteFunctions.PoolManager.TimeoutChecker();
				if (pool_changed_listeners == null)
					pool_changed_listeners = new java.util.Vector();
				((java.lang.Thread)java.security.AccessController.doPrivileged(new TimeoutCheckerStarter(manager))).start();
				return manager;
			}

			public virtual RemoteFunctions.Pool getPool(string pool_name)
			{
				return (RemoteFunctions.Pool)pools.get(pool_name);
			}

			public virtual void removePool(string pool_name)
			{
				RemoteFunctions.Pool pool = (RemoteFunctions.Pool)pools.remove(pool_name);
				if (pool == null)
					return;
				if (RemoteFunctions.trace_level > 0)
					RemoteFunctions.fireTrace(1, new java.lang.StringBuffer("[JAV-LAYER] JCO.PoolManager.removePool(").append(pool_name).append(")").toString());
				timeout_checker.stopCheckerFor(pool);
				pool.clear();
				firePoolChanged(pool);
			}

			public virtual RemoteFunctions.Client getClient(string pool_name)
			{
				return getClient(pool_name, true);
			}

			public virtual RemoteFunctions.Client getClient(string pool_name, bool reset)
			{
				RemoteFunctions.Pool pool = getPool(pool_name);
				if (pool == null)
					throw new RemoteFunctions.Exception(106, "JCO_ERROR_RESOURCE", new java.lang.StringBuffer("Pool ").append(pool_name).append(" does not exist").toString());
				RemoteFunctions.Client client = pool.getClient(reset);
				firePoolChanged(pool);
				return client;
			}

			public virtual void releaseClient(RemoteFunctions.Client client)
			{
				if (client == null)
					return;
				RemoteFunctions.Pool pool = client.pool;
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
				for (java.util.Enumeration e = pool_changed_listeners.elements(); e.hasMoreElements(); )
					((RemoteFunctions.PoolChangedListener)e.nextElement()).poolChanged(pool);
			}

			/// <summary>
			/// Runs in the thread that <c>TimeoutCheckerStarter</c> creates: every timeout check period it has the pools
			/// it checks disconnect their connections that have been idle longer than their connection timeout.
			/// </summary>
			protected internal class TimeoutChecker : java.lang.Object, java.lang.Runnable
			{
				private readonly java.util.Vector pools = new java.util.Vector();

				protected internal virtual void startCheckerFor(RemoteFunctions.Pool pool)
				{
					lock (pools)
					{
						pools.removeElement(pool);
						pools.addElement(pool);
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
							long period = 0L;
							for (java.util.Enumeration e = pools.elements(); e.hasMoreElements(); )
							{
								long p = ((RemoteFunctions.Pool)e.nextElement()).getTimeoutCheckPeriod();
								if (p > 0L && (period == 0L || p < period))
									period = p;
							}
							java.lang.Object.instancehelper_wait(pools, period);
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
