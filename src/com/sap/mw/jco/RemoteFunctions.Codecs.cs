/*
 * Exposes the Base64 and hex codecs of com.sap.mw.jco.util.Codecs as sealed nested classes of
 * RemoteFunctions. Neither class adds behavior: their constructors only call the base constructor,
 * and their static initializers are empty.
 */
using System;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		/// <summary>
		/// Sealed, so encoding and decoding are exactly those of the inherited Base64 class.
		/// </summary>
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers) 28)]
		[global::IKVM.Attributes.SourceFileAttribute("JCO.java")]
		public sealed class BASE64:com.sap.mw.jco.util.Codecs.Base64
		{
			/// <summary>
			/// The body is empty; calling it only ensures that the type's static constructor has
			/// run.
			/// </summary>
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

			/// <summary>
			/// Because the class is sealed, this protected internal constructor can be reached only
			/// from inside the assembly.
			/// </summary>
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
	}
}
