/*
 * Holds the attributes of one remote function connection: destination, hosts, system ID and
 * number, client, user, languages, codepages, charsets, encodings, release strings, type flags,
 * conversation ID and ticket. Outside the constructor, nothing in this class sets the protected
 * internal fields except the release-number cache. Most getters return a field as stored. getTrace
 * turns a flag character into a bool, and the bytes-per-char getters widen a byte through sbyte.
 * toString writes one labelled line per field, and getPartnerReleaseNumber parses and caches a
 * numeric partner release while holding a lock on the conversation ID string.
 */
namespace com.sap.mw.jco
{
	using System;
	
	public partial class RemoteFunctions:java.lang.Object
	{
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 9)]
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		public class Attributes:java.lang.Object
		{
			protected internal System.String partner_codepage;
			/// <summary>
			/// Cached numeric partner release, filled in by getPartnerReleaseNumber. The
			/// constructor sets it to -1, and any negative value means it has not been computed
			/// yet.
			/// </summary>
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
			/// <summary>
			/// Stored as a byte, but every reader casts it through sbyte, so stored values above
			/// 127 come out negative.
			/// </summary>
			protected internal byte own_bytes_per_char;
			protected internal System.String partner_charset;
			protected internal System.String partner_encoding;
			protected internal byte partner_bytes_per_char;
			protected internal System.String own_rel;
			protected internal System.String partner_rel;
			protected internal System.String kernel_rel;
			/// <summary>
			/// The value '2' makes getPartnerReleaseNumber return 200 without looking at
			/// partner_rel.
			/// </summary>
			protected internal char partner_type;
			/// <summary>
			/// getTrace treats only 'X' or 'x' as on. toString prints the raw character instead.
			/// </summary>
			protected internal char trace;
			protected internal char rfc_role;
			protected internal char own_type;
			protected internal System.String CPIC_convid;
			/// <summary>
			/// toString shows only the first ten characters of this value, followed by "...".
			/// </summary>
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
				// Each label is padded with spaces to the same width, so the values line up in one
				// column. Every line ends with RemoteFunctions.CRLF.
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
				// The byte is cast through sbyte to int so the int overload of append is used. It
				// prints as a signed number, not as a character, and matches getOwnBytesPerChar.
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
				// Same signed conversion as getPartnerBytesPerChar.
				Value.append((int) (sbyte) this.partner_bytes_per_char);
				Value.append(RemoteFunctions.CRLF);
				Value.append("OWN_REL:               ");
				Value.append(this.own_rel);
				Value.append(RemoteFunctions.CRLF);
				Value.append("PARTNER_REL:           ");
				Value.append(this.partner_rel);
				Value.append(RemoteFunctions.CRLF);
				Value.append("PARTNER_TYPE:          ");
				// The char fields here and below are appended as single characters, not as numeric
				// codes.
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
				// The ticket line is written only when a ticket is present. When it is null, the
				// report ends after the CPIC_CONVID line.
				if (this.sso_ticket != null)
				{
					Value.append("SSOTICKET:             ");
					Value.append(this.sso_ticket.Substring(0, 10) + "...");
					Value.append(RemoteFunctions.CRLF);
				}
				return Value.toString();
			}
			
			/// <summary>
			/// This getter and the similar ones below return the field unchanged. The local
			/// assignment has no effect on the result.
			/// </summary>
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
				// -1 marks the release-number cache as empty, so the first call to
				// getPartnerReleaseNumber computes it.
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
				// The sign-extending cast means a stored byte of 2 returns 2, but a stored byte of
				// 200 would return -56.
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
				// The check accepts either case of 'X'. Any other character, including the default
				// '\0', gives false.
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
				// A cached non-negative value is returned at once, without taking the lock.
				if (this.partner_rel_number >= 0)
					return this.partner_rel_number;
				System.String CPIC_convid = this.CPIC_convid;
				// The lock is taken on the conversation ID string object, so computing and storing
				// the cache happen while it is held.
				System.Threading.Monitor.Enter(CPIC_convid);
				try
				{
					// Partner type '2' always yields 200, whatever partner_rel holds.
					if (this.partner_type == '2')
					{
						this.partner_rel_number = 200;
					}
					else if (this.partner_rel != null && this.partner_rel.Length > 0)
					{
						// The first two characters become the hundreds and tens digits. For
						// example, "620" gives 600 + 20 + 0 = 620.
						this.partner_rel_number = (this.partner_rel[0] - 48) * 100;
						this.partner_rel_number += (this.partner_rel[1] - 48) * 10;
						if (java.lang.Character.isDigit(this.partner_rel[2]))
						{
							this.partner_rel_number += this.partner_rel[2] - 48;
						}
						else
						{
							// A non-digit third character is counted from 'A'. For example, "46C"
							// gives 400 + 60 + ('C' - 'A' = 2) = 462.
							this.partner_rel_number += this.partner_rel[2] - 65;
						}
					}
					else
					{
						// With no release string, the method returns 0 without storing it. The
						// cache stays at -1, so later calls try again, for example after
						// partner_rel has been set.
						return 0;
					}
				}
				finally
				{
					// Releasing in finally frees the lock on the early return of 0 and on any
					// exception raised while parsing.
					System.Threading.Monitor.Exit(CPIC_convid);
				}
				// Returns the value just stored, so later calls take the fast path above.
				return this.partner_rel_number;
			}
		}
	}
}
