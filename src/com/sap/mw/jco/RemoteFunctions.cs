using System;
using IKVM.Attributes;
using com.sap.mw.jco.util;
using com.sap.mw.jco.rfc;

namespace com.sap.mw.jco
{
	/// <summary>
	/// Class <c>RemoteFunctions</c> provides static methods for client and server applications to trace,
	/// set and get properties.
	/// </summary>
	public partial class RemoteFunctions : java.lang.Object
	{
		/// <summary>
		/// Bit set from the MONITOR_* and WEBAS_IGNORE_JDSR_ERROR constants, kept in step by
		/// setProperty.
		/// </summary>
		private static int jco_mode;

		protected internal static IMiddleware middleware;

		protected internal static string middleware_layer;

		protected internal static java.lang.Class middleware_class;

		internal static string LineSeparator;

		private static string[][] pinfo;

		internal static java.util.Properties DefaultProperties;

		protected internal static int trace_level;

		private static java.util.Vector trace_listeners;

		private static java.util.Vector server_exception_listeners;

		private static java.util.Vector server_error_listeners;

		private static java.util.Vector server_state_changed_listeners;

		private const string VERSION = "2.1.5 (2005-04-29)";

		private const bool JCO_STANDALONE = true;

		protected internal const long SERIAL_VERSION_UID = 110011052001;

		public const int UNINITIALIZED = -1;

		public const int TYPE_INVALID = -1;

		public const int TYPE_CHAR = 0;

		public const int TYPE_DATE = 1;

		public const int TYPE_BCD = 2;

		public const int TYPE_TIME = 3;

		public const int TYPE_BYTE = 4;

		public const int TYPE_ITAB = 5;

		public const int TYPE_NUM = 6;

		public const int TYPE_FLOAT = 7;

		public const int TYPE_INT = 8;

		public const int TYPE_INT2 = 9;

		public const int TYPE_INT1 = 10;

		public const int TYPE_STRING = 29;

		public const int TYPE_XSTRING = 30;

		public const int TYPE_STRUCTURE = 17;

		public const int TYPE_TABLE = 99;

		public const int TYPE_EXCEPTION = 98;

		public const char IDOC_VERSION_DEFAULT = '0';

		public const char IDOC_VERSION_2 = '2';

		public const char IDOC_VERSION_3 = '3';

		protected internal const int TYPE_ITEM = 133;

		/// <summary>
		/// Parameter flags are distinct powers of two and are meant to be OR-ed together, e.g.
		/// IMPORT|OPTIONAL = 5.
		/// </summary>
		public const int IMPORT_PARAMETER = 1;

		public const int EXPORT_PARAMETER = 2;

		public const int OPTIONAL_PARAMETER = 4;

		public const int UNINITIALIZED_PARAMETER = 8;

		public const int INACTIVE_PARAMETER = 16;

		protected internal const int OMITTED_PARAMETER = 32;

		protected internal const int HIDDEN_PARAMETER = 64;

		public const byte STATE_DISCONNECTED = (byte)1;

		public const byte STATE_CONNECTED = (byte)2;

		/// <summary>
		/// The server states STOPPED and STARTED share the values 1 and 2 with the connection
		/// states DISCONNECTED and CONNECTED. The valid set therefore depends on the object being
		/// tested.
		/// </summary>
		public const byte STATE_STOPPED = (byte)1;

		public const byte STATE_STARTED = (byte)2;

		public const byte STATE_BUSY = (byte)4;

		public const byte STATE_LISTENING = (byte)8;

		public const byte STATE_USED = (byte)16;

		public const byte STATE_TRANSACTION = (byte)32;

		public const byte STATE_SUSPENDED = (byte)64;

		public const byte SNC_OPEN = (byte)1;

		public const byte SNC_INTEGRITY = (byte)2;

		public const byte SNC_PRIVACY = (byte)3;

		public const byte SNC_DEFAULT = (byte)8;

		public const byte SNC_MAX = (byte)9;

		private const string JCO_VERSION = "jco.version";

		private const string JCO_TRACE_LEVEL = "jco.trace_level";

		private const string JCO_TRACE_PATH = "jco.trace_path";

		private const string JCO_HTML_TABLE_MAX_ROWS = "jco.html.table_max_rows";

		private const string JCO_HTML_BACKGROUND = "jco.html.background";

		private const string JCO_HTML_TABLE_HEADER_BACKGROUND1 = "jco.html.table_header_background1";

		private const string JCO_HTML_TABLE_HEADER_FOREGROUND1 = "jco.html.table_header_foreground1";

		private const string JCO_HTML_TABLE_HEADER_BACKGROUND2 = "jco.html.table_header_background2";

		private const string JCO_HTML_TABLE_HEADER_FOREGROUND2 = "jco.html.table_header_foreground2";

		private const string JCO_HTML_TABLE_HEADER_BACKGROUND3 = "jco.html.table_header_background3";

		private const string JCO_HTML_TABLE_BORDER = "jco.html.table_border";

		private const string JCO_HTML_TABLE_ROW_BACKGROUND1 = "jco.html.table_row_background1";

		private const string JCO_HTML_TABLE_ROW_BACKGROUND2 = "jco.html.table_row_background2";

		private const string JCO_HTML_FONT_FACE = "jco.html.font_face";

		private const string JCO_HTML_FONT_SIZE = "jco.html.font_size";

		private const string JCO_JDSR_COMP_NAME = "jco.jdsr.comp_name";

		private const string JCO_JDSR = "jco.jdsr";

		private const string JCO_JARM = "jco.jarm";

		private const string JCO_WEBAS_JDSR = "jco.webas.jdsr";

		private const string JCO_WEBAS_IGNORE_JDSR_ERROR = "jco.webas.ignore_jdsr_error";

		private const int MONITOR_JARM = 1;

		private const int MONITOR_JDSR = 2;

		private const int MONITOR_WEBAS_JDSR = 4;

		/// <summary>
		/// 7 = MONITOR_JARM | MONITOR_JDSR | MONITOR_WEBAS_JDSR, the bits that setProperty sets in
		/// jco_mode.
		/// </summary>
		private const int MONITOR_ON = 7;

		private const int WEBAS_IGNORE_JDSR_ERROR = 16;

		/// <summary>The value of this property represents the current trace level.</summary>
		///
		/// <returns> The trace level.</returns>
		///
		/// <seealso cref="RemoteFunctions.setTraceLevel(int)"/>
		/// <seealso cref="RemoteFunctions.fireTrace(int, String)"/>
		public static int getTraceLevel()
		{
			return trace_level;
		}

		/// <summary>Fires a trace message to all <c>TraceListener</c>s' <c>trace</c> method if the
		/// level number given is less than or equal to the current trace level. Trace messages may help in
		/// analyzing JCO errors.</summary>
		///
		/// <param name="level">The trace level of the message (value from 0 to 12, see corresponding constants).</param>
		/// <param name="message">The message that contains the trace information.</param>
		///
		/// <seealso cref="RemoteFunctions.getTraceLevel"/>
		public static void fireTrace(int level, string message)
		{
			try
			{
				// Level 0 messages pass whenever trace_level is 0 or more.
				if (level > trace_level)
				{
					return;
				}
				// With no listeners registered, or a null list, messages go to standard output,
				// subject to the same level filter.
				if (trace_listeners == null || trace_listeners.size() == 0)
				{
					java.lang.System.@out.println(message);
				}
				else
				{
					lock (trace_listeners)
					{
						// Listeners run on a copy. A listener that adds a listener re-enters the
						// lock on the same thread and changes only the original Vector, never the
						// one being enumerated.
						java.util.Vector listeners = (java.util.Vector)trace_listeners.clone();
						java.util.Enumeration enumeration = listeners.elements();
						while (enumeration.hasMoreElements())
						{
							RemoteFunctions.TraceListener traceListener = (RemoteFunctions.TraceListener)enumeration.nextElement();
							traceListener.trace(level, message);
						}
					}
				}
			}
			catch (RemoteFunctions.Exception)
			{
			}
		}

		/// <summary>Tests a JAVA code page for conversion errors.</summary>
		///
		/// <param name="codepage">The name of the code page. See the JavaDoc documentation of <c>String</c> in package <code>java.lang</code>
		/// that is part of the standard JAVA SE distribution, to learn how the name is defined.</param>
		/// <param name="mode">The test mode passed to the middleware's conversion test.</param>
		[Obsolete]
		public static void testCodepage(string codepage, int mode)
		{
			// Any other middleware returns here without output.
			if (!(middleware is MiddlewareRFC))
			{
				return;
			}
			char[] character = new char[1];
			string text = "";
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			// Every UTF-16 code unit from 0 to 65535 is tried, one char at a time.
			for (int i = 0; i <= 65535; i++)
			{
				character[0] = (char)i;
				text = new string(character);
				try
				{
					byte[] bytes = java.lang.String.instancehelper_getBytes(text, codepage);
					if (bytes == null || bytes.Length == 0)
					{
						continue;
					}
					if (bytes.Length == 1 && bytes[0] == 63 && i != 63)
					{
						continue;
					}
				}
				catch (java.lang.Exception)
				{
					continue;
				}
				stringBuffer.append((char)i);
			}
			text = stringBuffer.toString();
			java.lang.System.@out.println("Found " + text.Length + " convertable characters for codepage " + codepage);
			try
			{
				char[] charsIn = text.ToCharArray();
				// expectedBytes is computed by the same call, so the two arrays are equal and
				// serve as input and reference.
				byte[] bytesIn = java.lang.String.instancehelper_getBytes(text, codepage);
				char[] expectedChars = text.ToCharArray();
				byte[] expectedBytes = java.lang.String.instancehelper_getBytes(text, codepage);
				// The output buffers match the input lengths. The comparison loops below assume
				// the middleware fills exactly that many elements.
				char[] charsOut = new char[charsIn.Length];
				byte[] bytesOut = new byte[bytesIn.Length];
				MiddlewareRFC.testCodepage(bytesIn, charsOut, charsIn, bytesOut, codepage, mode);
				java.lang.System.@out.println("Checking unicode to bytes conversion");
				int errors = 0;
				for (int j = 0; j < expectedBytes.Length; j++)
				{
					if (expectedBytes[j] != bytesOut[j])
					{
						java.lang.System.@out.println("Byte " + Codecs.Hex.encode(expectedBytes[j]) + " != " + Codecs.Hex.encode(bytesOut[j]) + " at " + j);
						errors++;
					}
				}
				java.lang.System.@out.println(errors + " char-to-byte errors out of " + expectedBytes.Length + " bytes in codepage " + codepage);
				java.lang.System.@out.println("Checking bytes to unicode conversion");
				errors = 0;
				for (int k = 0; k < expectedChars.Length; k++)
				{
					if (expectedChars[k] != charsOut[k])
					{
						java.lang.System.@out.println("!!! Char " + Codecs.Hex.encode(expectedChars[k]) + " != " + Codecs.Hex.encode(charsOut[k]) + " at " + k);
						errors++;
					}
				}
				java.lang.System.@out.println(errors + " byte-to-char errors out of " + expectedChars.Length + " chars  in codepage " + codepage);
			}
			catch (java.lang.Exception ex)
			{
				fireTrace(0, "[JAV-LAYER] JCO.testCodepageConverter: Could not convert " + codepage);
				ex.printStackTrace();
				return;
			}
			java.lang.System.@out.println("Done with codepage " + codepage);
		}

		protected internal static string CRLF
		{
			[HideFromJava]
			get
			{
				return LineSeparator;
			}
		}

		/// <summary>Gets the value of a specific configuration property.</summary>
		///
		/// <param name="key">The name of the configuration property.</param>
		///
		/// <returns>The value of the configuration property with a specific name.</returns>
		///
		/// <seealso cref="RemoteFunctions.setProperty(String, String)"/>
		public static string getProperty(string key)
		{
			// Properties.get does not consult the defaults that getProperty(String) would, so a
			// key not put directly returns null.
			return (string)properties.get((object)key);
		}

		protected internal static java.util.Properties properties
		{
			[HideFromJava]
			get
			{
				return DefaultProperties;
			}
		}

		/// <summary>Sets the value of a specific property of the current middleware implementation layer.</summary>
		///
		/// <param name="key">The name of the middleware-specific property.</param>
		/// <param name="value">The value of the middleware-specific property.</param>
		///
		/// <seealso cref="RemoteFunctions.setMiddlewareLayer(String)"/>
		public static void setMiddlewareProperty(string key, string value)
		{
			middleware.setProperty(key, value);
		}

		/// <summary>Sets the value of a specific configuration property.</summary>
		///
		/// <param name="key">The name of the configuration property.</param>
		/// <param name="value">The value of the configuration property.</param>
		///
		/// <seealso cref="RemoteFunctions.getProperty(String)"/>
		public static void setProperty(string key, string value)
		{
			if (trace_level > 0)
			{
				fireTrace(1, "[JAV-LAYER] JCO.setProperty(" + ((key != null) ? key : "null") + ", " + ((value != null) ? value : "null") + ")");
			}
			// The trace above runs first, so a call with a null key or value is still logged with
			// "null" before it is ignored.
			if (key == null || value == null)
			{
				return;
			}
			if (key.Equals(JCO_JARM))
			{
				if (!value.Equals("0") && !value.Equals("1"))
				{
					// The exception is thrown before the store at the end, so a rejected value
					// never reaches the property table.
					throw new Exception(131, "JCO_ERROR_ILLEGAL_ARGUMENT", "Allowed values for " + JCO_JARM + " are 0 or 1.");
				}
				// The stored value, defaulting to "0", is compared first, so setting a value that
				// is already current skips the state change and the middleware call.
				if (!properties.getProperty(JCO_JARM, "0").Equals(value))
				{
					Jarm.setState(value);
					// Monitoring stays on while JDSR (bit 2 of jco_mode) is still active, so
					// switching JARM to "0" reports "0" to the middleware only when both are off.
					setMiddlewareProperty("jco.middleware.monitoring", value.Equals("0") && (jco_mode & 2) == 0 ? "0" : "1");
					if (value.Equals("0"))
					{
						// -2 is every bit except 1, so this clears only the JARM bit and keeps the
						// JDSR, WEBAS and ignore-error bits.
						jco_mode &= -2;
					}
					else
					{
						jco_mode |= 1;
					}
				}
			}
			else if (key.Equals(JCO_JDSR))
			{
				if (!value.Equals("0") && !value.Equals("1"))
				{
					throw new Exception(131, "JCO_ERROR_ILLEGAL_ARGUMENT", "Allowed values for " + JCO_JDSR + " are 0 or 1.");
				}
				if (!properties.getProperty(JCO_JDSR, "0").Equals(value))
				{
					Dsr.setState(value);
					// Mirror of the JARM case: monitoring goes to "0" only when JARM (bit 1) is
					// also off.
					setMiddlewareProperty("jco.middleware.monitoring", value.Equals("0") && (jco_mode & 1) == 0 ? "0" : "1");
					if (value.Equals("0"))
					{
						// -3 clears only bit 2 (JDSR).
						jco_mode &= -3;
					}
					else
					{
						jco_mode |= 2;
					}
				}
			}
			else if (key.Equals(JCO_JDSR_COMP_NAME))
			{
				Dsr.setDsrComponentName(value);
			}
			else if (key.Equals(JCO_WEBAS_JDSR))
			{
				if (!value.Equals("0") && !value.Equals("1"))
				{
					throw new Exception(131, "JCO_ERROR_ILLEGAL_ARGUMENT", "Allowed values for " + JCO_WEBAS_JDSR + " are 0 or 1.");
				}
				if (!properties.getProperty(JCO_WEBAS_JDSR, "0").Equals(value))
				{
					setMiddlewareProperty("jco.middleware.monitoring", value);
					if (value.Equals("0"))
					{
						// -5 clears only bit 4 (WEBAS JDSR).
						jco_mode &= -5;
					}
					else
					{
						jco_mode |= 4;
					}
				}
			}
			else if (key.Equals(JCO_WEBAS_IGNORE_JDSR_ERROR))
			{
				if (value.Equals("0") || value.Equals("1"))
				{
					if (value.Equals("0"))
					{
						// -17 clears only bit 16, which lies outside MONITOR_ON (7 = 1|2|4).
						jco_mode &= -17;
					}
					else
					{
						jco_mode |= 16;
					}
				}
			}
			else if (key.Equals(JCO_TRACE_LEVEL))
			{
				// parseInt throws on non-numeric text; the method then exits before the property
				// is stored.
				trace_level = java.lang.Integer.parseInt(value);
				// This needs a middleware loaded by setMiddlewareLayer.
				middleware.setTraceLevel(trace_level);
			}
			else if (key.Equals(JCO_TRACE_PATH) && value != null)
			{
				TraceWriter.start(value);
			}
			// Every key that got past the null check ends up here, including keys with no special
			// handling.
			properties.put((object)key, (object)value);
		}

		/// <summary>Returns the singleton provided by the middleware layer that can be used to get client connections</summary>
		///
		/// <returns>the pool manager</returns>
		///
		/// <seealso cref="RemoteFunctions.PoolManager"/>
		public static RemoteFunctions.PoolManager getClientPoolManager()
		{
			return RemoteFunctions.PoolManager.singleton();
		}

		protected internal static byte getJCOType(char type)
		{
			switch (type)
			{
				case 'C':
					return 0;
				case 'I':
					return 8;
				case 'N':
					return 6;
				case 'P':
					return 2;
				case 'D':
					return 1;
				case 'T':
					return 3;
				case 'F':
					return 7;
				case 'X':
					return 4;
				case 'g':
					return TYPE_STRING;
				case 'y':
					return TYPE_XSTRING;
				case 's':
					return 9;
				case 'b':
					return TYPE_INT1;
				case 'u':
					return TYPE_STRUCTURE;
				// 'u' and 'v' both map to TYPE_STRUCTURE, so getJCOTypeChar always turns a
				// structure back into 'u'.
				case 'v':
					return TYPE_STRUCTURE;
				case 'h':
					return TYPE_TABLE;
				case 'E':
					return TYPE_EXCEPTION;
				default:
					// -1 narrowed to a byte reads back as 255 when widened to int.
					return unchecked((byte)TYPE_INVALID);
			}
		}

		protected internal static char getJCOTypeChar(int type)
		{
			switch (type)
			{
				case 0:
					return 'C';
				case 1:
					return 'D';
				case 2:
					return 'P';
				case 3:
					return 'T';
				case 4:
					return 'X';
				case 6:
					return 'N';
				case 7:
					return 'F';
				case 8:
					return 'I';
				case 9:
					return 's';
				case TYPE_INT1:
					return 'b';
				case TYPE_STRUCTURE:
					return 'u';
				case TYPE_STRING:
					return 'g';
				case TYPE_XSTRING:
					return 'y';
				case TYPE_EXCEPTION:
					return 'E';
				case TYPE_TABLE:
					return 'h';
				// Types without a case, such as TYPE_ITAB (5) or TYPE_INVALID, fall back to 'C'.
				default:
					return 'C';
			}
		}

		protected internal static string getJCOTypeString(int type)
		{
			switch (type)
			{
				case 0:
					return "CHAR";
				case 1:
					return "DATE";
				case 2:
					return "BCD";
				case 3:
					return "TIME";
				case 4:
					return "BYTE";
				case 6:
					return "NUM";
				case 7:
					return "FLOAT";
				case 8:
					return "INT";
				case 9:
					return "INT2";
				case TYPE_INT1:
					return "INT1";
				case TYPE_STRUCTURE:
					return "STRUCTURE";
				case TYPE_STRING:
					return "STRING";
				case TYPE_XSTRING:
					return "XSTRING";
				case TYPE_EXCEPTION:
					return "EXCEPTION";
				case TYPE_TABLE:
					return "TABLE";
				// Same fallback as getJCOTypeChar: unknown types read as CHAR.
				default:
					return "CHAR";
			}
		}

		protected internal RemoteFunctions()
		{
		}

		/// <summary>Tests a JAVA code page for conversion errors in the default test mode.</summary>
		///
		/// <param name="codepage">The name of the code page.</param>
		[Obsolete]
		public static void testCodepage(string codepage)
		{
			testCodepage(codepage, 0);
		}

		public static IMiddleware getMiddlewareImplementation()
		{
			return middleware;
		}

		public static string getMiddlewareLayer()
		{
			return middleware_layer;
		}

		/// <summary>Defines the concrete implementation of the middleware layer that shall be used by JCO sub layer.</summary>
		///
		/// <param name="middleware_layer">The concrete implementation of the middleware layer.</param>
		///
		/// <seealso cref="RemoteFunctions.setMiddlewareProperty(String, String)"/>
		public static void setMiddlewareLayer(string middleware_layer)
		{
			// middleware_class is set only after a successful load, so the early return fires only
			// for a layer that actually loaded.
			if (middleware_class != null && middleware_class.getName().Equals(middleware_layer))
			{
				return;
			}
			// The name is stored before loading. If loading fails, getMiddlewareLayer returns the
			// new name while middleware still holds the previous instance.
			RemoteFunctions.middleware_layer = middleware_layer;
			try
			{
				java.lang.Class loaded_class = java.lang.Class.forName(middleware_layer);
				middleware = (IMiddleware)loaded_class.newInstance();
				middleware_class = loaded_class;
			}
			catch (java.lang.Exception ex)
			{
				fireTrace(0, "[JAV-LAYER] JCO.classInitialize(): Could not load middleware layer '" + RemoteFunctions.middleware_layer + "'" + CRLF + ex.getMessage());
				// Load and instantiation failures are reported with error code 106 and the
				// underlying message.
				throw new Exception(106, "JCO_ERROR_RESOURCE", ex.getMessage());
			}
		}

		/// <summary>Gets the JCO version number of the jCo standalone implementation (both client and server implementations).</summary>
		///
		/// <returns> The version number, for example 2.1.0 (14-12-2004).</returns>
		public static string getVersion()
		{
			// Reads the "jco.version" property, not the VERSION constant.
			return getProperty("jco.version");
		}

		public static string[][] getPropertyInfo()
		{
			return pinfo;
		}

		public static java.util.Properties getProperties()
		{
			return properties;
		}

		/// <summary>Gets the version number of the middleware implementation.</summary>
		///
		/// <returns> The version number.</returns>
		///
		/// <seealso cref="RemoteFunctions.getMiddlewareImplementation"/>
		public static string getMiddlewareVersion()
		{
			return middleware.getVersion();
		}

		/// <summary>Gets the value of a specific configuration property of the middleware implementation.</summary>
		///
		/// <param name="key">The name of the configuration property.</param>
		///
		/// <returns>The value of the configuration property with a specific name.</returns>
		///
		/// <seealso cref="RemoteFunctions.setMiddlewareProperty(String, String)"/>
		public static string getMiddlewareProperty(string key)
		{
			return middleware.getProperty(key);
		}

		public static string[][] getMiddlewarePropertyInfo()
		{
			return middleware.getPropertyInfo();
		}

		/// <summary>Sets the current trace level.</summary>
		///
		/// <param name="level">The trace level.</param>
		///
		/// <seealso cref="RemoteFunctions.getTraceLevel"/>
		public static void setTraceLevel(int level)
		{
			// Goes through setProperty so the stored property, trace_level and the middleware's
			// level stay in step.
			setProperty("jco.trace_level", java.lang.String.valueOf(level));
		}

		/// <summary>Sets the path and the base name of the trace file.</summary>
		///
		/// <param name="path">The path to the trace file and the trace file base name.</param>
		public static void setTracePath(string path)
		{
			setProperty("jco.trace_path", path);
		}

		/// <summary>Adds a <c>TraceListener</c>. Every message with a lower or equal trace level then the current trace level is
		/// reported to all previously registered <c>TraceListener</c>s.</summary>
		///
		/// <param name="listener">The <c>TraceListener</c> to add.</param>
		///
		/// <seealso cref="RemoteFunctions.TraceListener"/>
		public static void addTraceListener(RemoteFunctions.TraceListener listener)
		{
			// The Vector allows duplicates, so a listener added twice receives each message twice.
			lock (trace_listeners)
			{
				trace_listeners.addElement((object)listener);
			}
		}
	}
}
