/*
 * Constructors that fill a client connection's property table before the middleware handle is
 * obtained. Each overload clears the stack trace and authorization trace ID and creates its own
 * lock object. It then fills the properties: the Properties overload copies the given table, the
 * array overload normalizes its keys, and the named-argument overloads store each non-null
 * argument under a "jco.client."-prefixed key. Every overload ends by calling
 * getClientInterface(), so the properties are complete before the middleware client is requested.
 * The application-server and message-server overloads set the type to "3", the gateway overload
 * sets "E", and the other overloads set no type themselves.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using StringBuffer = java.lang.StringBuffer;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		[SourceFile("JCO.java")]
		public partial class Client:Connection
		{
			protected internal IMiddleware.IClient middleware;
			protected internal string stack_trace;
			private string authorizationTraceID;
			/// <summary>
			/// Plain object used only as a monitor; each client gets its own.
			/// </summary>
			private object semaphore;
			internal static MetaData AuthTraceSetUnicodeMeta;
			internal static MetaData AuthTraceSetMeta;
			internal static MetaData AuthTraceStatusUnicodeMeta;
			internal static MetaData AuthTraceStatusMeta;
			internal static MetaData AuthTraceStatusRcMeta;
			internal static MetaData AuthTraceStatusRcUnicodeMeta;
			private const char SPACE = ' ';
			[System.Runtime.CompilerServices.SpecialName]
			private static object clientType;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void InitializeStatics()
			{
			}

			[LineNumberTable(new byte[] { 
				168, 160, 232, 2, 167, 171, 231, 121, 102, 145, 
				107
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Client(java.util.Properties properties)
			{
				stack_trace = null;
				semaphore = new java.lang.Object();
				authorizationTraceID = null;
				// A null argument leaves the inherited properties table in place. Hashtable.clone
				// makes a shallow copy, so later puts on the caller's Properties do not reach this
				// client.
				if (properties != null)
				{
					this.properties = (java.util.Properties) (java.util.Properties) ((java.util.Hashtable) properties).clone();
				}
				middleware = getClientInterface();
				System.GC.KeepAlive(this);
			}

			[LineNumberTable(new byte[] { 
				168, 190, 232, 159, 164, 167, 171, 231, 160, 88, 
				103, 113, 113, 108, 127, 17, 238, 59, 239, 71, 
				107
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Client(string[][] @params)
			{
				stack_trace = null;
				semaphore = new java.lang.Object();
				authorizationTraceID = null;
				// Each row is read as a key at index 0 and a value at index 1. Rows with a null
				// key or a null value are skipped, and a row with fewer than two entries throws
				// IndexOutOfRangeException.
				for (int l = 0; l < @params.Length; l++)
				{

					string key;
					string value;
					if ((key = @params[l][0]) != null && (value = @params[l][1]) != null)
					{
						// Keys are lower-cased, trimmed and prefixed when needed, so " USER "
						// becomes "jco.client.user" while "jco.client.ashost" stays as it is.
						// Values are stored unchanged, and a later row with the same normalized
						// key overwrites an earlier one.
						key = key.ToLower().Trim();
						if (key.IndexOf("jco.client.") != 0)
						{
							key = new StringBuffer().append("jco.client.").append(key).ToString();
						}
						((java.util.Hashtable) properties).put(key, value);
					}
				}

				middleware = getClientInterface();
				System.GC.KeepAlive(this);
			}

			[LineNumberTable(new byte[] { 
				168, 214, 113
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Client(string client, string user, string passwd, string lang, string ashost, string sysnr):this(client, user, passwd, lang, ashost, sysnr, null, null)
			{
				// Delegates to the eight-argument overload with a null gateway host and service,
				// so no gateway keys are stored.
				System.GC.KeepAlive(this);
			}

			[LineNumberTable(new byte[] { 
				168, 231, 232, 159, 123, 167, 171, 231, 160, 128, 
				150, 120, 120, 120, 122, 122, 122, 122, 154, 107
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Client(string client, string user, string passwd, string lang, string ashost, string sysnr, string gwhost, string gwserv)
			{
				stack_trace = null;
				semaphore = new java.lang.Object();
				authorizationTraceID = null;
				((java.util.Hashtable) properties).put("jco.client.type", "3");
				if (client != null)
				{
					((java.util.Hashtable) properties).put("jco.client.client", client);
				}
				if (user != null)
				{
					((java.util.Hashtable) properties).put("jco.client.user", user);
				}
				if (passwd != null)
				{
					((java.util.Hashtable) properties).put("jco.client.passwd", passwd);
				}
				if (lang != null)
				{
					((java.util.Hashtable) properties).put("jco.client.lang", lang);
				}
				if (ashost != null)
				{
					((java.util.Hashtable) properties).put("jco.client.ashost", ashost);
				}
				if (sysnr != null)
				{
					((java.util.Hashtable) properties).put("jco.client.sysnr", sysnr);
				}
				if (gwhost != null)
				{
					((java.util.Hashtable) properties).put("jco.client.gwhost", gwhost);
				}
				if (gwserv != null)
				{
					((java.util.Hashtable) properties).put("jco.client.gwserv", gwserv);
				}
				middleware = getClientInterface();
				System.GC.KeepAlive(this);
			}

			[LineNumberTable(new byte[] { 
				169, 2, 232, 159, 96, 167, 171, 231, 160, 155, 
				150, 120, 120, 120, 122, 122, 122, 154, 107
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Client(string client, string user, string passwd, string lang, string mshost, string r3name, string group)
			{
				stack_trace = null;
				semaphore = new java.lang.Object();
				authorizationTraceID = null;
				((java.util.Hashtable) properties).put("jco.client.type", "3");
				if (client != null)
				{
					((java.util.Hashtable) properties).put("jco.client.client", client);
				}
				if (user != null)
				{
					((java.util.Hashtable) properties).put("jco.client.user", user);
				}
				if (passwd != null)
				{
					((java.util.Hashtable) properties).put("jco.client.passwd", passwd);
				}
				if (lang != null)
				{
					((java.util.Hashtable) properties).put("jco.client.lang", lang);
				}
				if (mshost != null)
				{
					((java.util.Hashtable) properties).put("jco.client.mshost", mshost);
				}
				if (r3name != null)
				{
					((java.util.Hashtable) properties).put("jco.client.r3name", r3name);
				}
				if (group != null)
				{
					((java.util.Hashtable) properties).put("jco.client.group", group);
				}
				middleware = getClientInterface();
				System.GC.KeepAlive(this);
			}

			[LineNumberTable(new byte[] { 
				169, 62, 232, 159, 36, 167, 171, 231, 160, 215, 
				120, 120, 120, 186, 109, 127, 60, 191, 19, 223, 
				27, 159, 14
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Client(string client, string user, string passwd, string lang, string url)
			{
				stack_trace = null;
				semaphore = new java.lang.Object();
				authorizationTraceID = null;
				if (client != null)
				{
					((java.util.Hashtable) properties).put("jco.client.client", client);
				}
				if (user != null)
				{
					((java.util.Hashtable) properties).put("jco.client.user", user);
				}
				if (passwd != null)
				{
					((java.util.Hashtable) properties).put("jco.client.passwd", passwd);
				}
				if (lang != null)
				{
					((java.util.Hashtable) properties).put("jco.client.lang", lang);
				}
				try
				{
					// java.net.URL checks the text, and its toString() form is what gets stored,
					// not the raw argument.
					java.net.URL parsedUrl = new java.net.URL(url);
					((java.util.Hashtable) properties).put("jco.client.url", parsedUrl.toString());
				}
				catch (java.net.MalformedURLException malformedUrl)
				{
					// A malformed URL surfaces as RemoteFunctions.Exception with group 102 and key
					// "JCO_ERROR_COMMUNICATION", carrying the parser's message.
					throw new RemoteFunctions.Exception(102, "JCO_ERROR_COMMUNICATION", malformedUrl.getMessage());
				}
				finally
				{
					// Inside finally, so getClientInterface runs even when the URL is rejected,
					// before the exception leaves the constructor.
					middleware = getClientInterface();
				}
				System.GC.KeepAlive(this);
			}

			[LineNumberTable(new byte[] { 
				169, 23, 232, 159, 75, 167, 171, 231, 160, 176, 
				150, 120, 120, 152, 107
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Client(string gwhost, string gwserv, string tpname)
			{
				stack_trace = null;
				semaphore = new java.lang.Object();
				authorizationTraceID = null;
				((java.util.Hashtable) properties).put("jco.client.type", "E");
				if (gwhost != null)
				{
					((java.util.Hashtable) properties).put("jco.client.gwhost", gwhost);
				}
				if (gwserv != null)
				{
					((java.util.Hashtable) properties).put("jco.client.gwserv", gwserv);
				}
				if (tpname != null)
				{
					((java.util.Hashtable) properties).put("jco.client.tpname", tpname);
				}
				middleware = getClientInterface();
				System.GC.KeepAlive(this);
			}
		}
	}
}
