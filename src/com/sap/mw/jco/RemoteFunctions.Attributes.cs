namespace com.sap.mw.jco
{
	using System;
	
	public partial class RemoteFunctions:java.lang.Object
	{
		public partial class Pool:java.lang.Object
		{
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {177, 72, 107, 
			                                                              159, 16, 191, 28, 205, 177, 
			                                                              117, 114, 7, 232, 70, 108, 
			                                                              159, 17, 102, 145, 108, 135})]
			public  void  setMaxPoolSize(int max_pool_size)
			{
				if (RemoteFunctions.trace_level > 0)
				{
					RemoteFunctions.fireTrace(1, "[JAV-LAYER] JCO.Pool.setMaxPoolSize(" + max_pool_size + ")");
				}
				if (max_pool_size < 0)
				{
					throw new java.lang.IllegalArgumentException("max_pool_size [" + max_pool_size + "] less than zero");
				}
				com.sap.mw.jco.util.LimitedList available = this.available;
				System.Threading.Monitor.Enter(available);
				try
				{
					if (max_pool_size < this.available.size())
					{
						for (int idx = 0, stop = this.available.size() - max_pool_size; idx < stop; idx++)
						{
							((RemoteFunctions.Client) this.available.remove(0)).disconnect(true);
						}
					}
					this.available.setLimit(max_pool_size);
				}
				finally
				{
					System.Threading.Monitor.Exit(available);
				}
				if (max_pool_size == 0)
				{
					this.manager.timeout_checker.stopCheckerFor(this);
				}
				if (this.getMaxConnections() < max_pool_size)
				{
					this.setMaxConnections(max_pool_size);
				}
			}
			
			public  System.String getName()
			{
				System.String name;
				return name = this.name;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                177, 
                148, 
                115})]
			public  int getCurrentPoolSize()
			{
				int size;
				return size = this.current_used + this.available.size();
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 4644)]
			public  int getNumWaitingThreads()
			{
				return this.waiting_threads != null?this.waiting_threads.Size():0;
			}
			
			public  int getNumUsed()
			{
				return this.current_used;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                155, 
                62, 
                163, 
                107, 
                159, 
                16, 
                103})]
			public  void  setResetOnRelease(bool reset_on_release)
			{
				if (RemoteFunctions.trace_level > 0)
				{
					RemoteFunctions.fireTrace(1, "[JAV-LAYER] JCO.Pool.setResetOnRelease(" + (reset_on_release ? "true" : "false") + ")");
				}
				this.reset_on_release = reset_on_release;
			}
			
			public  bool getResetOnRelease()
			{
				bool resetOnRelease;
				return resetOnRelease = this.reset_on_release;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {155, 54, 67, 
			                                                              107, 159, 16, 120})]
			public virtual  void  setAbapDebug(bool debug)
			{
				if (RemoteFunctions.trace_level > 0)
				{
					RemoteFunctions.fireTrace(1, "[JAV-LAYER] JCO.Pool.setAbapDebug(" + (debug ? "true" : "false") + ")");
				}
				if (this.getAbapDebug() != debug)
				{
					this.master.setAbapDebug(debug);
				}
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {155, 45, 99, 
			                                                              107, 159, 16, 120})]
			public  void  setTrace(bool trace)
			{
				if (RemoteFunctions.trace_level > 0)
				{
					RemoteFunctions.fireTrace(1, "[JAV-LAYER] JCO.Pool.setTrace(" + (trace ? "true" : "false") + ")");
				}
				if (this.getTrace() != trace)
				{
					this.master.setTrace(trace);
				}
			}
			
			public  RemoteFunctions.PoolManager getPoolManager()
			{
				RemoteFunctions.PoolManager manager;
				return manager = this.manager;
			}
			
			public  int getMaxUsed()
			{
				int maxUsed;
				return maxUsed = this.max_used;
			}
			
			[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 4804)]
			[global::System.ObsoleteAttribute()]
			public  byte[] getStates()
			{
				return new byte[]{};
			}
		}
		
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 9)]
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[global::IKVM.Attributes.ImplementsAttribute(new System.String[]{"java.lang.Cloneable"})]
		public class Throughput:java.lang.Object, java.lang.Cloneable.__Interface
		{
			protected internal long num_calls;
			protected internal long time_marshall;
			protected internal long time_unmarshall;
			protected internal long time_middleware;
			protected internal long time_handle_request;
			protected internal long time_total;
			protected internal long num_sent_bytes;
			protected internal long num_received_bytes;
			protected internal int num_import_bytes;
			protected internal int num_export_bytes;
			protected internal int num_import_meta_bytes;
			protected internal int num_export_meta_bytes;
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 1772)]
			public Throughput() : base()
			{
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
			                                                                   global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {166, 166, 222})]
			public override System.Object clone()
			{
				try
				{
					return base.clone();
				}
				catch (java.lang.CloneNotSupportedException)
				{
					return null;
				}
			}
			
			public  void  reset()
			{
				this.num_calls = 0L;
				this.time_marshall = 0L;
				this.time_unmarshall = 0L;
				this.time_middleware = 0L;
				this.time_handle_request = 0L;
				this.time_total = 0L;
				this.num_sent_bytes = 0L;
				this.num_received_bytes = 0L;
			}
			
			public  long getNumCalls()
			{
				return this.num_calls;
			}
			
			public  long getMarshallTime()
			{
				return this.time_marshall;
			}
			
			public  long getUnmarshallTime()
			{
				return this.time_unmarshall;
			}
			
			public  long getMiddlewareTime()
			{
				return this.time_middleware;
			}
			
			public  long getHandleRequestTime()
			{
				return this.time_handle_request;
			}
			
			public  long getTotalTime()
			{
				return this.time_total;
			}
			
			public  long getNumSentBytes()
			{
				return this.num_sent_bytes;
			}
			
			public  long getNumReceivedBytes()
			{
				return this.num_received_bytes;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {167, 8, 107, 
			                                                              127, 6, 127, 6, 127, 6, 
			                                                              127, 6, 127, 6, 127, 6, 
			                                                              127, 6, 127, 6})]
			public override System.String toString()
			{
				java.lang.StringBuffer s;
				(s = new java.lang.StringBuffer()).append("No. of calls:                   ");
				s.append(this.num_calls);
				s.append(RemoteFunctions.CRLF);
				s.append("No. of bytes sent:              ");
				s.append(this.num_sent_bytes);
				s.append(RemoteFunctions.CRLF);
				s.append("No. of bytes received:          ");
				s.append(this.num_received_bytes);
				s.append(RemoteFunctions.CRLF);
				s.append("Time for marshalling (ms):      ");
				s.append(this.time_marshall);
				s.append(RemoteFunctions.CRLF);
				s.append("Time for unmarshalling (ms):    ");
				s.append(this.time_unmarshall);
				s.append(RemoteFunctions.CRLF);
				s.append("Time for middleware calls (ms): ");
				s.append(this.time_middleware);
				s.append(RemoteFunctions.CRLF);
				s.append("Time for handling request (ms): ");
				s.append(this.time_handle_request);
				s.append(RemoteFunctions.CRLF);
				s.append("Total elapsed time (ms):        ");
				s.append(this.time_total);
				s.append(RemoteFunctions.CRLF);
				return s.toString();
			}
		}
		
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 9)]
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		public class Attributes:java.lang.Object
		{
			protected internal System.String partner_codepage;
			protected internal int partner_rel_number;
			protected internal System.String dest;
			protected internal System.String own_host;
			protected internal System.String partner_host;
			protected internal System.String sysid;
			protected internal System.String systnr;
			protected internal System.String client;
			protected internal System.String user;
			protected internal System.String language;
			protected internal System.String ISO_language;
			protected internal System.String own_codepage;
			protected internal System.String own_charset;
			protected internal System.String own_encoding;
			protected internal byte own_bytes_per_char;
			protected internal System.String partner_charset;
			protected internal System.String partner_encoding;
			protected internal byte partner_bytes_per_char;
			protected internal System.String own_rel;
			protected internal System.String partner_rel;
			protected internal System.String kernel_rel;
			protected internal char partner_type;
			protected internal char trace;
			protected internal char rfc_role;
			protected internal char own_type;
			protected internal System.String CPIC_convid;
			protected internal System.String sso_ticket;
			
			public  System.String getUser()
			{
				return this.user;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {166, 85, 139, 
			                                                              127, 6, 127, 6, 127, 6, 
			                                                              127, 6, 127, 6, 127, 6, 
			                                                              127, 6, 127, 6, 127, 6, 
			                                                              127, 6, 127, 6, 127, 6, 
			                                                              127, 7, 
			                                                              127, 6, 127, 6, 127, 6, 
			                                                              127, 7, 
			                                                              127, 6, 127, 6, 127, 6, 
			                                                              127, 6, 127, 6, 127, 6, 
			                                                              127, 6, 127, 6, 
			                                                              107, 159, 44})]
			public sealed override System.String toString()
			{
				java.lang.StringBuffer Value;
				(Value = new java.lang.StringBuffer()).append("DEST:                  ");
				Value.append(this.dest);
				Value.append(RemoteFunctions.CRLF);
				Value.append("OWN_HOST:              ");
				Value.append(this.own_host);
				Value.append(RemoteFunctions.CRLF);
				Value.append("PARTNER_HOST:          ");
				Value.append(this.partner_host);
				Value.append(RemoteFunctions.CRLF);
				Value.append("SYSTNR:                ");
				Value.append(this.systnr);
				Value.append(RemoteFunctions.CRLF);
				Value.append("SYSID:                 ");
				Value.append(this.sysid);
				Value.append(RemoteFunctions.CRLF);
				Value.append("CLIENT:                ");
				Value.append(this.client);
				Value.append(RemoteFunctions.CRLF);
				Value.append("USER:                  ");
				Value.append(this.user);
				Value.append(RemoteFunctions.CRLF);
				Value.append("LANGUAGE:              ");
				Value.append(this.language);
				Value.append(RemoteFunctions.CRLF);
				Value.append("ISO_LANGUAGE:          ");
				Value.append(this.ISO_language);
				Value.append(RemoteFunctions.CRLF);
				Value.append("OWN_CODEPAGE:          ");
				Value.append(this.own_codepage);
				Value.append(RemoteFunctions.CRLF);
				Value.append("OWN_CHARSET:           ");
				Value.append(this.own_charset);
				Value.append(RemoteFunctions.CRLF);
				Value.append("OWN_ENCODING:          ");
				Value.append(this.own_encoding);
				Value.append(RemoteFunctions.CRLF);
				Value.append("OWN_BYTES_PER_CHAR:    ");
				Value.append((int) (sbyte) this.own_bytes_per_char);
				Value.append(RemoteFunctions.CRLF);
				Value.append("PARTNER_CODEPAGE:      ");
				Value.append(this.partner_codepage);
				Value.append(RemoteFunctions.CRLF);
				Value.append("PARTNER_CHARSET:       ");
				Value.append(this.partner_charset);
				Value.append(RemoteFunctions.CRLF);
				Value.append("PARTNER_ENCODING:      ");
				Value.append(this.partner_encoding);
				Value.append(RemoteFunctions.CRLF);
				Value.append("PARNER_BYTES_PER_CHAR: ");
				Value.append((int) (sbyte) this.partner_bytes_per_char);
				Value.append(RemoteFunctions.CRLF);
				Value.append("OWN_REL:               ");
				Value.append(this.own_rel);
				Value.append(RemoteFunctions.CRLF);
				Value.append("PARTNER_REL:           ");
				Value.append(this.partner_rel);
				Value.append(RemoteFunctions.CRLF);
				Value.append("PARTNER_TYPE:          ");
				Value.append(this.partner_type);
				Value.append(RemoteFunctions.CRLF);
				Value.append("KERNEL_REL:            ");
				Value.append(this.kernel_rel);
				Value.append(RemoteFunctions.CRLF);
				Value.append("TRACE:                 ");
				Value.append(this.trace);
				Value.append(RemoteFunctions.CRLF);
				Value.append("RFC_ROLE:              ");
				Value.append(this.rfc_role);
				Value.append(RemoteFunctions.CRLF);
				Value.append("OWN_TYPE:              ");
				Value.append(this.own_type);
				Value.append(RemoteFunctions.CRLF);
				Value.append("CPIC_CONVID:           ");
				Value.append(this.CPIC_convid);
				Value.append(RemoteFunctions.CRLF);
				if (this.sso_ticket != null)
				{
					Value.append("SSOTICKET:             ");
					Value.append(this.sso_ticket.Substring(0, RemoteFunctions.TYPE_INT1) + "...");
					Value.append(RemoteFunctions.CRLF);
				}
				return Value.toString();
			}
			
			public  System.String getRelease()
			{
				System.String own_rel;
				return own_rel = this.own_rel;
			}
			
			public  System.String getSystemID()
			{
				System.String sysid;
				return sysid = this.sysid;
			}
			
			public  System.String getClient()
			{
				System.String client;
				return client = this.client;
			}
			
			public  System.String getLanguage()
			{
				System.String language;
				return language = this.language;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {165, 20, 232, 
			                                                              58, 231, 71})]
			protected internal Attributes()
			{
				this.partner_rel_number = - 1;
			}

			public  System.String getDestination()
			{
				System.String dest;
				return dest = this.dest;
			}
			
			
			public  System.String getHost()
			{
				System.String own_host;
				return own_host = this.own_host;
			}
			
			
			public  System.String getPartnerHost()
			{
				System.String partner_host;
				return partner_host = this.partner_host;
			}
			
			public  System.String getSystemNumber()
			{
				System.String systnr;
				return systnr = this.systnr;
			}
			
			public  System.String getISOLanguage()
			{
				System.String ISO_language;
				return ISO_language = this.ISO_language;
			}
			
			public  System.String getOwnCodepage()
			{
				System.String own_codepage;
				return own_codepage = this.own_codepage;
			}
			
			public  System.String getOwnCharset()
			{
				System.String own_charset;
				return own_charset = this.own_charset;
			}

			public  System.String getOwnEncoding()
			{
				System.String own_encoding;
				return own_encoding = this.own_encoding;
			}
			
			
			public  int getOwnBytesPerChar()
			{
				return (sbyte) this.own_bytes_per_char;
			}
			
			
			public  System.String getPartnerCodepage()
			{
				System.String partner_codepage;
				return partner_codepage = this.partner_codepage;
			}
			
			
			public  System.String getPartnerCharset()
			{
				System.String partner_charset;
				return partner_charset = this.partner_charset;
			}
			
			
			public  System.String getPartnerEncoding()
			{
				System.String partner_encoding;
				return partner_encoding = this.partner_encoding;
			}
			
			
			public  int getPartnerBytesPerChar()
			{
				return (sbyte) this.partner_bytes_per_char;
			}
			
			
			public  System.String getPartnerRelease()
			{
				System.String partner_rel;
				return partner_rel = this.partner_rel;
			}
			
			
			public  System.String getKernelRelease()
			{
				System.String kernel_rel;
				return kernel_rel = this.kernel_rel;
			}
			
			
			public  char getPartnerType()
			{
				return this.partner_type;
			}
			
			
			public  bool getTrace()
			{
				return this.trace == 'X' || this.trace == 'x';
			}
			
			
			public  char getRfcRole()
			{
				return this.rfc_role;
			}
			
			
			public  char getType()
			{
				return this.own_type;
			}
			
			public  System.String getCPICConversationID()
			{
				System.String CPIC_convid;
				return CPIC_convid = this.CPIC_convid;
			}
			
			public  System.String getSSOTicket()
			{
				System.String sso_ticket;
				return sso_ticket = this.sso_ticket;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {166, 56, 147, 
			                                                              109, 109, 144, 124, 120, 
			                                                              127, 0, 118, 191, 2, 
			                                                              223, 2, 143, 127, 18})]
			protected internal int getPartnerReleaseNumber()
			{
				if (this.partner_rel_number >= 0)
					return this.partner_rel_number;
				System.String CPIC_convid = this.CPIC_convid;
				System.Threading.Monitor.Enter(CPIC_convid);
				try
				{
					if (this.partner_type == '2')
					{
						this.partner_rel_number = 200;
					}
					else if (this.partner_rel != null && this.partner_rel.Length > 0)
					{
						this.partner_rel_number = (this.partner_rel[0] - 48) * 100;
						this.partner_rel_number += (this.partner_rel[1] - 48) * RemoteFunctions.TYPE_INT1;
						if (java.lang.Character.isDigit(this.partner_rel[2]))
						{
							this.partner_rel_number += this.partner_rel[2] - 48;
						}
						else
						{
							this.partner_rel_number += this.partner_rel[2] - 65;
						}
					}
					else
					{
						return 0;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(CPIC_convid);
				}
				return this.partner_rel_number;
			}
		}
		
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 9)]
		public class J2EEAbapException:java.lang.Exception
		{
			
			private RemoteFunctions.AbapException m_abapException;
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {164, 169, 238, 
			                                                              56, 231, 73, 103})]
			public J2EEAbapException(RemoteFunctions.AbapException ex) : base(ex.getMessage())
			{
				this.m_abapException = null;
				
				this.m_abapException = ex;
				GC.KeepAlive(this);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {164, 180, 233, 
			                                                              45, 231, 84, 108})]
			public J2EEAbapException(System.String key) : base(key)
			{
				this.m_abapException = null;
				
				this.m_abapException = new RemoteFunctions.AbapException(key);
				GC.KeepAlive(this);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {164, 192, 245, 
			                                                              33, 231, 96, 109})]
			public J2EEAbapException(System.String key, System.String message) : base(message != null?message:key)
			{
				this.m_abapException = null;
				
				this.m_abapException = new RemoteFunctions.AbapException(key, message);
				GC.KeepAlive(this);
			}
			
			public  RemoteFunctions.AbapException getAbapException()
			{
				RemoteFunctions.AbapException m_abapException;
				return m_abapException = this.m_abapException;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 1349)]
			public  int getGroup()
			{
				return this.m_abapException.getGroup();
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 1358)]
			public  System.String getKey()
			{
				return this.m_abapException.getKey();
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 1367)]
			public override System.String toString()
			{
				return 
					java.lang.Object.instancehelper_getClass(this).getName() + ": " + "(" + 
					this.m_abapException.getGroup() + 
					") " + 
					this.m_abapException.getKey() + ": " + 
					((java.lang.Throwable) this).getMessage();
			}
		}
		
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 9)]
		public class AbapException:RemoteFunctions.Exception
		{
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {164, 146, 118})]
			public AbapException(System.String key, System.String message) : base(126, key, message != null?message:key)
			{
				GC.KeepAlive(this);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {164, 136, 106})]
			public AbapException(System.String key) : base(126, key, key)
			{
				GC.KeepAlive(this);
			}
		}
		
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 9)]
		public class ConversionException:RemoteFunctions.Exception
		{
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {164, 115, 110})]
			public ConversionException(System.String message) : base(122, "JCO_ERROR_CONVERSION", message)
			{
				GC.KeepAlive(this);
			}
		}
		
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 28)]
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		public sealed class BASE64:com.sap.mw.jco.util.Codecs.Base64
		{
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName()]
			public static  void  InitializeStatics()
			{
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 320)]
			protected internal BASE64() : base()
			{
			}
			
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			static BASE64()
			{
			}
		}
		
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 28)]
		public sealed class HEX:com.sap.mw.jco.util.Codecs.Hex
		{
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName()]
			public static  void  InitializeStatics()
			{
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 317)]
			protected internal HEX() : base()
			{
			}
			
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			static HEX()
			{
			}
		}
		
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 1545)]
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		public interface IDocument
		{
			void  send(RemoteFunctions.Client client, System.String firstText, System.String secondText, int firstNumber, char flag, int secondNumber);
		}
		
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 1545)]
		public interface PoolChangedListener
		{
			void  poolChanged(RemoteFunctions.Pool pool);
		}
		
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 1545)]
		public interface ServerErrorListener
		{
			void  serverErrorOccurred(RemoteFunctions.Server server, java.lang.Error error);
		}
		
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 1545)]
		public interface ServerExceptionListener
		{
			void  serverExceptionOccurred(RemoteFunctions.Server server, java.lang.Exception exception);
		}
		
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 1545)]
		public interface ServerStateChangedListener
		{
			void  serverStateChangeOccurred(RemoteFunctions.Server server, int firstState, int secondState);
		}
		
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 1545)]
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		public interface TraceListener
		{
			void  trace(int level, System.String message);
		}
	}
}
