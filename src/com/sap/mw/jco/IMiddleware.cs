/*
 * Holds one static property table shared by every instance and subclass, and reads name, version
 * and other settings from it. Subclasses supply the trace level, property info and the objects
 * that implement the nested IClient and IServer interfaces. The remaining protected members are
 * small helpers: key lookup with fallbacks, string trimming and boolean parsing. Others write
 * fields on connection, table and throughput objects, or pass calls through to server, record and
 * table objects. The nested interfaces pass the client or server object into each call rather than
 * storing it.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.sap.mw.jco
{
    public abstract class IMiddleware : java.lang.Object
    {
        
        /// <summary>
        /// Created once in the static constructor and reached through the static properties
        /// accessor, so a change made through any instance is seen by all of them.
        /// </summary>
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
        
/// <summary>
/// Key under which the name is stored in the shared table; getName reads it, and nothing here ever
/// writes it.
/// </summary>
protected internal const string JCO_NAME
                    = "jco.middleware.name";
protected internal const string JCO_VERSION
                    = "jco.middleware.version";
        /// <summary>
        /// Returns null until some caller has stored a value under the version key through
        /// setProperty or the live table from getProperties.
        /// </summary>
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
            // A null key is ignored. A null value removes the key rather than storing null. Either
            // way the change lands in the shared table, so every instance sees it.
            if (key != null)
                if (value != null)
                    properties.put((object) key, (object) value);
                else
                    properties.remove((object) key);
        }
        
        /// <summary>
        /// Fixed value of 3600 in the base class; subclasses can override it.
        /// </summary>
        protected internal virtual int getMaxStartupDelay()
        {
            return 3600;
        }
        
        /// <summary>
        /// Static, so it returns the same table no matter which instance or subclass asks.
        /// </summary>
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
        
        /// <summary>
        /// Hands out the live shared table, not a copy, so a caller's puts and removes change what
        /// every instance reads.
        /// </summary>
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
            // Tries three forms of the key in order and stops at the first hit, e.g. "a.b.user" is
            // looked up as "a.b.user", then "user", then "USER".
            string str = props.getProperty(key);
            if (str == null)
            {
                // When the key has no dot, LastIndexOf returns -1, so the substring starts at 0
                // and the whole key is tried again unchanged.
                key = key.Substring(key.LastIndexOf('.') + 1);
                str = props.getProperty(key);
                if (str == null)
                {
                    key = java.lang.String.instancehelper_toUpperCase(key);
                    str = props.getProperty(key);
                }
            }
            // An empty string found under any form counts as missing, so callers get either null
            // or a non-empty value.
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
            // Null passes straight through as null.
            if (str != null)
            {
                int last = str.Length - 1;
                int end;
                // Walks back over trailing chars at or below ' ', which covers space, tab, newline
                // and other control chars; e.g. "ab \t" (length 4) stops at end=1.
                for (end = last; end >= 0 && str[end] <= ' '; --end)
                {
                }
                // The string is only rebuilt when something was trimmed. An all-blank input ends
                // with end=-1 and becomes "". For "ab \t", Substring(0, 2) gives "ab".
                if (end < last)
                    str = str.Substring(0, end + 1);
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
            // Uses the same fallback order as findProperty: full key, then the part after the last
            // dot, then that part in upper case. Only the first form present is removed, and if
            // none is present nothing changes.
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
            // Plain field assignment on the connection with no validation; the matching connection
            // helpers below work the same way.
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
            // Forwards to the server's own setState, so any checks or side effects live there.
            server.setState(state);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
                                {
                                    160, 150, 102
                                })]
        protected internal virtual void ensureBufferCapacity(RemoteFunctions.Record record)
        {
            // Forwards to the record, which decides whether its buffer must grow.
            record.ensureBufferCapacity();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
                                {
                                    160, 161, 103, 107, 103, 103
                                })]
        protected internal virtual void appendRows(RemoteFunctions.Table table, int num_rows)
        {
            // One row uses appendRow and more than one uses the bulk appendRows. Zero or a
            // negative count returns without touching the table.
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
            // Trims first, then zeroes every opcode entry and drops the delta, so after this call
            // the table carries no per-row change marks.
            table.trimToRows();
            for (int index = 0; index < table.opcode.Length; ++index)
                table.opcode[index] = (byte) 0;
            table.delta = null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(307)]
        protected internal virtual RemoteFunctions.Function getFunction(RemoteFunctions.Server server, string function_name)
        {
            // Lookup is done entirely by the server; its result, including any miss, is returned
            // as is.
            return server.getFunction(function_name);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(331)]
        protected internal virtual bool checkAuthorization(RemoteFunctions.Server server, string function_name, int authorization_mode, string authorization_partner, byte[] authorization_key)
        {
            // The result comes straight from the server's own check with all four arguments passed
            // through unchanged.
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
            // Declared to throw java.lang.Exception, so whatever the server's handler throws
            // reaches the caller of this helper unwrapped.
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
            // Adds each figure to the running totals rather than replacing them, so repeated calls
            // add up, e.g. two calls with num_calls 3 and 2 leave 5 more in the counter.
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
            // Null is false, not an error.
            if (arg == null)
                return false;
            // Trims and lower-cases before matching, so " YES " becomes "yes" and is true. Only
            // "1", "true" and "yes" give true; anything else, such as "on" or "0", is false.
            string lower = java.lang.String.instancehelper_toLowerCase(java.lang.String.instancehelper_trim(arg));
            return lower == "1" || lower == "true" || lower == "yes";
        }
        
        [LineNumberTable(31)]
        static IMiddleware()
        {
            // Runs once before first use of the type, so the shared table exists before any
            // accessor can read it.
            IMiddleware.sharedProperties = new java.util.Properties();
        }
        
/// <summary>
/// Client-side operations. Each one takes the client object it acts on, so a single implementation
/// can serve many clients.
/// </summary>
[SourceFile("IMiddleware.java")]
        [InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Abstract
                                                    | Modifiers.Interface)]
        public interface IClient
        {
            string[][] getPropertyInfo();
            
            void initialize(RemoteFunctions.Client client, java.util.Properties props);
            
            void connect(RemoteFunctions.Client client, string conn_params);
            
            void disconnect(RemoteFunctions.Client client);
            
            void abort(RemoteFunctions.Client client, string message);
            
            void reset(RemoteFunctions.Client client);
            
            bool isAlive(RemoteFunctions.Client client);
            
            void getAttributes(RemoteFunctions.Client client);
            
            /// <summary>
            /// Input and output parameters come as separate lists for plain parameters and for
            /// tables. The tid and queue arguments pass through to the implementation.
            /// </summary>
            void execute(RemoteFunctions.Client client, string name, RemoteFunctions.ParameterList input, RemoteFunctions.ParameterList input_tables, RemoteFunctions.ParameterList output, RemoteFunctions.ParameterList output_tables, string tid, string queue_name, int queue_pos);
            
            void confirmTID(RemoteFunctions.Client client, string tid);
            
            string createTID(RemoteFunctions.Client client);
        }
        
/// <summary>
/// Server-side operations. Like IClient, each one takes the server object it acts on, and listen
/// takes a connection-parameter string.
/// </summary>
[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Abstract
                                                    | Modifiers.Interface), SourceFile("IMiddleware.java")]
        public interface IServer
        {
            string[][] getPropertyInfo();
            
            void getAttributes(RemoteFunctions.Server server);
            
            void disconnect(RemoteFunctions.Server server);
            
            void abort(RemoteFunctions.Server server, string message);
            
            bool isAlive(RemoteFunctions.Server server);
            
            void initialize(RemoteFunctions.Server server, java.util.Properties props);
            
            void listen(RemoteFunctions.Server server, string conn_params);
        }
    }
}
