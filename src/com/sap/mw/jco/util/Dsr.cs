/*
 * Tracks in one static bit mask whether a tracing-writer library has been probed for, found on the
 * class path, initialized in the native layer and switched on. createMonitor hands out an instance
 * only when all four bits are set. setState("1") probes through initDsr, runs the native init at
 * most once, sets the on bit and a middleware property, and setState("0") clears only the on bit.
 * openDsrRecord and closeDsrRecord wrap a call with trace output at levels above 4.
 */
using System;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.sap.mw.jco.util
{
	public partial class Dsr : java.lang.Object
	{
		private int action_type;

		private static string dsrCompName;

		/// <summary>
		/// Bit mask built from INITED (1), DSR_IN_CLASSPATH (2), RFC_DSR_INITED (4) and
		/// DSR_STATE_ON (8).
		/// </summary>
		private static byte dsr_state;

		[NameSig("dsrPassport", "Lcom.sap.jdsr.writer.DsrIPassport;")]
		private object dsrPassport;

		[NameSig("dsrRecordSet", "Lcom.sap.jdsr.writer.DsrIRecordSet;")]
		private object dsrRecordSet;

		[NameSig("dsrMainRecord", "Lcom.sap.jdsr.writer.DsrIMainRecord;")]
		private object dsrMainRecord;

		/// <summary>
		/// Indexed by the action constants: 0 gives the client-execute label and 1 gives the
		/// server-dispatch label.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] action_info;

		private const byte INITED = 1;

		private const byte DSR_IN_CLASSPATH = 2;

		private const byte RFC_DSR_INITED = 4;

		private const byte DSR_STATE_ON = 8;

		public const int DSR_ACTION_CLIENT_EXECUTE = 0;

		public const int DSR_ACTION_SERVER_DISPATCH = 1;

		internal static IntPtr reservedHandle;

		public static void NoOp()
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 190, 135, 112, 106, 107, 250, 69, 141, 110,
			127, 40, 165, 191, 12, 110, 148, 112, 143
		})]
		public static void setState(string value)
		{
			// A null value leaves the state unchanged, and so does any value other than "1" or
			// "0".
			if (value == null)
			{
				return;
			}
			if (java.lang.String.instancehelper_equals("1", (object)value))
			{
				if (!initDsr())
				{
					RemoteFunctions.fireTrace(1, "[JAV-LAYER] jDSR library not found in CLASSPATH. Please check CLASSPATH.");
					throw new RemoteFunctions.Exception(150, "JCO_ERROR_DSR_LOAD_ERROR", "jDSR library not found in CLASSPATH. Please check CLASSPATH.");
				}
				if ((dsr_state & RFC_DSR_INITED) == 0)
				{
					try
					{
						// The bit is set before the native call, so a native init that throws is
						// only traced and never retried.
						dsr_state |= RFC_DSR_INITED;
						nativeInitRfcDsr(dsrCompName);
					}
					catch (java.lang.Exception exception)
					{
						RemoteFunctions.fireTrace(1, "[JAV-LAYER] DSR init of dsr context in native layer caused: " + java.lang.Throwable.instancehelper_toString(exception));
					}
				}
				dsr_state |= DSR_STATE_ON;
				RemoteFunctions.setMiddlewareProperty("jco.middleware.mode", "1");
			}
			else if (java.lang.String.instancehelper_equals("0", (object)value))
			{
				// Only the on bit is cleared, so switching back on skips probing and native init,
				// and the component name passed then is not used again.
				dsr_state = (byte)(dsr_state & ~DSR_STATE_ON);
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 184, 114, 134
		})]
		public static void setDsrComponentName(string dsrName)
		{
			// A null or empty name keeps the previous one. The name only reaches the native layer
			// if it is set before the first setState("1").
			if (dsrName != null && java.lang.String.instancehelper_length(dsrName) > 0)
			{
				dsrCompName = dsrName;
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 156, 232, 77, 231, 51
		})]
		public Dsr()
		{
			action_type = 0;
		}

		[LineNumberTable(new byte[]
		{
			31, 109, 104
		})]
		public static Dsr createMonitor()
		{
			// The value 15 is 1|2|4|8. For example, a library that was found and initialized but
			// then switched off gives 7, so this returns null.
			if (dsr_state == 15)
			{
				return new Dsr();
			}
			return null;
		}

		[LineNumberTable(new byte[]
		{
			57, 134, 103, 223, 11, 134, 107, 108, 107, 103,
			145, 210, 241, 73, 103, 171, 103, 191, 11
		})]
		public virtual void openDsrRecord(long handle, int action_type, byte[] passport_bytes, long start_time)
		{
			int traceLevel = RemoteFunctions.getTraceLevel();
			if (traceLevel > 4)
			{
				RemoteFunctions.fireTrace(5, "[JAV-LAYER] openDsrRecord for connection with handle " + handle + " [enter]");
			}
			// With a non-null passport, every branch throws NoClassDefFoundError, and the class it
			// names depends on which writer fields are null. A null passport is only traced.
			if (passport_bytes != null)
			{
				if (dsrPassport == null)
				{
					throw new java.lang.NoClassDefFoundError("com.sap.jdsr.writer.DsrFactory");
				}
				if (dsrRecordSet == null)
				{
					if (action_type == 1)
					{
						throw new java.lang.NoClassDefFoundError("com.sap.jdsr.writer.DsrFactory");
					}
					throw new java.lang.NoClassDefFoundError("com.sap.jdsr.writer.DsrIPassport");
				}
				throw new java.lang.NoClassDefFoundError("com.sap.jdsr.writer.DsrIRecordSet");
			}
			if (traceLevel > 0)
			{
				RemoteFunctions.fireTrace(1, "[JAV-LAYER] openDsrRecord(): passport isn't set");
			}
			if (traceLevel > 4)
			{
				RemoteFunctions.fireTrace(5, "[JAV-LAYER] openDsrRecord for connection with handle " + handle + "   [leave]");
			}
		}

		[LineNumberTable(new byte[]
		{
			99, 102, 130, 103, 191, 11, 139, 248, 93, 113,
			103, 191, 17
		})]
		public virtual void closeDsrRecord(long handle, int dsr_action, string rfm_name, long time_total, long time_middleware, long time_handle_request, long num_sent_bytes, long num_received_bytes)
		{
			int traceLevel = RemoteFunctions.getTraceLevel();
			// Nothing in this method changes result from 0, so the "cannot be written" trace fires
			// and the leave trace reports false.
			int result = 0;
			if (traceLevel > 4)
			{
				RemoteFunctions.fireTrace(5, "[JAV-LAYER] closeDsrRecord for connection with handle " + handle + "  [enter]");
			}
			if (dsrMainRecord != null)
			{
				// dsr_action must be 0 or 1, or the array lookup throws.
				string actionInfo = action_info[dsr_action];
				throw new java.lang.NoClassDefFoundError("com.sap.jdsr.writer.DsrIMainRecord");
			}
			if (result == 0)
			{
				RemoteFunctions.fireTrace(1, "[JAV-LAYER] Dsr Recordset cannot be written.");
			}
			if (traceLevel > 4)
			{
				RemoteFunctions.fireTrace(5, "[JAV-LAYER] writeDsrRecord for connection with handle " + handle + " returns " + ((result != 0) ? "true" : "false"));
			}
			// Every path through this method ends by throwing.
			throw new java.lang.NoClassDefFoundError("com.sap.jdsr.writer.DsrIRecordSet");
		}

		[LineNumberTable(new byte[]
		{
			40, 173, 107, 127, 72, 127, 15, 159, 10, 159,
			10, 191, 16
		})]
		public static bool initDsr()
		{
			// Probing happens once. INITED is set in finally, so a failed lookup is also final and
			// later class path changes are not seen.
			if ((dsr_state & INITED) == 0)
			{
				try
				{
					java.lang.Class.forName("com.sap.jdsr.writer.DsrFactory");
					dsr_state |= DSR_IN_CLASSPATH;
				}
				catch (java.lang.Exception)
				{
				}
				finally
				{
					dsr_state |= INITED;
				}
			}
			return (dsr_state & DSR_IN_CLASSPATH) != 0;
		}

		[LineNumberTable(new byte[]
		{
			159, 157, 234, 74, 251, 69, 230, 49
		})]
		static Dsr()
		{
			// This is the default component name, which setDsrComponentName replaces only with a
			// non-empty value.
			dsrCompName = "SAP Java Connector";
			action_info = new string[2] { "JCO.Client.execute", "JCO.Server.dispatchRequest" };
			dsr_state = 0;
		}
	}
}
