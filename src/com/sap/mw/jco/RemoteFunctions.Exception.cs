/*
 * Defines the exception types for remote function calls, each carrying an integer error group and
 * a string key alongside its message. The nested Exception holds both values and prints them in
 * toString, and AbapException and ConversionException are subclasses that fix the group at 126 and
 * 122. J2EEAbapException is a checked exception that does not inherit from Exception. Instead it
 * wraps an AbapException and forwards its group and key queries to that object. This lets callers
 * reach the same group, key and message through a checked type.
 */
namespace com.sap.mw.jco
{
	using System;
	using com.sap.mw.jco.util;
	using IKVM.Attributes;

	public partial class RemoteFunctions
	{
		/// <summary>
		/// Unchecked base exception whose group and key are fixed at construction and have no
		/// setters.
		/// </summary>
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		public class Exception : java.lang.RuntimeException
		{
			/// <summary>
			/// Stays null only when a caller passes a null key, since every constructor shown
			/// assigns it.
			/// </summary>
			private string key = null;
			private int group;
			/// <summary>
			/// Group codes passed as the group argument. The subclasses below use
			/// JCO_ERROR_ABAP_EXCEPTION (126) and JCO_ERROR_CONVERSION (122).
			/// </summary>
			public const int JCO_ERROR_PROGRAM = 101;
			public const int JCO_ERROR_COMMUNICATION = 102;
			public const int JCO_ERROR_LOGON_FAILURE = 103;
			public const int JCO_ERROR_SYSTEM_FAILURE = 104;
			public const int JCO_ERROR_APPLICATION_EXCEPTION = 105;
			public const int JCO_ERROR_RESOURCE = 106;
			public const int JCO_ERROR_PROTOCOL = 107;
			public const int JCO_ERROR_INTERNAL = 108;
			public const int JCO_ERROR_CANCELLED = 109;
			public const int JCO_ERROR_STATE_BUSY = 110;
			public const int JCO_ERROR_EXTENSION = 120;
			public const int JCO_ERROR_NULL_HANDLE = 121;
			public const int JCO_ERROR_CONVERSION = 122;
			public const int JCO_ERROR_FUNCTION_NOT_FOUND = 123;
			public const int JCO_ERROR_ILLEGAL_TID = 124;
			public const int JCO_ERROR_UNSUPPORTED_CODEPAGE = 125;
			public const int JCO_ERROR_ABAP_EXCEPTION = 126;
			public const int JCO_ERROR_FIELD_NOT_FOUND = 127;
			public const int JCO_ERROR_NOT_SUPPORTED = 128;
			public const int JCO_ERROR_SERVER_STARTUP = 129;
			public const int JCO_ERROR_XML_PARSER = 130;
			public const int JCO_ERROR_ILLEGAL_ARGUMENT = 131;
			public const int JCO_ERROR_CONCURRENT_CALL = 132;
			public const int JCO_ERROR_INVALID_HANDLE = 133;
			public const int JCO_ERROR_INITIALIZATION = 134;
			public const int JCO_ERROR_DSR_LOAD_ERROR = 150;
			public const int JCO_ERROR_DSR_PASSPORT_NOT_RECEIVED = 151;
			public const int JCO_ERROR_DSR_PASSPORT_NOT_VALID = 152;
			public const int JCO_ERROR_JARM_LOAD_ERROR = 155;

			/// <summary>
			/// The message goes to the Java base class so that getMessage returns it. The group and
			/// key are kept here.
			/// </summary>
			public Exception(int group, string key, string message) : base(message)
			{
				this.key = key;
				this.group = group;
			}

			/// <summary>
			/// Builds "class name: (group) key: message". For example, group 122, key "K" and
			/// message "bad" print as the class name followed by ": (122) K: bad". A null key or
			/// message prints as "null".
			/// </summary>
			public override string toString()
			{
				return (new java.lang.StringBuilder()).append(java.lang.Object.instancehelper_getClass(this).getName()).append(": ").append("(").append(group).append(") ").append(key).append(": ").append(java.lang.Throwable.instancehelper_getMessage(this)).toString();
			}

			public int getGroup()
			{
				return this.group;
			}

			public string getKey()
			{
				return key;
			}
		}

		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 9)]
		public class J2EEAbapException:java.lang.Exception
		{

			/// <summary>
			/// Every constructor sets this field, and getGroup, getKey and toString dereference it.
			/// </summary>
			private RemoteFunctions.AbapException m_abapException;

			/// <summary>
			/// The message comes from ex, so ex must not be null. Group and key are later read from
			/// ex.
			/// </summary>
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

			/// <summary>
			/// The key serves as both this exception's message and the wrapped exception's key and
			/// message. The wrapped group is 126.
			/// </summary>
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

			/// <summary>
			/// A null message falls back to the key, both here and inside the wrapped
			/// AbapException. So ("K", null) gives the message "K".
			/// </summary>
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

			/// <summary>
			/// Always 126, because both AbapException constructors pass 126 and the group cannot
			/// change afterward.
			/// </summary>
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

			/// <summary>
			/// Uses the same layout as Exception.toString, but the group and key come from the
			/// wrapped exception. For example, key "K" and message "m" print as the class name
			/// followed by ": (126) K: m".
			/// </summary>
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

		/// <summary>
		/// Reports an error with the fixed group JCO_ERROR_ABAP_EXCEPTION (126). The key is
		/// supplied by the caller.
		/// </summary>
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 9)]
		public class AbapException:RemoteFunctions.Exception
		{
			/// <summary>
			/// A null message is replaced by the key, so getMessage is never null unless the key is
			/// null too.
			/// </summary>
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
			/// <summary>
			/// Both the group (122) and the key "JCO_ERROR_CONVERSION" are fixed. Only the message
			/// varies.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(
			 global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {164, 115, 110})]
			public ConversionException(System.String message) : base(122, "JCO_ERROR_CONVERSION", message)
			{
				GC.KeepAlive(this);
			}
		}
	}
}
