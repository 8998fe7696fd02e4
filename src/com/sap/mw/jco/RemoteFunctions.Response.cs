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
				this.rec_type = (byte)(this.rec_type | RESPONSE);
				this.exception_list = exception_list;
			}
		}
	}
}
