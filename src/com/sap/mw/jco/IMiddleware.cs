using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.sap.mw.jco
{
    public abstract class IMiddleware : java.lang.Object
    {
        
        internal static java.util.Properties sharedProperties;
        
        public abstract void setTraceLevel(int i);
        
        public abstract string[][] getPropertyInfo();
        
        public abstract IMiddleware.IServer getServerInterface();
        
        public abstract IMiddleware.IClient getClientInterface();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        protected internal static void Noop()
        {
        }
        
protected internal const string JCO_NAME
                    = "jco.middleware.name";
protected internal const string JCO_VERSION
                    = "jco.middleware.version";
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(94)]
        public string getVersion()
        {
            return properties.getProperty(JCO_VERSION);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(63)]
        public string getProperty(string key)
        {
            return properties.getProperty(key);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
                                {
                                    23, 102, 120, 140
                                })]
        public virtual void setProperty(string key, string value)
        {
            if (key != null)
                if (value != null)
                    properties.put((object) key, (object) value);
                else
                    properties.remove((object) key);
        }
        
        protected internal virtual int getMaxStartupDelay()
        {
            return 3600;
        }
        
        protected internal static java.util.Properties properties
        {
            [HideFromJava]
            get { return IMiddleware.sharedProperties; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(23)]
        public IMiddleware()
        {
        }
        
        public java.util.Properties getProperties()
        {
            return properties;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(85)]
        public string getName()
        {
            return properties.getProperty(JCO_NAME);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
                                {
                                    90, 136, 102, 114, 104, 102, 104, 168
                                })]
        protected internal virtual string findProperty(string key, java.util.Properties props)
        {
            string str = props.getProperty(key);
            if (str == null)
            {
                key = key.Substring(key.LastIndexOf('.') + 1);
                str = props.getProperty(key);
                if (str == null)
                {
                    key = java.lang.String.instancehelper_toUpperCase(key);
                    str = props.getProperty(key);
                }
            }
            return str != null && str.Length > 0 ? str : null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
                                {
                                    110, 134, 105, 98, 101, 36, 210, 103, 
                                    140
                                })]
        protected internal virtual string rightTrim(string str)
        {
            if (str != null)
            {
                int num1 = str.Length - 1;
                int num2;
                for (num2 = num1; num2 >= 0 && str[num2] <= ' '; --num2)
                {
                }
                if (num2 < num1)
                    str = str.Substring(0, num2 + 1);
            }
            return str;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
                                {
                                    160, 73, 108, 173, 114, 108, 173, 104, 
                                    108, 200
                                })]
        protected internal virtual void removeProperty(string key, java.util.Properties props)
        {
            if (props.containsKey((object) key))
            {
                props.remove((object) key);
            }
            else
            {
                key = key.Substring(key.LastIndexOf('.') + 1);
                if (props.containsKey((object) key))
                {
                    props.remove((object) key);
                }
                else
                {
                    key = java.lang.String.instancehelper_toUpperCase(key);
                    if (!props.containsKey((object) key))
                        return;
                    props.remove((object) key);
                }
            }
        }
        
        [LineNumberTable(new byte[]
                                {
                                    160, 98, 103
                                })]
        protected internal virtual void setConnParams(RemoteFunctions.Connection conn, string conn_params)
        {
            conn.conn_params = conn_params;
        }
        
        [LineNumberTable(223)]
        protected internal virtual object getConnObject(RemoteFunctions.Connection conn)
        {
            return conn.conn_object;
        }
        
        [LineNumberTable(new byte[]
                                {
                                    160, 120, 103
                                })]
        protected internal virtual void setConnObject(RemoteFunctions.Connection conn, object conn_object)
        {
            conn.conn_object = conn_object;
        }
        
        [LineNumberTable(new byte[]
                                {
                                    160, 131, 103
                                })]
        protected internal virtual void setAttributes(
          RemoteFunctions.Connection conn,
          RemoteFunctions.Attributes attributes)
        {
            conn.attributes = attributes;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
                                {
                                    159, 79, 164, 103
                                })]
        protected internal virtual void setState(RemoteFunctions.Server server, byte state)
        {
            server.setState(state);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
                                {
                                    160, 150, 102
                                })]
        protected internal virtual void ensureBufferCapacity(RemoteFunctions.Record record)
        {
            record.ensureBufferCapacity();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
                                {
                                    160, 161, 103, 107, 103, 103
                                })]
        protected internal virtual void appendRows(RemoteFunctions.Table table, int num_rows)
        {
            if (num_rows == 1)
                table.appendRow();
            else if (num_rows <= 1)
                return;
            else
                table.appendRows(num_rows);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
                                {
                                    160, 177, 230, 69, 126, 103
                                })]
        protected internal virtual void trimToRows(RemoteFunctions.Table table)
        {
            table.trimToRows();
            for (int index = 0; index < table.opcode.Length; ++index)
                table.opcode[index] = (byte) 0;
            table.delta = null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(307)]
        protected internal virtual RemoteFunctions.Function getFunction(RemoteFunctions.Server server, string function_name)
        {
            return server.getFunction(function_name);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(331)]
        protected internal virtual bool checkAuthorization(RemoteFunctions.Server server, string function_name, int authorization_mode, string authorization_partner, byte[] authorization_key)
        {
            return server.checkAuthorization(function_name, authorization_mode, authorization_partner, authorization_key);
        }
        
        [ThrowsAttribute(new string[] {"java.lang.Exception"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
                                {
                                    160, 229, 103
                                })]
        protected internal virtual void handleRequest(RemoteFunctions.Server server, RemoteFunctions.Function function)
        {
            server.handleRequest(function);
        }
        
        [LineNumberTable(new byte[]
                                {
                                    160, 239, 110, 110, 111, 111, 111, 111, 
                                    111, 111
                                })]
        protected internal virtual void addTiming(
          RemoteFunctions.Throughput throughput,
          long num_calls,
          long time_marshall,
          long time_unmarshall,
          long time_middleware,
          long time_handle_request,
          long time_total,
          long num_sent_bytes,
          long num_received_bytes)
        {
            throughput.num_calls += num_calls;
            throughput.time_marshall += time_marshall;
            throughput.time_unmarshall += time_unmarshall;
            throughput.time_middleware += time_middleware;
            throughput.time_handle_request += time_handle_request;
            throughput.time_total += time_total;
            throughput.num_sent_bytes += num_sent_bytes;
            throughput.num_received_bytes += num_received_bytes;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
                                {
                                    161, 3, 104, 109
                                })]
        protected internal virtual bool toBoolean(string arg)
        {
            if (arg == null)
                return false;
            string lower = java.lang.String.instancehelper_toLowerCase(java.lang.String.instancehelper_trim(arg));
            return lower == "1" || lower == "true" || lower == "yes";
        }
        
        [LineNumberTable(31)]
        static IMiddleware()
        {
            IMiddleware.sharedProperties = new java.util.Properties();
        }
        
[SourceFile("IMiddleware.java")]
        [InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Abstract
                                                    | Modifiers.Interface)]
        public interface IClient
        {
            string[][] getPropertyInfo();
            
            void initialize(RemoteFunctions.Client jcoc, java.util.Properties p);
            
            void connect(RemoteFunctions.Client jcoc, string str);
            
            void disconnect(RemoteFunctions.Client jcoc);
            
            void abort(RemoteFunctions.Client jcoc, string str);
            
            void reset(RemoteFunctions.Client jcoc);
            
            bool isAlive(RemoteFunctions.Client jcoc);
            
            void getAttributes(RemoteFunctions.Client jcoc);
            
            void execute(RemoteFunctions.Client jcoc, string str1, RemoteFunctions.ParameterList jcopl1, RemoteFunctions.ParameterList jcopl2, RemoteFunctions.ParameterList jcopl3, RemoteFunctions.ParameterList jcopl4, string str2, string str3, int i);
            
            void confirmTID(RemoteFunctions.Client jcoc, string str);
            
            string createTID(RemoteFunctions.Client jcoc);
        }
        
[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Abstract
                                                    | Modifiers.Interface), SourceFile("IMiddleware.java")]
        public interface IServer
        {
            string[][] getPropertyInfo();
            
            void getAttributes(RemoteFunctions.Server jcos);
            
            void disconnect(RemoteFunctions.Server jcos);
            
            void abort(RemoteFunctions.Server jcos, string str);
            
            bool isAlive(RemoteFunctions.Server jcos);
            
            void initialize(RemoteFunctions.Server jcos, java.util.Properties p);
            
            void listen(RemoteFunctions.Server jcos, string str);
        }
    }
}
