/*
 * Encodes chars as two bytes each, low byte first, with inclusive begin and end indices on both
 * arrays. outLength and the array-returning overloads size the output at twice the number of
 * chars, then delegate to the buffer overload, which does the writing. A null array, a negative or
 * out-of-range begin index, or a begin index past the end gives 0 or an empty array instead of an
 * exception. An end index past the array is clamped to its last element.
 */
namespace com.sap.mw.jco.util
{
	public class SAPCharToUCLEByteConverter : BasicSAPConverter, SAPCharToByteConverter
	{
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
			// Begin 2 and end 4 give 3 chars, so 6 bytes.
			return (inEndIndex - inBeginIndex + 1) * 2;
		}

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
			// Stops when the input is used up or fewer than two output bytes remain, so a char is
			// never split. With output indices 0 to 4 (5 bytes), two chars are written and 4 is
			// returned.
			while (inIndex <= inEndIndex && outIndex <= outEndIndex - 1)
			{
				// 'A' (U+0041) is written as 0x41 followed by 0x00.
				@out[outIndex++] = (byte)(@in[inIndex] & '\u00ff');
				@out[outIndex++] = (byte)(@in[inIndex++] >> 8);
			}
			return outIndex - outBeginIndex;
		}

		protected internal SAPCharToUCLEByteConverter(string charEncoding) : base(charEncoding)
		{
			this.codepageType = CODEPAGE_UNICODE;
		}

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
			this.convert(@in, inBeginIndex, inEndIndex, result, 0, length - 1);
			return result;
		}

		public virtual byte[] convert(char[] @in)
		{
			if (@in == null)
			{
				return new byte[0];
			}
			// For an empty array the end index is -1, so outLength returns 0 and an empty array is
			// returned; the buffer call returns 0 without writing.
			int length = this.outLength(@in, 0, @in.Length - 1);
			byte[] result = new byte[length];
			this.convert(@in, 0, @in.Length - 1, result, 0, length - 1);
			return result;
		}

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
