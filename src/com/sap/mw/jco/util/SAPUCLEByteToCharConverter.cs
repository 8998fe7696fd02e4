/*
 * Turns byte ranges into chars by reading each pair of bytes as one 16-bit unit, low byte first.
 * The allocating convert overloads call outLength to size the result and then the range-based
 * convert to fill it. End indexes are inclusive and clamped to the last element. A null array or a
 * start that is negative or past the end yields 0 or an empty array.
 */
namespace com.sap.mw.jco.util
{
    public class SAPUCLEByteToCharConverter : BasicSAPConverter, SAPByteToCharConverter
    {
        protected internal SAPUCLEByteToCharConverter(string charEncoding) : base(charEncoding)
          {
            codepageType = CODEPAGE_UNICODE;
          }

        /// <summary>
        /// Counts whole byte pairs in the inclusive range and drops a trailing odd byte, so bytes 4
        /// to 8 (five bytes) give 2.
        /// </summary>
        public virtual int outLength(byte[] @in, int inBeginIndex, int inEndIndex)
        {
            if (@in == null) {
                return 0;
            } else if (inBeginIndex < 0) {
                return 0;
            } else if (inBeginIndex >= @in.Length) {
                return 0;
            }if (inEndIndex >= @in.Length) {
                inEndIndex = @in.Length - 1;
            }if (inBeginIndex > inEndIndex) {
                return 0;
            }return (inEndIndex - inBeginIndex + 1) / 2;
        }

        public virtual int convert(byte[] @in, int inBeginIndex, int inEndIndex, char[] @out, int outBeginIndex, int outEndIndex)
        {
            if (@in == null) {
                return 0;
            } else if (inBeginIndex < 0) {
                return 0;
            } else if (inBeginIndex >= @in.Length) {
                return 0;
            }if (inEndIndex >= @in.Length) {
                inEndIndex = @in.Length - 1;
            }if (inBeginIndex > inEndIndex) {
                return 0;
            } else if (@out == null) {
                return 0;
            } else if (outBeginIndex < 0) {
                return 0;
            } else if (outBeginIndex >= @out.Length) {
                return 0;
            }if (outEndIndex >= @out.Length) {
                outEndIndex = @out.Length - 1;
            }if (outBeginIndex > outEndIndex) {
                return 0;
            }int a = inBeginIndex;int b = outBeginIndex;while (a + 1 <= inEndIndex && b <= outEndIndex) {
                // Bytes 0x41 then 0x00 give 0x41 | 0x00 << 8, which is the char 'A'.
                @out[b] = (char)(@in[a++] & 255);@out[b++] |= (char)(@in[a++] << 8);
            }

            return b - outBeginIndex;
        }

        public virtual char[] convert(byte[] @in, int inBeginIndex, int inEndIndex)
        {
            if (@in == null) {
                return new char[0];
            } else if (inBeginIndex < 0) {
                return new char[0];
            } else if (inBeginIndex >= @in.Length) {
                return new char[0];
            }if (inEndIndex >= @in.Length) {
                inEndIndex = @in.Length - 1;
            }if (inBeginIndex > inEndIndex) {
                return new char[0];
            }int a = outLength(@in, inBeginIndex, inEndIndex);char[] b = new char[a];convert(@in, inBeginIndex, inEndIndex, b, 0, a - 1);return b;
        }

        public virtual char[] convert(byte[] @in)
        {
            if (@in == null) {
                return new char[0];
            }int a = outLength(@in, 0, @in.Length - 1);char[] b = new char[a];convert(@in, 0, @in.Length - 1, b, 0, a - 1);return b;
        }

        public virtual int outLength(byte[] @in)
        {
            if (@in == null) {
                return 0;
            }return outLength(@in, 0, @in.Length - 1);
        }
    }
}
