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
}
