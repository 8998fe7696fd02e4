/*
 * Four PrivilegedAction classes share the same run body. Each is used by one branch of
 * SAPConverters to learn the platform byte order when a "utf-16" or "unicode" name does not state
 * one. run reads "sun.cpu.endian" and, if that is unset, reads "sun.io.unicode.encoding" with the
 * default string "null". The caller lowercases the result and picks little-endian only if it
 * contains "little", so any other value, including "null", selects big-endian.
 */
namespace com.sap.mw.jco.util
{
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synchronized)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
    "java.security.PrivilegedAction"})]
	[global::IKVM.Attributes.SourceFileAttribute("SAPConverters.java")]
	[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
	sealed class EndianPropertyReader : global::java.lang.Object, global::java.security.PrivilegedAction
	{
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(92)]
		internal EndianPropertyReader()
		{
		}
		
		// Used by getSAPByteToCharConverter for "unicode". The second lookup has a non-null
		// default, so run never returns a null reference, and the caller's ToLower can run on its
		// result.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        44, 107, 118})]
		public global::System.Object run()
		{
			global::System.String encoding = global::java.lang.System.getProperty("sun.cpu.endian");
			if (encoding == null)
				encoding = global::java.lang.System.getProperty("sun.io.unicode.encoding", "null");
			return encoding;
		}
	}

	/// <summary>
	/// Used by getSAPCharToByteConverter for "utf-16" and "utf16"; its run reads the same two
	/// properties in the same order.
	/// </summary>
	[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
	[IKVM.Attributes.SourceFileAttribute("SAPConverters.java")]
	[IKVM.Attributes.InnerClassAttribute((string)null, IKVM.Attributes.Modifiers.Static)]
	[IKVM.Attributes.ImplementsAttribute(new string[] { "java.security.PrivilegedAction" })]
	internal sealed class EndianPropertyAction2 : global::java.lang.Object, global::java.security.PrivilegedAction {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)163)]
		internal EndianPropertyAction2() {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)115, (byte)107, (byte)118 })]
		public object run() {
			string value = java.lang.System.getProperty("sun.cpu.endian");
			if (value == null) {
				value = java.lang.System.getProperty("sun.io.unicode.encoding", "null");
			} /* if */
			return value;
		}
	}

	/// <summary>
	/// Used by getSAPByteToCharConverter for "utf-16" and "utf16".
	/// </summary>
	[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
	[IKVM.Attributes.InnerClassAttribute((string)null, IKVM.Attributes.Modifiers.Static)]
	[IKVM.Attributes.ImplementsAttribute(new string[] { "java.security.PrivilegedAction" })]
	[IKVM.Attributes.SourceFileAttribute("SAPConverters.java")]
	internal sealed class EndianPropertyProbe : global::java.lang.Object, global::java.security.PrivilegedAction {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)66)]
		internal EndianPropertyProbe() {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)18, (byte)107, (byte)118 })]
		public object run() {
			string value = java.lang.System.getProperty("sun.cpu.endian");
			if (value == null) {
				value = java.lang.System.getProperty("sun.io.unicode.encoding", "null");
			} /* if */
			return value;
		}
	}

	/// <summary>
	/// Used by getSAPCharToByteConverter for "unicode". It has no IKVM attributes, but its run
	/// matches the other three.
	/// </summary>
	internal sealed class EndianPropertyAction : java.lang.Object, java.security.PrivilegedAction
	{
		internal EndianPropertyAction() : base()
		{
		}

		public object run()
		{
			string s = java.lang.System.getProperty("sun.cpu.endian");
			// The fallback property is read only when "sun.cpu.endian" is unset.
			if (s == null)
				s = java.lang.System.getProperty("sun.io.unicode.encoding", "null");
			return s;
		}
	}
}
