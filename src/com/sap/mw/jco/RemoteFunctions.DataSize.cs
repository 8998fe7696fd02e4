/*
 * Collects two separate byte counts, one for meta data and one for data, which callers add to and
 * read back. Both start at zero and change only by the amounts passed in.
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
		[InnerClass(null, Modifiers.Static)]
		public sealed class DataSize : java.lang.Object
		{
			private long meta_bytes;

			private long data_bytes;

			[LineNumberTable(7993)]
			public void addMetaDataBytes(long a)
			{
				// No check is made, so a negative amount lowers the total and, in an unchecked
				// context, a sum past long.MaxValue wraps.
				this.meta_bytes += a;
			}

			[LineNumberTable(7994)]
			public void addDataBytes(long a)
			{
				this.data_bytes += a;
			}

			[LineNumberTable(new byte[]
			{
				190,
				195,
				104,
				104,
				8
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal DataSize()
			{
				this.meta_bytes = 0L;
				this.data_bytes = 0L;
			}

			public long getMetaDataBytes()
			{
				return this.meta_bytes;
			}

			public long getDataBytes()
			{
				return this.data_bytes;
			}
		}
	}
}
