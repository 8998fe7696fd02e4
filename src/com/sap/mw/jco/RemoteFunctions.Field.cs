using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions : java.lang.Object
	{
		public partial class Response : RemoteFunctions.ParameterList, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				208,
				67,
				138,
				105,
				113,
				103,
				103
			})]
			protected internal Response(IMetaData response_meta_data, IMetaData request_meta_data, RemoteFunctions.AbapException[] exception_list) : base(response_meta_data)
			{
				this.rec_type = (byte)(this.rec_type | RemoteFunctions.OMITTED_PARAMETER);
				this.dependant_meta_data = request_meta_data;
				this.exception_list = exception_list;
				GC.KeepAlive(this);
			}

			[LineNumberTable(17416)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override RemoteFunctions.AbapException[] getExceptionList()
			{
				return base.getExceptionList();
			}

			[LineNumberTable(17425)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override RemoteFunctions.AbapException getException(string key)
			{
				return base.getException(key);
			}

			[HideFromJava]
			static Response()
			{
			}
		}

		[SourceFile("JCO.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		[Implements(new string[]
		{
			"java.lang.Cloneable",
			"java.io.Serializable"
		})]
		public class Request : RemoteFunctions.ParameterList, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
		{
			private const long serialVersionUID = 110011052001L;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public static void InitializeRequestType()
			{

			}

			[LineNumberTable(new byte[]
			{
				208,
				67,
				76,
				104,
				103,
				113,
				103
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Request(string name, RemoteFunctions.AbapException[] exception_list)
			{
				this.rec_name = name;
				this.rec_type |= 16;
				this.exception_list = exception_list;
				GC.KeepAlive(this);
			}

			[LineNumberTable(new byte[]
			{
				208,
				67,
				88,
				105,
				113,
				103,
				103
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Request(IMetaData request_meta_data, IMetaData response_meta_data, RemoteFunctions.AbapException[] exception_list) : base(request_meta_data)
			{
				this.rec_type |= 16;
				this.dependant_meta_data = response_meta_data;
				this.exception_list = exception_list;
				GC.KeepAlive(this);
			}

			[LineNumberTable(17366)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override RemoteFunctions.AbapException[] getExceptionList()
			{
				return base.getExceptionList();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(17375)]
			public override RemoteFunctions.AbapException getException(string key)
			{
				return base.getException(key);
			}

			[HideFromJava]
			static Request()
			{
			}
		}

		[SourceFile("JCO.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		public class FieldIterator : java.lang.Object
		{
			internal int index;

			private RemoteFunctions.Field[] fields;

			[LineNumberTable(new byte[]
			{
				208,
				40,
				16,
				232,
				61,
				199,
				103,
				140,
				103,
				47,
				168
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public FieldIterator(RemoteFunctions.Record rec)
			{
				this.index = 0;
				int num = rec.getFieldCount();
				this.fields = new RemoteFunctions.Field[num];
				for (int i = 0; i < num; i++)
				{
					this.fields[i] = new RemoteFunctions.Field(rec, i);
				}
			}

			public virtual void reset()
			{
				this.index = 0;
			}

			[LineNumberTable(10394)]
			public virtual bool hasMoreElements()
			{
				return this.index < this.fields.Length;
			}

			[LineNumberTable(10404)]
			public virtual bool hasMoreFields()
			{
				return this.index < this.fields.Length;
			}

			[LineNumberTable(10414)]
			public virtual bool hasNextFields()
			{
				return this.index < this.fields.Length;
			}

			public virtual bool hasPreviousFields()
			{
				return this.index > 0;
			}

			[LineNumberTable(new byte[]
			{
				208,
				40,
				80,
				127,
				14
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object nextElement()
			{
				if (this.index < this.fields.Length)
				{
					return this.fields[this.index++];
				}
				throw new java.util.NoSuchElementException("FieldEnumerator");
			}

			[LineNumberTable(new byte[]
			{
				208,
				40,
				91,
				127,
				14
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual RemoteFunctions.Field nextField()
			{
				if (this.index < this.fields.Length)
				{
					return this.fields[this.index++];
				}
				throw new java.util.NoSuchElementException("FieldEnumerator");
			}

			[LineNumberTable(new byte[]
			{
				208,
				40,
				102,
				127,
				8
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual RemoteFunctions.Field previousField()
			{
				if (this.index > 0)
				{
					return this.fields[--this.index];
				}
				throw new java.util.NoSuchElementException("FieldEnumerator");
			}
		}

		[SourceFile("JCO.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public sealed class Field : java.lang.Object
		{
			private RemoteFunctions.Record record;

			internal int index;

			[LineNumberTable(new byte[]
			{
				208,
				38,
				55,
				104,
				103,
				103
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Field(RemoteFunctions.Record record, int index)
			{
				this.record = record;
				this.index = index;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10068)]
			public object getValue()
			{
				return this.record.getValue(this.index);
			}

			[LineNumberTable(9908)]
			public bool isActive()
			{
				return ((int)this.record.flags[this.index] & 16) == 0;
			}

			[LineNumberTable(9917)]
			public bool isInitialized()
			{
				return ((int)this.record.flags[this.index] & 8) == 0;
			}

			[LineNumberTable(9926)]
			public bool isOptional()
			{
				return ((int)this.record.flags[this.index] & 4) != 0;
			}

			[LineNumberTable(9935)]
			public bool isImport()
			{
				return ((int)this.record.flags[this.index] & 1) != 0;
			}

			[LineNumberTable(9944)]
			public bool isExport()
			{
				return ((int)this.record.flags[this.index] & 2) != 0;
			}

			[LineNumberTable(9953)]
			public bool isStructure()
			{
				return (int)this.record.type[this.index] == RemoteFunctions.TYPE_STRUCTURE;
			}

			[LineNumberTable(9962)]
			public bool isTable()
			{
				return (int)this.record.type[this.index] == RemoteFunctions.TYPE_TABLE;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(9971)]
			public string getName()
			{
				return this.record.getName(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(9980)]
			public int getType()
			{
				return (int)this.record.getType(this.index);
			}

			[Obsolete]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(9990)]
			public int getOffset()
			{
				return this.record.getOffset(this.index);
			}

			[LineNumberTable(9999)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public int getLength()
			{
				return this.record.getLength(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10009)]
			public int getDecimals()
			{
				return this.record.getDecimals(this.index);
			}

			[LineNumberTable(10018)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public string getDefault()
			{
				return this.record.getDefault(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10027)]
			public string getDescription()
			{
				return this.record.getDescription(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10036)]
			public string getTypeAsString()
			{
				return RemoteFunctions.getJCOTypeString(this.record.getType(this.index));
			}

			[LineNumberTable(10045)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public IExtendedFieldMetaData getExtendedFieldMetaData()
			{
				return this.record.getExtendedFieldMetaData(this.index);
			}

			[LineNumberTable(10058)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public string getClassNameOfValue()
			{
				return this.record.getClassNameOfValue(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10078)]
			public string getString()
			{
				return this.record.getString(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10089)]
			public char getChar()
			{
				return this.record.getChar(this.index);
			}

			[LineNumberTable(10100)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public short getShort()
			{
				return this.record.getShort(this.index);
			}

			[LineNumberTable(10110)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public int getInt()
			{
				return this.record.getInt(this.index);
			}

			[LineNumberTable(10121)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public long getLong()
			{
				return this.record.getLong(this.index);
			}

			[LineNumberTable(10132)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public java.math.BigInteger getBigInteger()
			{
				return this.record.getBigInteger(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10142)]
			public double getDouble()
			{
				return this.record.getDouble(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10154)]
			public byte getByte(int index)
			{
				return (byte)this.record.getByte(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10171)]
			public float getFloat()
			{
				return this.record.getFloat(this.index);
			}

			[LineNumberTable(10181)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public java.math.BigDecimal getBigDecimal()
			{
				return this.record.getBigDecimal(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10191)]
			public java.util.Date getDate()
			{
				return this.record.getDate(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10201)]
			public java.util.Date getTime()
			{
				return this.record.getTime(this.index);
			}

			[LineNumberTable(10211)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] getByteArray()
			{
				return this.record.getByteArray(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10222)]
			public java.io.InputStream getBinaryStream()
			{
				return this.record.getBinaryStream(this.index);
			}

			[LineNumberTable(10233)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public java.io.Reader getCharacterStream()
			{
				return this.record.getCharacterStream(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(10243)]
			public RemoteFunctions.Table getTable()
			{
				return this.record.getTable(this.index);
			}

			[LineNumberTable(10253)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RemoteFunctions.Structure getStructure()
			{
				return this.record.getStructure(this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				208,
				39,
				165,
				114
			})]
			public void setValue(object value)
			{
				this.record.setValue(value, this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				208,
				39,
				176,
				114
			})]
			public void setValue(string value)
			{
				this.record.setValue(value, this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				149,
				131,
				99,
				114
			})]
			public void setValue(char value)
			{
				char value2 = value;
				this.record.setValue(value2, this.index);
			}

			[LineNumberTable(new byte[]
			{
				149,
				128,
				67,
				114
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void setValue(short value)
			{
				short value2 = value;
				this.record.setValue(value2, this.index);
			}

			[LineNumberTable(new byte[]
			{
				208,
				39,
				208,
				114
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void setValue(int value)
			{
				this.record.setValue(value, this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				208,
				39,
				219,
				114
			})]
			public void setValue(long value)
			{
				this.record.setValue(value, this.index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				208,
				39,
				239,
				114
			})]
			public void setValue(byte[] value)
			{
				this.record.setValue(value, this.index);
			}

			[LineNumberTable(new byte[]
			{
				208,
				39,
				249,
				114
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void setValue(RemoteFunctions.Structure value)
			{
				this.record.setValue(value, this.index);
			}

			[LineNumberTable(new byte[]
			{
				208,
				40,
				3,
				114
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void setValue(RemoteFunctions.Table value)
			{
				this.record.setValue(value, this.index);
			}
		}

		[SourceFile("JCO.java")]
		[InnerClass(null, Modifiers.Static)]
		public sealed class DataSize : java.lang.Object
		{
			private long meta_bytes;

			private long data_bytes;

			[LineNumberTable(7993)]
			public void addMetaDataBytes(long a)
			{
				this.meta_bytes += a;
			}

			[LineNumberTable(7994)]
			public void addDataBytes(long a)
			{
				this.data_bytes += a;
			}

			[LineNumberTable(new byte[]
			{
				190,
				195,
				104,
				104,
				8
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal DataSize()
			{
				this.meta_bytes = 0L;
				this.data_bytes = 0L;
			}

			public long getMetaDataBytes()
			{
				return this.meta_bytes;
			}

			public long getDataBytes()
			{
				return this.data_bytes;
			}
		}

		[SourceFile("JCO.java")]
		[Implements(new string[]
		{
			"com.sap.mw.jco.IServerThread"
		})]
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		public class ServerThread : java.lang.Thread, IServerThread
		{
			private RemoteFunctions.Server m_server;

			private static int threadId;

			private static object threadIdLock;

			[SpecialName]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void InitializeServerThreadType()
			{

			}

			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synchronized)]
			private static int createThreadId()
			{
				if (RemoteFunctions.ServerThread.threadIdLock == null)
				{
					RemoteFunctions.ServerThread.threadIdLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(RemoteFunctions.ServerThread).TypeHandle);
				}
				lock (RemoteFunctions.ServerThread.threadIdLock)
				{
					return RemoteFunctions.ServerThread.threadId = RemoteFunctions.ServerThread.threadId + 1;
				}
			}

			public virtual RemoteFunctions.Server getServer()
			{
				return this.m_server;
			}

			public ServerThread(RemoteFunctions.Server server)
			{
				this.m_server = server;
				setName(new java.lang.StringBuffer("JCO.ServerThread-").append(createThreadId()).toString());
			}

			public override void run()
			{
				this.m_server.run();
			}

			static ServerThread()
			{
				RemoteFunctions.ServerThread.threadId = 0;
			}
		}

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
