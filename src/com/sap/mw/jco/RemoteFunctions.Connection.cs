namespace com.sap.mw.jco
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using System;
	public partial class RemoteFunctions : java.lang.Object
	{
		public partial class Table : global::com.sap.mw.jco.RemoteFunctions.Record, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
		{
			[LineNumberTable(new byte[] {208, 64, 248, 239, 35, 167, 231, 91, 104})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Table(com.sap.mw.jco.RemoteFunctions.Table value) : base(4, value.getMetaData())
			{
				row_capacity = 0;
				row_capacity_increment = 0;
				copyContent((com.sap.mw.jco.RemoteFunctions.Record)value, (com.sap.mw.jco.RemoteFunctions.Record)this);
			}

			[LineNumberTable(new byte[] {208, 65, 6, 239, 21, 167, 231, 109, 108, 230, 69, 121, 103, 105, 102, 156, 114, 151, 233, 56, 243, 74, 103})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Table(com.sap.mw.jco.RemoteFunctions.Structure value) : base(4, value.getMetaData())
			{
				row_capacity = 0;
				row_capacity_increment = 0;
				row_length = value.row_length;
				appendRow();
				global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_2(value.data, 0, data, 0, row_length);
				for (int i = 0; i < value.num_odata; i++)
				{
					object obj = value.odata[i];
					if (obj != null)
					{
						if (obj is global::com.sap.mw.jco.RemoteFunctions.Record)
						{
							obj = ((global::com.sap.mw.jco.RemoteFunctions.Record)obj).clone();
						}
						else if (obj is string)
						{
							obj = (string)obj;
						}
						else if (obj is byte[])
						{
							obj = (byte[])((byte[])obj).Clone();
						}
					}
					odata[i] = obj;
				}
				modified = true;
			}

			[LineNumberTable(new byte[] {208, 65, 56, 103})]
			[Obsolete]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal static void copyRaw(global::com.sap.mw.jco.RemoteFunctions.Structure src, global::com.sap.mw.jco.RemoteFunctions.Table dest)
			{
				dest.copyRaw(src);
			}

			[LineNumberTable(new byte[] {208, 65, 69, 191, 7, 250, 69, 103, 103, 104, 103})]
			[Obsolete]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal static void copyRaw(global::com.sap.mw.jco.RemoteFunctions.Table src, int srcrow, global::com.sap.mw.jco.RemoteFunctions.Table dest, int destrow)
			{
				if (srcrow < 0 || srcrow >= src.num_rows || destrow < 0 || destrow > dest.num_rows)
				{
					throw new global::com.sap.mw.jco.RemoteFunctions.Exception(131, "JCO_ERROR_ILLEGAL_ARGUMENT", "Illegal row number in source or destination table.");
				}
				int savedRow = dest.row;
				dest.row = destrow;
				dest.copyRaw((global::com.sap.mw.jco.RemoteFunctions.Record)src, srcrow);
				dest.row = savedRow;
			}

			[LineNumberTable(new byte[]
			{
				208, 65, 156, 139, 218, 119,
				103
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void addInfo(string name, int type, int length, int offset, int decimals, string sdefault, string description, int flags, object tab_meta, com.sap.mw.jco.IExtendedFieldMetaData extended)
			{
				if (!isEmpty())
				{
					throw new global::com.sap.mw.jco.RemoteFunctions.Exception(128, "JCO_ERROR_NOT_SUPPORTED", "Changing of metadata is not allowed if the table already contains data. Please consult JCo documentation.");
				}
				base.addInfo(name, type, length, offset, decimals, sdefault, description, flags, tab_meta, extended);
				row_capacity = 0;
			}

			public bool isFirstRow()
			{
				return (num_rows > 0) && row == 0;
			}

			public bool isLastRow()
			{
				return (num_rows > 0) && row == (num_rows - 1);
			}

			public int getNumRows()
			{
				return num_rows;
			}

			public int getNumColumns()
			{
				return num_fields;
			}

			[LineNumberTable(new byte[] {208, 66, 110, 102})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void deleteAllRows()
			{
				clear();
			}

			public void lastRow()
			{
				row = ((num_rows > 0) ? (num_rows - 1) : 0);
			}

			[LineNumberTable(new byte[] {208, 66, 145, 127, 7, 127, 0})]
			public bool nextRow()
			{
				row = row + 1;
				bool result = row < num_rows;
				if (row >= num_rows)
				{
					row = num_rows - 1;
				}
				return result;
			}

			[LineNumberTable(new byte[] {208, 66, 166, 127, 2, 115})]
			public bool previousRow()
			{
				row = row - 1;
				bool result = row >= 0;
				if (row < 0)
				{
					row = 0;
				}
				return result;
			}

			public int getRow()
			{
				return row;
			}

			public virtual void setRow(int pos)
			{
				row = pos;
				if (row < 0)
				{
					row = 0;
				}
				else if (row >= num_rows)
				{
					row = ((num_rows > 0) ? (num_rows - 1) : 0);
				}
			}

			[LineNumberTable(new byte[] {208, 67, 25, 108})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void deleteRow()
			{
				deleteRow(row);
			}

			[HideFromJava]
			static Table()
			{
			}
		}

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

			protected internal long rfc_handle;

			protected internal long codepage_converter;

			protected internal int connection_cpc_mode;

			protected internal byte state;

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
					connection.properties = (java.util.Properties)((java.util.Hashtable)properties).clone();
					connection.rfc_handle = 0L;
					if (dsr_monitor != null)
					{
						connection.dsr_monitor = new global::com.sap.mw.jco.util.Dsr();
					}
					connection.last_active_timestamp = java.lang.System.currentTimeMillis();
					return connection;
				}
				catch (java.lang.CloneNotSupportedException)
				{
				}
				return null;
			}

			[LineNumberTable(new byte[] {167, 142, 240, 69, 127, 7, 101, 161})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal override void finalize()
			{
				try
				{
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
					connection_cpc_mode = java.lang.Integer.parseInt(properties.getProperty("jco.cpc.ignore_icons", "0"));
				}
				catch (java.lang.NumberFormatException)
				{
					connection_cpc_mode = 0;
				}
				if (properties.getProperty("jco.client.idle_timeout", (string)null) != null)
				{
					try
					{
						int timeout = java.lang.Integer.parseInt(properties.getProperty("jco.client.idle_timeout"));
						if (timeout <= 0)
						{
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

		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		[Implements(new string[]
		{
			"java.lang.Runnable"
		})]
		[SourceFile("JCO.java")]
		public partial class Server : global::com.sap.mw.jco.RemoteFunctions.Connection, java.lang.Runnable
		{
			private object m_semaphore;

			private int m_call_model;

			[ConstantValue(1)]
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private int TABLE_COPY;

			private int m_dispatch_mode;

			private int m_startup_delay;

			private int m_max_startup_delay;

			[Modifiers(Modifiers.Private | Modifiers.Volatile)]
			private global::com.sap.mw.jco.IServerThread m_thread;

			private global::com.sap.mw.jco.IRepository m_repository;

			protected internal global::com.sap.mw.jco.IMiddleware.IServer m_middleware;

			public const int AUTHORIZATION_MODE_SNC = 0;

			public const int AUTHORIZATION_MODE_BASIC = 1;

			public const int FUNCTION_MODEL = 0;

			public const int REQUEST_RESPONSE_MODEL = 1;

			private const string JCO_MAX_STARTUP_DELAY = "jco.server.max_startup_delay";

			private static object serverClass;

			[LineNumberTable(new byte[]
			{
				183, 146, 232, 1, 171, 167, 103, 231,
				70, 167, 231, 112, 113, 150, 127, 19,
				103, 102, 145, 107
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Server(java.util.Properties properties, global::com.sap.mw.jco.IServerThread thread, global::com.sap.mw.jco.IRepository repository)
			{
				m_semaphore = new object();
				m_call_model = 0;
				TABLE_COPY = 1;
				m_dispatch_mode = 1;
				m_startup_delay = 0;
				m_max_startup_delay = -1;
				if (thread != null && !((object)thread is java.lang.Thread))
				{
					throw new java.lang.IllegalArgumentException("thread argument must be subclass of Thread");
				}
				global::com.sap.mw.jco.IServerThread serverThread;
				if (thread != null)
				{
					serverThread = thread;
				}
				else
				{
					serverThread = new global::com.sap.mw.jco.RemoteFunctions.ServerThread(this);
				}
				m_thread = serverThread;
				m_repository = repository;
				if (properties != null)
				{
					this.properties = (java.util.Properties)((java.util.Hashtable)properties).clone();
				}
				m_middleware = global::com.sap.mw.jco.RemoteFunctions.Server.getServerInterface();
			}

			[LineNumberTable(new byte[] {153, 151, 159, 3, 112, 223, 27, 108})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Synchronized)]
			protected internal static global::com.sap.mw.jco.IMiddleware.IServer getServerInterface()
			{
				if (global::com.sap.mw.jco.RemoteFunctions.Server.serverClass == null)
				{
					global::com.sap.mw.jco.RemoteFunctions.Server.serverClass = ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::com.sap.mw.jco.RemoteFunctions.Server).TypeHandle);
				}
				object obj = global::com.sap.mw.jco.RemoteFunctions.Server.serverClass;
				global::System.Threading.Monitor.Enter(obj);
				try
				{
					global::com.sap.mw.jco.IMiddleware iMiddleware = (global::com.sap.mw.jco.IMiddleware)global::com.sap.mw.jco.RemoteFunctions.middleware_class.newInstance();
					return iMiddleware.getServerInterface();
				}
				catch (global::System.Exception ex)
				{
					if (!(global::ikvm.runtime.Util.mapException(ex) is java.lang.Exception))
					{
						throw;
					}
					com.sap.mw.jco.RemoteFunctions.fireTrace(0, "[JAV-LAYER] JCO.Server(): could not get middleware interface");
					return null;
				}
				finally
				{
					global::System.Threading.Monitor.Exit(obj);
				}
			}

			[LineNumberTable(new byte[]
			{
				183, 228, 109, 120, 120, 120
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Server(string gwhost, string gwserv, string progid, global::com.sap.mw.jco.IServerThread thread, global::com.sap.mw.jco.IRepository repository)
				: this((java.util.Properties)null, thread, repository)
			{
				if (gwhost != null)
				{
					((java.util.Hashtable)properties).put((object)"jco.server.gwhost", (object)gwhost);
				}
				if (gwserv != null)
				{
					((java.util.Hashtable)properties).put((object)"jco.server.gwserv", (object)gwserv);
				}
				if (progid != null)
				{
					((java.util.Hashtable)properties).put((object)"jco.server.progid", (object)progid);
				}
			}

			[LineNumberTable(new byte[] {184, 51, 102, 112, 134, 108, 127, 53, 165, 152, 101, 203, 104})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal override void setProperty(string key, string value)
			{
				if (key != null)
				{
					if (key.Equals(JCO_MAX_STARTUP_DELAY))
					{
						if (value != null)
						{
							try
							{
								m_max_startup_delay = java.lang.Integer.parseInt(value);
								if (m_max_startup_delay < 0)
								{
									m_max_startup_delay = -255;
								}
							}
							catch (global::System.Exception ex)
							{
								if (!(global::ikvm.runtime.Util.mapException(ex) is java.lang.Exception))
								{
									throw;
								}
								throw new global::com.sap.mw.jco.RemoteFunctions.Exception(122, "JCO_ERROR_CONVERSION", "Value of property jco.server.max_startup_delay not an integer.");
							}
						}
						else
						{
							m_max_startup_delay = -255;
						}
					}
				}
				base.setProperty(key, value);
			}

			[LineNumberTable(new byte[] {153, 86, 68, 110, 106, 103, 104})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal override void setState(byte state)
			{
				int num = (sbyte)state;
				if ((sbyte)this.state != num)
				{
					int num2 = (sbyte)this.state;
					int num3 = num;
					base.setState((byte)num);
					com.sap.mw.jco.RemoteFunctions.fireServerStateChangeOccurred(this, num2, num3);
				}
			}

			[LineNumberTable(6397)]
			public virtual java.lang.Thread getThread()
			{
				return (java.lang.Thread)(object)m_thread;
			}
		}
	}
}
