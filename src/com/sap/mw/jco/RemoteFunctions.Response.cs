/*
 * Represents the response half of a remote function call: a parameter list flagged as RESPONSE,
 * holding the exception list passed in. It mirrors Request with the metadata roles swapped. The
 * response metadata defines this record's layout, and the request metadata is kept as the
 * dependant metadata. Exception lookups go unchanged to ParameterList.
 */
using ikvm.@internal;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		[SourceFile("JCO.java"), InnerClass(null, Modifiers.Public | Modifiers.Static), Implements(new string[] {
		"java.lang.Cloneable",
		"java.io.Serializable"
		})]
		public partial class Response : RemoteFunctions.ParameterList, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
		{
			// Same serialization version value as Request; it must stay fixed for stored objects
			// to deserialize.
			private const long serialVersionUID = 110011052001L;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void EnsureStaticInit()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
			208, 67, 127, 104, 103, 113, 103
		})]
			protected internal Response(string name, RemoteFunctions.AbapException[] exception_list)
			{
				this.rec_name = name;
				// The cast is needed because OR-ing a byte with a constant yields an int in C#;
				// existing type bits are kept.
				this.rec_type = (byte)(this.rec_type | RESPONSE);
				this.exception_list = exception_list;
			}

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
				// Argument order is the reverse of Request's constructor: response metadata first,
				// because it shapes this record.
				this.rec_type = (byte)(this.rec_type | RESPONSE);
				this.dependant_meta_data = request_meta_data;
				this.exception_list = exception_list;
				GC.KeepAlive(this);
			}

			[LineNumberTable(17416)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override RemoteFunctions.AbapException[] getExceptionList()
			{
				// Pure delegation to ParameterList.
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
	}
}
