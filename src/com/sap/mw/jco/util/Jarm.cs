/*
 * Makes optional request monitoring depend on whether the class com.sap.util.monitor.jarm.IMonitor
 * can be loaded. jarm_state holds two bit flags shared by all the static methods: ON marks that
 * the lookup has run, and IN_CLASSPATH marks that it succeeded. setState enables monitoring only
 * for the value "1"; any other non-null value clears both flags, so the next isInClasspath call
 * probes again. getRequestMonitor returns null when the class was not found. In every shown path,
 * getRequestMonitor and each Monitor operation otherwise throw NoClassDefFoundError.
 */
using IKVM.Runtime;

namespace com.sap.mw.jco.util
{
	public class Jarm
		: java.lang.Object
	{
		private const byte ON = 1;

		private const byte IN_CLASSPATH = 2;

		private static byte jarm_state = 0;

		public static bool setState(string value)
		{
			if (value == null)
			{
				return false;
			}
			// Only the exact string "1" enables monitoring, and it throws error 155 when the class
			// cannot be loaded.
			if (java.lang.String.instancehelper_equals("1", value))
			{
				if (!isInClasspath())
				{
					throw new RemoteFunctions.Exception(155, "JCO_ERROR_JARM_LOAD_ERROR", "jARM library not found in CLASSPATH. Please check CLASSPATH.");
				}
				return true;
			}
			// Clearing the flags also discards a cached lookup result.
			jarm_state = 0;
			return false;
		}

		public static bool isInClasspath()
		{
			// The lookup runs once until setState resets the state. The finally block sets ON even
			// when loading fails, so a failed lookup is cached as false and not retried.
			if ((jarm_state & ON) == 0)
			{
				try
				{
					java.lang.Class.forName("com.sap.util.monitor.jarm.IMonitor");
					jarm_state |= IN_CLASSPATH;
				}
				catch (java.lang.Exception)
				{
				}
				finally
				{
					jarm_state |= ON;
				}
			}
			return (jarm_state & IN_CLASSPATH) != 0;
		}

		public Jarm()
		{
		}

		public static Monitor getRequestMonitor(string user, string reqName)
		{
			// Returns null when the class was not found, so callers must handle a null monitor.
			if ((jarm_state & IN_CLASSPATH) != 0)
			{
				throw new java.lang.NoClassDefFoundError("com.sap.util.monitor.jarm.TaskMonitor");
			}
			return null;
		}

		public class Monitor
			: java.lang.Object
		{
			private string reqName;

			private string currentComponent;

			private object monitor;

			protected internal Monitor(object monitor, string reqName)
			{
				// The cast check requires monitor to be an IMonitor instance, and the fields are
				// assigned only after that check passes.
				ByteCodeHelper.DynamicCast(monitor, typeof(Monitor).TypeHandle, "com.sap.util.monitor.jarm.IMonitor");
				this.reqName = null;
				currentComponent = null;
				this.reqName = reqName;
				this.monitor = monitor;
			}

			public virtual void startComponent(string name)
			{
				// The name is recorded before the throw, so a later endComponent() call sees it.
				currentComponent = name;
				throw new java.lang.NoClassDefFoundError("com.sap.util.monitor.jarm.IMonitor");
			}

			public virtual void setUser(string user)
			{
				throw new java.lang.NoClassDefFoundError("com.sap.util.monitor.jarm.IMonitor");
			}

			public virtual void endComponent()
			{
				// Ends the component recorded by startComponent(name); currentComponent is cleared
				// only if that call returns normally.
				if (currentComponent == null)
				{
					throw new java.lang.NoClassDefFoundError("com.sap.util.monitor.jarm.IMonitor");
				}
				endComponent(currentComponent);
				currentComponent = null;
			}

			public virtual void endRequest()
			{
				throw new java.lang.NoClassDefFoundError("com.sap.util.monitor.jarm.IMonitor");
			}

			public virtual void endComponent(string name)
			{
				throw new java.lang.NoClassDefFoundError("com.sap.util.monitor.jarm.IMonitor");
			}

			public virtual void compAction(string compName, string action)
			{
				throw new java.lang.NoClassDefFoundError("com.sap.util.monitor.jarm.IMonitor");
			}

			public virtual void compAction(string action)
			{
				throw new java.lang.NoClassDefFoundError("com.sap.util.monitor.jarm.IMonitor");
			}

			public virtual void startComponent()
			{
				throw new java.lang.NoClassDefFoundError("com.sap.util.monitor.jarm.IMonitor");
			}
		}
	}
}
