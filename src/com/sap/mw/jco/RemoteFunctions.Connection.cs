/*
 * Abstract base for a remote-call connection that keeps its settings in a Properties table
 * alongside a native handle, a state byte and timing and byte counters, leaving connecting,
 * disconnecting, aliveness and call bracketing to subclasses. A connection counts as valid only
 * while its handle is nonzero. Cloning copies the settings but zeroes the handle, so a copy starts
 * disconnected, and finalization disconnects any connection that is still valid. checkProperties
 * validates the settings table, deriving the cpc mode and rejecting idle timeouts that are not
 * positive.
 */
namespace com.sap.mw.jco
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using System;
	public partial class RemoteFunctions : java.lang.Object
	{
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Abstract)]
		[Implements(new string[]
		{
			"java.lang.Cloneable"
		})]
		[SourceFile("JCO.java")]
		public abstract class Connection : java.lang.Object, java.lang.Cloneable.__Interface
		{
			protected internal object conn_object;

			protected internal java.util.Properties properties;

			protected internal byte[] passport_bytes;

			// Native handle; zero means not connected, which isValid, clone and finalize rely on.
			protected internal long rfc_handle;

			protected internal long codepage_converter;

			// Set by checkProperties from jco.cpc.ignore_icons; stays 0 when the key is missing or
			// unparsable.
			protected internal int connection_cpc_mode;

			// Starts at 1 in the constructor; read and written through getState and setState.
			protected internal byte state;

			// Milliseconds since the epoch, reset on construction and on clone.
			protected internal long last_active_timestamp;

			protected internal global::com.sap.mw.jco.util.Dsr dsr_monitor;

			protected internal global::com.sap.mw.jco.RemoteFunctions.Throughput throughput;

			protected internal string conn_params;

			protected internal global::com.sap.mw.jco.RemoteFunctions.Attributes attributes;

			protected internal global::com.sap.mw.jco.util.Jarm.Monitor jarm_monitor;

			protected internal long start_time;

			protected internal long time_handle_request;

			protected internal long time_total;

			protected internal long num_sent_bytes;

			protected internal long num_received_bytes;

			protected internal long time_middleware;

			protected internal string rfm_name;

			protected internal global::com.sap.mw.jco.RemoteFunctions.Pool pool;

			[LineNumberTable(new byte[]
			{
				167, 103, 232, 1, 167, 240, 74, 167,
				168, 168, 167, 231, 103, 107
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Connection()
			{
				conn_object = null;
				properties = new java.util.Properties();
				passport_bytes = null;
				rfc_handle = 0L;
				codepage_converter = 0L;
				connection_cpc_mode = 0;
				state = 1;
				last_active_timestamp = java.lang.System.currentTimeMillis();
			}

			public virtual bool isValid()
			{
				return rfc_handle != 0;
			}

			public virtual long getConnectionHandle()
			{
				return rfc_handle;
			}

			[LineNumberTable(new byte[] {167, 123, 108, 118, 104, 123, 107, 217})]
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			public override object clone()
			{
				try
				{
					RemoteFunctions.Connection connection = (RemoteFunctions.Connection)base.clone();
					// The copy gets its own properties table, so changing its settings leaves this
					// connection's untouched; Hashtable.clone is shallow, so the string keys and
					// values are shared.
					connection.properties = (java.util.Properties)((java.util.Hashtable)properties).clone();
					// Zeroing the handle makes the copy invalid, so both objects never hold one
					// native handle and finalizing the copy cannot disconnect this connection.
					connection.rfc_handle = 0L;
					if (dsr_monitor != null)
					{
						// The copy gets a new monitor instead of sharing this one, and only when
						// this connection has a monitor.
						connection.dsr_monitor = new global::com.sap.mw.jco.util.Dsr();
					}
					connection.last_active_timestamp = java.lang.System.currentTimeMillis();
					return connection;
				}
				catch (java.lang.CloneNotSupportedException)
				{
				}
				// Reached only when the base clone throws CloneNotSupportedException, so callers
				// then receive null.
				return null;
			}

			[LineNumberTable(new byte[] {167, 142, 240, 69, 127, 7, 101, 161})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal override void finalize()
			{
				try
				{
					// Only a connection with a nonzero handle is disconnected; connection
					// exceptions from disconnect are swallowed so finalization does not throw
					// them.
					if (isValid())
					{
						disconnect();
					}
				}
				catch (global::com.sap.mw.jco.RemoteFunctions.Exception)
				{
				}
			}

			public java.util.Properties getProperties()
			{
				return properties;
			}

			public virtual string[][] getPropertyInfo()
			{
				return (string[][])null;
			}

			[LineNumberTable(2086)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public string getProperty(string key)
			{
				return properties.getProperty(key);
			}

			[LineNumberTable(new byte[] {167, 189, 102, 121, 141})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void setProperty(string key, string value)
			{
				// A null key is ignored; a null value removes the key, because a Hashtable cannot
				// store null values.
				if (key != null)
				{
					if (value != null)
					{
						((java.util.Hashtable)properties).put((object)key, (object)value);
					}
					else
					{
						((java.util.Hashtable)properties).remove((object)key);
					}
				}
			}

			public virtual byte getState()
			{
				return state;
			}

			protected internal virtual void setState(byte state)
			{
				this.state = state;
			}

			protected internal abstract void beginCall();

			protected internal abstract void endCall();

			public abstract void disconnect();

			public abstract global::com.sap.mw.jco.RemoteFunctions.Attributes getAttributes();

			public abstract void abort(string str);

			public abstract bool isAlive();

			public virtual bool getTrace()
			{
				return false;
			}

			public virtual void setTrace(bool trace)
			{
			}

			public global::com.sap.mw.jco.RemoteFunctions.Throughput getThroughput()
			{
				return throughput;
			}

			public void setThroughput(global::com.sap.mw.jco.RemoteFunctions.Throughput throughput)
			{
				this.throughput = throughput;
			}

			[LineNumberTable(new byte[]
			{
				168, 49, 159, 32, 165, 232, 70, 150,
				150, 103, 127, 25, 165, 255, 50, 72
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void checkProperties()
			{
				try
				{
					// A missing key defaults to "0"; a value such as "abc" fails to parse and also
					// yields 0.
					connection_cpc_mode = java.lang.Integer.parseInt(properties.getProperty("jco.cpc.ignore_icons", "0"));
				}
				catch (java.lang.NumberFormatException)
				{
					connection_cpc_mode = 0;
				}
				// The idle timeout is checked only when set. For example, "0" or "-5" raises the
				// positive-only error and "x" raises a parse error, and both become a conversion
				// exception with code 122 that quotes the raw value.
				if (properties.getProperty("jco.client.idle_timeout", (string)null) != null)
				{
					try
					{
						int timeout = java.lang.Integer.parseInt(properties.getProperty("jco.client.idle_timeout"));
						if (timeout <= 0)
						{
							// Thrown inside the try so the catch below wraps it exactly like a
							// parse failure.
							throw new java.lang.NumberFormatException("only positive values are allowed");
						}
					}
					catch (java.lang.NumberFormatException ex)
					{
						throw new global::com.sap.mw.jco.RemoteFunctions.Exception(122, "JCO_ERROR_CONVERSION", new java.lang.StringBuffer("Invalid idle timeout [").append(properties.getProperty("jco.client.idle_timeout")).append("]: ").append(java.lang.Throwable.instancehelper_getMessage(ex))
							.toString());
					}
				}
			}
		}
	}
}
