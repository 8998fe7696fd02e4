/*
 * Represents the request half of a remote function call: a parameter list whose record type
 * carries the REQUEST flag, together with the exception list passed in by the caller. It can be
 * built from a name alone, or from request metadata. In the metadata case the response metadata is
 * kept as the dependant metadata. Exception lookups are passed unchanged to ParameterList.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		[SourceFile("JCO.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		[Implements(new string[]
		{
			"java.lang.Cloneable",
			"java.io.Serializable"
		})]
		public class Request : RemoteFunctions.ParameterList, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
		{
			// Fixed Java serialization version; changing it makes previously serialized Request
			// objects unreadable.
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
				// OR-ing in REQUEST keeps any type bits the base constructor already set instead
				// of replacing them.
				this.rec_type |= REQUEST;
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
				this.rec_type |= REQUEST;
				// The layout of this record comes from request_meta_data through the base
				// constructor, while the response layout is only stored here.
				this.dependant_meta_data = response_meta_data;
				this.exception_list = exception_list;
				GC.KeepAlive(this);
			}

			[LineNumberTable(17366)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override RemoteFunctions.AbapException[] getExceptionList()
			{
				// Delegates unchanged to ParameterList, so subclasses overriding Request still
				// reach the shared lookup.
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
	}
}
