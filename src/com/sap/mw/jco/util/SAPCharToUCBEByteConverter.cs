/*
 * Encodes chars as two bytes each, high byte first, over inclusive index ranges. Every entry point
 * answers a null array or a start index outside the array with 0 or an empty array, and clamps an
 * end index past the array to its last element. The allocating overloads size an exact buffer with
 * outLength and fill it through the range-based convert.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.sap.mw.jco.util
{
	[Implements(new string[] { "com.sap.mw.jco.util.SAPCharToByteConverter" })]
	public class SAPCharToUCBEByteConverter : BasicSAPConverter, SAPCharToByteConverter
	{
		[LineNumberTable(new byte[]
		{
			29, 104, 105, 106, 
			110, 137
		})]
		public virtual int outLength(char[] @in, int inBeginIndex, int inEndIndex)
		{
			if (@in == null)
			{
				return 0;
			}
			if (inBeginIndex < 0)
			{
				return 0;
			}
			if (inBeginIndex >= @in.Length)
			{
				return 0;
			}
			if (inEndIndex >= @in.Length)
			{
				inEndIndex = @in.Length - 1;
			}
			if (inBeginIndex > inEndIndex)
			{
				return 0;
			}
			// Both ends are inclusive: indices 2..4 cover 3 chars, which gives 6 bytes.
			return (inEndIndex - inBeginIndex + 1) * 2;
		}

		[LineNumberTable(new byte[]
		{
			159, 169, 104, 105, 
			106, 110, 137, 105, 106, 108,
			113, 139, 98, 131, 133, 110, 246, 61,
			238, 70
		})]
		public virtual int convert(char[] @in, int inBeginIndex, int inEndIndex, byte[] @out, int outBeginIndex, int outEndIndex)
		{
			if (@in == null)
			{
				return 0;
			}
			if (inBeginIndex < 0)
			{
				return 0;
			}
			if (inBeginIndex >= @in.Length)
			{
				return 0;
			}
			if (inEndIndex >= @in.Length)
			{
				inEndIndex = @in.Length - 1;
			}
			if (inBeginIndex > inEndIndex)
			{
				return 0;
			}
			if (@out == null)
			{
				return 0;
			}
			if (outBeginIndex < 0)
			{
				return 0;
			}
			if (outBeginIndex >= @out.Length)
			{
				return 0;
			}
			if (outEndIndex >= @out.Length)
			{
				outEndIndex = @out.Length - 1;
			}
			if (outBeginIndex > outEndIndex)
			{
				return 0;
			}
			int inIndex = inBeginIndex;
			int outIndex = outBeginIndex;
			// The loop stops when fewer than two output bytes remain, so a char is never split and
			// an odd-sized window leaves its last byte unwritten. For example, chars 0..2 into out
			// 0..4 write 4 bytes.
			while (inIndex <= inEndIndex && outIndex <= outEndIndex - 1)
			{
				// 'A' (0x0041) is written as 0x00 and then 0x41.
				@out[outIndex++] = (byte)(@in[inIndex] >> 8);
				@out[outIndex++] = (byte)(@in[inIndex++] & '\u00ff');
			}
			// Gives the count of bytes written, which is always even.
			return outIndex - outBeginIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 162, 105, 103
		})]
		protected internal SAPCharToUCBEByteConverter(string charEncoding) : base(charEncoding)
		{
			// Records in base-class state that this converter uses a Unicode code page.
			base.codepageType = CODEPAGE_UNICODE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			3, 109, 110, 111, 
			110, 142, 106, 103, 143
		})]
		public virtual byte[] convert(char[] @in, int inBeginIndex, int inEndIndex)
		{
			if (@in == null)
			{
				return new byte[0];
			}
			if (inBeginIndex < 0)
			{
				return new byte[0];
			}
			if (inBeginIndex >= @in.Length)
			{
				return new byte[0];
			}
			if (inEndIndex >= @in.Length)
			{
				inEndIndex = @in.Length - 1;
			}
			if (inBeginIndex > inEndIndex)
			{
				return new byte[0];
			}
			int length = this.outLength(@in, inBeginIndex, inEndIndex);
			byte[] result = new byte[length];
			// The buffer fits exactly, so every char in the range is written and the returned
			// count can be ignored.
			this.convert(@in, inBeginIndex, inEndIndex, result, 0, length - 1);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			18, 141, 109, 103, 146
		})]
		public virtual byte[] convert(char[] @in)
		{
			if (@in == null)
			{
				return new byte[0];
			}
			// An empty array gives an end index of -1; the start check in outLength then returns
			// 0, so the result is a zero-length array.
			int length = this.outLength(@in, 0, @in.Length - 1);
			byte[] result = new byte[length];
			this.convert(@in, 0, @in.Length - 1, result, 0, length - 1);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			40, 136
		})]
		public virtual int outLength(char[] @in)
		{
			if (@in == null)
			{
				return 0;
			}
			return this.outLength(@in, 0, @in.Length - 1);
		}
	}
}
