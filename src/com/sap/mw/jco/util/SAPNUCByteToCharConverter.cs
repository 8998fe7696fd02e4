/*
 * Converts bytes in a codepage into UTF-16 chars using lookup tables. Each step reads two bytes to
 * look up how long the next byte sequence is, then maps one-, two-, three- or four-byte sequences
 * through separate tables, retrying with a shorter length when a lookup rejects the sequence. The
 * constructor clears the tables, requires nativeInitialize to return 0 and then classifies the
 * codepage in initialize; the set...Array methods store tables by type code and version. outLength
 * walks the input with the same stepping rules as the six-argument convert, so the array-returning
 * overloads size their result with outLength and fill it in one pass.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.sap.mw.jco.util
{
    [Implements(new string[] { "com.sap.mw.jco.util.SAPByteToCharConverter" })]
    public partial class SAPNUCByteToCharConverter : BasicSAPConverter, SAPByteToCharConverter
    {
        internal static IntPtr NativeHandle;

        // Sets codepageType from the single-byte table, and does nothing if that table was never
        // set. If bytes 32 through 126 each map to the char with the same code, the codepage is
        // marked ASCII; the first byte that maps elsewhere marks it EBCDIC. codepageType later
        // decides how the four-byte escape case in outLength and convert reads its two trailing
        // bytes.
        protected internal virtual void initialize()
        {
            if (byteLength1ToCharLength1 != null)
            {
                int b = 32;
                // b stops at the first mismatch, so b reaches 127 only when all 95 bytes in the
                // range match.
                while (b < 127)
                {
                    if ((int)byteLength1ToCharLength1[b] != b)
                        break;
                    b += 1;
                }
                if (b == 127)
                {
                    codepageType = CODEPAGE_ASCII;
                    return;
                }
                codepageType = CODEPAGE_EBCDIC;
            }
        }

        // Counts the chars that convert would produce for the inclusive byte range, without
        // writing any. It returns 0 for a null array, a negative start, a start past the end or an
        // empty range. Each branch of the switch must advance index and count exactly as the
        // matching branch of the six-argument convert does, because the array-returning convert
        // sizes its buffer from this count.
        public virtual int outLength(byte[] @in, int inBeginIndex, int inEndIndex)
        {
            if (@in == null)
                return 0;
            if (inBeginIndex < 0)
                return 0;
            if (inBeginIndex >= @in.Length)
                return 0;
            // An end index past the array is clamped to the last byte instead of being rejected.
            if (inEndIndex >= @in.Length)
                inEndIndex = @in.Length - 1;
            if (inBeginIndex > inEndIndex)
                return 0;
            int count = 0;
            int index = inBeginIndex;
            byte length;
            // The length lookup needs two bytes, so a start on the last byte is always treated as
            // a one-byte sequence.
            if (index < inEndIndex)
            {
                // byteLengthOffset maps the first byte to a base that is ORed with the second byte
                // to index byteLength. For example, a base of 512 and a second byte of 65 read
                // slot 577.
                length = byteLength[byteLengthOffset[@in[index] & 255] | @in[index + 1] & 255];
                // A sequence may not run past inEndIndex. With inEndIndex 9, index 8 and a table
                // length of 3, the sum 8 + 3 - 1 = 10 exceeds 9, so the length becomes 2.
                if (index + length - 1 > inEndIndex)
                    length = (byte)(inEndIndex - index + 1);
            }
            else
                length = 1;
            while (index <= inEndIndex)
            {
                int charIndex;
                int ch;
                // Cases that reject a sequence lower length and use continue, so the same bytes
                // are tried again with a shorter length. A length of 0 or above 4 goes to the
                // default branch, which starts at 4, so the fallbacks run 4, 3, 2, 1.
                switch (length)
                {
                    case 1:
                        count++;
                        index++;
                        break;
                    case 2:
                        // Each two-byte entry holds two chars, so the slot index is doubled, and
                        // the second char sits at charIndex + 1.
                        charIndex = (byteLength2ToCharOffset[@in[index] & 255] | @in[index + 1] & 255) << 1;
                        ch = (int)byteLength2ToChar[charIndex];
                        // A value in the UTF-16 surrogate range 55296 to 57343 stands for a
                        // two-char pair, so one extra char is counted. A value of 35 makes the
                        // loop retry as a single byte.
                        if (ch >= 55296 && ch <= 57343)
                            count++;
                        else if (ch == 35)
                        {
                            length = 1;
                            continue;
                        }
                        else if (ch == 63740 && byteLength2ToChar[charIndex + 1] != '\0')
                            count++;
                        // A value of 63740 with a nonzero second slot also counts two chars,
                        // matching convert, which writes both. Every other accepted value counts
                        // one char.
                        count++;
                        index += 2;
                        break;
                    case 3:
                        // Three-byte lookups chain two offset tables, one per leading byte, before
                        // the third byte is ORed in and the result is doubled for the two-char
                        // slot.
                        charIndex = (byteLength3ToCharOffset2[byteLength3ToCharOffset1[@in[index] & 255] | @in[index + 1] & 255] | @in[index + 2] & 255) << 1;
                        ch = (int)byteLength3ToChar[charIndex];
                        if (ch >= 55296 && ch <= 57343)
                            count++;
                        else if (ch == 35)
                        {
                            length = 2;
                            continue;
                        }
                        else if (ch == 63740 && byteLength3ToChar[charIndex + 1] != '\0')
                            count++;
                        count++;
                        index += 3;
                        break;
                    case 4:
                        // A four-byte sequence is accepted only when it starts with byte 27. The
                        // second byte selects the form: 44 on an ASCII codepage, with the two
                        // trailing bytes taken as chars directly, or 107 on an EBCDIC codepage,
                        // with the trailing bytes translated through the single-byte table.
                        if (@in[index] == 27)
                        {
                            int first = 0;
                            int second = 0;
                            if (codepageType == CODEPAGE_ASCII && @in[index + 1] == 44)
                            {
                                first = (int)((ushort)(@in[index + 2] & 255));
                                second = (int)((ushort)(@in[index + 3] & 255));
                            }
                            else if (codepageType == CODEPAGE_EBCDIC && @in[index + 1] == 107)
                            {
                                first = byteLength1ToCharLength1[@in[index + 2] & 255];
                                second = byteLength1ToCharLength1[@in[index + 3] & 255];
                            }
                            // Both trailing chars must be ASCII digits or letters, and first must
                            // be nonzero, which also rejects the case where neither form matched.
                            // For example, bytes 27, 44, 65, 55 on an ASCII codepage give 'A' and
                            // '7'.
                            if (first != 0 && (first >= 48 && first <= 57 || (first >= 65 && first <= 90 || (first >= 97 && first <= 122))) && (second >= 48 && second <= 57 || (second >= 65 && second <= 90 || (second >= 97 && second <= 122))))
                            {
                                // An accepted escape yields three chars (a marker and the two
                                // trailing chars) for four bytes.
                                count += 3;
                                index += 4;
                                break;
                            }
                        }
                        // Any rejected four-byte sequence is retried as three bytes.
                        length = 3;
                        continue;
                    default:
                        length = 4;
                        continue;
                }
                // The next length is recomputed only after a branch consumed bytes; the rules are
                // the same as before the loop.
                if (index < inEndIndex)
                {
                    length = byteLength[byteLengthOffset[@in[index] & 255] | @in[index + 1] & 255];
                    if (index + length - 1 > inEndIndex)
                        length = (byte)(inEndIndex - index + 1);
                }
                else
                    length = 1;
            }
            return count;
        }

        // Writes the decoded chars of the inclusive input range into out between outBeginIndex and
        // outEndIndex inclusive, and returns how many chars it wrote. It returns 0 when either
        // range is null, negative, starts past its array or is empty. Conversion stops when either
        // range is used up. A multi-char result that does not fit is not split: the input index is
        // pushed past the end, so the loop ends with the chars written so far.
        public virtual int convert(byte[] @in, int inBeginIndex, int inEndIndex, char[] @out, int outBeginIndex, int outEndIndex)
        {
            if (@in == null)
                return 0;
            if (inBeginIndex < 0)
                return 0;
            if (inBeginIndex >= @in.Length)
                return 0;
            if (inEndIndex >= @in.Length)
                inEndIndex = @in.Length - 1;
            if (inBeginIndex > inEndIndex)
                return 0;
            if (@out == null)
                return 0;
            if (outBeginIndex < 0)
                return 0;
            if (outBeginIndex >= @out.Length)
                return 0;
            // As with the input, an output end past the array is clamped to the last slot.
            if (outEndIndex >= @out.Length)
                outEndIndex = @out.Length - 1;
            if (outBeginIndex > outEndIndex)
                return 0;
            int inIndex = inBeginIndex;
            int outIndex = outBeginIndex;
            byte length;
            if (inIndex < inEndIndex)
            {
                length = byteLength[byteLengthOffset[@in[inIndex] & 255] | @in[inIndex + 1] & 255];
                if (inIndex + length - 1 > inEndIndex)
                    length = (byte)(inEndIndex - inIndex + 1);
            }
            else
                length = 1;
            // Both indices are checked, so a short output buffer truncates the result at a
            // sequence boundary.
            while (inIndex <= inEndIndex && outIndex <= outEndIndex)
            {
                int charIndex;
                int ch;
                switch (length)
                {
                    case 1:
                        // A single byte maps straight through the single-byte table, with no
                        // rejection path, so length 1 always advances.
                        @out[outIndex++] = (char)byteLength1ToCharLength1[@in[inIndex] & 255];
                        inIndex++;
                        break;
                    case 2:
                        charIndex = (byteLength2ToCharOffset[@in[inIndex] & 255] | @in[inIndex + 1] & 255) << 1;
                        ch = (int)byteLength2ToChar[charIndex];
                        if (ch >= 55296 && ch <= 57343)
                        {
                            // The pair needs two slots; if only outEndIndex remains, forcing
                            // inIndex past inEndIndex ends the loop without writing half of it.
                            if (outIndex >= outEndIndex)
                            {
                                inIndex = inEndIndex + 1;
                                continue;
                            }
                            @out[outIndex++] = (char)ch;
                            // After the first char of a pair is written, ch takes the second slot,
                            // which the shared write after the if-chain then stores.
                            ch = (int)byteLength2ToChar[charIndex + 1];
                        }
                        else if (ch == 35)
                        {
                            length = 1;
                            continue;
                        }
                        else if (ch == 63740 && byteLength2ToChar[charIndex + 1] != '\0')
                        {
                            if (outIndex >= outEndIndex)
                            {
                                inIndex = inEndIndex + 1;
                                continue;
                            }
                            @out[outIndex++] = (char)ch;
                            ch = (int)byteLength2ToChar[charIndex + 1];
                        }
                        // Every accepted two-byte sequence ends here, writing either its only char
                        // or the second char of a pair.
                        @out[outIndex++] = (char)ch;
                        inIndex += 2;
                        break;
                    case 3:
                        charIndex = (byteLength3ToCharOffset2[byteLength3ToCharOffset1[@in[inIndex] & 255] | @in[inIndex + 1] & 255] | @in[inIndex + 2] & 255) << 1;
                        ch = (int)byteLength3ToChar[charIndex];
                        if (ch >= 55296 && ch <= 57343)
                        {
                            if (outIndex >= outEndIndex)
                            {
                                inIndex = inEndIndex + 1;
                                continue;
                            }
                            @out[outIndex++] = (char)ch;
                            ch = (int)byteLength3ToChar[charIndex + 1];
                        }
                        else if (ch == 35)
                        {
                            length = 2;
                            continue;
                        }
                        else if (ch == 63740 && byteLength3ToChar[charIndex + 1] != '\0')
                        {
                            if (outIndex >= outEndIndex)
                            {
                                inIndex = inEndIndex + 1;
                                continue;
                            }
                            @out[outIndex++] = (char)ch;
                            ch = (int)byteLength3ToChar[charIndex + 1];
                        }
                        @out[outIndex++] = (char)ch;
                        inIndex += 3;
                        break;
                    case 4:
                        if (@in[inIndex] == 27)
                        {
                            int first = 0;
                            int second = 0;
                            if (codepageType == CODEPAGE_ASCII && @in[inIndex + 1] == 44)
                            {
                                first = (int)((ushort)(@in[inIndex + 2] & 255));
                                second = (int)((ushort)(@in[inIndex + 3] & 255));
                            }
                            else if (codepageType == CODEPAGE_EBCDIC && @in[inIndex + 1] == 107)
                            {
                                first = byteLength1ToCharLength1[@in[inIndex + 2] & 255];
                                second = byteLength1ToCharLength1[@in[inIndex + 3] & 255];
                            }
                            if (first != 0 && (first >= 48 && first <= 57 || (first >= 65 && first <= 90 || (first >= 97 && first <= 122))) && (second >= 48 && second <= 57 || (second >= 65 && second <= 90 || (second >= 97 && second <= 122))))
                            {
                                // The escape writes three chars, so outIndex + 2 must not pass
                                // outEndIndex; otherwise the loop ends as in the pair case.
                                if (outIndex + 1 >= outEndIndex)
                                {
                                    inIndex = inEndIndex + 1;
                                    continue;
                                }
                                // The fixed marker char 63741 precedes the two trailing chars, in
                                // place of the four input bytes.
                                @out[outIndex++] = '\uF8FD';
                                @out[outIndex++] = (char)first;
                                @out[outIndex++] = (char)second;
                                inIndex += 4;
                                break;
                            }
                        }
                        length = 3;
                        continue;
                    default:
                        length = 4;
                        continue;
                }
                if (inIndex < inEndIndex)
                {
                    length = byteLength[byteLengthOffset[@in[inIndex] & 255] | @in[inIndex + 1] & 255];
                    if (inIndex + length - 1 > inEndIndex)
                        length = (byte)(inEndIndex - inIndex + 1);
                }
                else
                    length = 1;
            }
            // The count is relative to outBeginIndex, so it equals the number of slots filled.
            return outIndex - outBeginIndex;
        }

        // Builds a converter for the named codepage. All tables are set to null first, so any
        // table not supplied during nativeInitialize stays null. A leading "SAP" prefix is
        // stripped before the name is passed on; the base constructor receives the name
        // unstripped. A nonzero result from nativeInitialize throws an initialization error, and
        // initialize runs only after tables are in place.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal SAPNUCByteToCharConverter(string charEncoding) : base(charEncoding)
        {
            byteLengthOffset = null;
            byteLength = null;
            byteLength1ToCharLength1 = null;
            byteLength2ToCharOffset = null;
            byteLength2ToChar = null;
            byteLength3ToCharOffset1 = null;
            byteLength3ToCharOffset2 = null;
            byteLength3ToChar = null;
            // For example, "SAP1100" becomes "1100"; a name without the prefix passes unchanged.
            if (charEncoding.StartsWith("SAP", StringComparison.Ordinal))
                charEncoding = charEncoding.Substring(3);
            if (nativeInitialize(charEncoding) != 0)
                throw new RemoteFunctions.Exception(134, "JCO_ERROR_INITIALIZATION", "Could not initialize SAPByteToCharConverter for codepage " + charEncoding + ".");
            initialize();
        }

        // Stores a byte table by type code. Only type 2 with version "1.0" is accepted, as
        // byteLength. Any other known type from 1 to 8, or type 2 with another version, throws an
        // initialization error naming the version. Unknown type codes are ignored.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void setByteArray(byte type, string version, byte[] array)
        {
            switch (type)
            {
                case 2:
                    if (!"1.0".Equals(version))
                        break;
                    byteLength = array;
                    return;
                case 1:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    break;
                default:
                    return;
            }
            // Reached through the switch breaks, that is, for a known type with the wrong element
            // type or the wrong version.
            throw new RemoteFunctions.Exception(134, "JCO_ERROR_INITIALIZATION", "Could not initialize SAPByteToCharConverter for codepage " + charEncoding + ". SAP Java Connector runtime archive version " + version + " is required.");
        }

        // Stores a char table by type code when the version is "1.0": types 1, 3, 4, 5, 6 and 8
        // fill the matching table. Types 2 and 7, or any version other than "1.0", throw; codes
        // outside 1 to 8 are ignored.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void setCharArray(byte type, string version, char[] array)
        {
            switch (type)
            {
                case 1:
                    if (!"1.0".Equals(version))
                        break;
                    byteLengthOffset = array;
                    return;
                case 3:
                    if (!"1.0".Equals(version))
                        break;
                    byteLength1ToCharLength1 = array;
                    return;
                case 4:
                    if (!"1.0".Equals(version))
                        break;
                    byteLength2ToCharOffset = array;
                    return;
                case 5:
                    if (!"1.0".Equals(version))
                        break;
                    byteLength2ToChar = array;
                    return;
                case 6:
                    if (!"1.0".Equals(version))
                        break;
                    byteLength3ToCharOffset1 = array;
                    return;
                case 8:
                    if (!"1.0".Equals(version))
                        break;
                    byteLength3ToChar = array;
                    return;
                case 2:
                case 7:
                    break;
                default:
                    return;
            }
            throw new RemoteFunctions.Exception(134, "JCO_ERROR_INITIALIZATION", "Could not initialize SAPByteToCharConverter for codepage " + charEncoding + ". SAP Java Connector runtime archive version " + version + " is required.");
        }
        // Accepts only type 7 with version "1.0", as byteLength3ToCharOffset2, the one int table.
        // Other known types throw and unknown codes are ignored.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void setIntArray(byte type, string version, int[] array)
        {
            switch (type)
            {
                case 7:
                    if (!"1.0".Equals(version))
                        break;
                    byteLength3ToCharOffset2 = array;
                    return;
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 8:
                    break;
                default:
                    return;
            }
            throw new RemoteFunctions.Exception(134, "JCO_ERROR_INITIALIZATION", "Could not initialize SAPByteToCharConverter for codepage " + charEncoding + ". SAP Java Connector runtime archive version " + version + " is required.");
        }
        // No table is stored as longs, so every known type from 1 to 8 throws and other codes are
        // ignored.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void setLongArray(byte type, string version, long[] array)
        {
            switch (type)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    break;
                default:
                    return;
            }
            throw new RemoteFunctions.Exception(134, "JCO_ERROR_INITIALIZATION", "Could not initialize SAPByteToCharConverter for codepage " + charEncoding + ". SAP Java Connector runtime archive version " + version + " is required.");
        }
        // No table is stored as shorts either, so the same rule holds: types 1 to 8 throw,
        // anything else is ignored.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void setShortArray(byte type, string version, short[] array)
        {
            switch (type)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    break;
                default:
                    return;
            }
            throw new RemoteFunctions.Exception(134, "JCO_ERROR_INITIALIZATION", "Could not initialize SAPByteToCharConverter for codepage " + charEncoding + ". SAP Java Connector runtime archive version " + version + " is required.");
        }

        // Returns a new array with exactly the decoded chars of the inclusive range, or an empty
        // array for invalid input. It repeats the range checks and clamping of outLength.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual char[] convert(byte[] @in, int inBeginIndex, int inEndIndex)
        {
            if (@in == null)
                return new char[0];
            if (inBeginIndex < 0)
                return new char[0];
            if (inBeginIndex >= @in.Length)
                return new char[0];
            if (inEndIndex >= @in.Length)
                inEndIndex = @in.Length - 1;
            if (inBeginIndex > inEndIndex)
                return new char[0];
            // Sizing with outLength first lets the single convert pass fill the array without
            // truncation, since both methods step through the bytes the same way. A length of 0
            // gives an output end of -1, which convert treats as empty.
            int length = outLength(@in, inBeginIndex, inEndIndex);
            char[] result = new char[length];
            convert(@in, inBeginIndex, inEndIndex, result, 0, length - 1);
            return result;
        }

        // Decodes the whole array into a new char array; null yields an empty array.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual char[] convert(byte[] @in)
        {
            if (@in == null)
                return new char[0];
            // For an empty input the end index is -1, so outLength returns 0 and the result is an
            // empty array.
            int length = outLength(@in, 0, @in.Length - 1);
            char[] result = new char[length];
            convert(@in, 0, @in.Length - 1, result, 0, length - 1);
            return result;
        }

        // Counts the chars for the whole array; null gives 0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int outLength(byte[] @in)
        {
            if (@in == null)
                return 0;
            return outLength(@in, 0, @in.Length - 1);
        }

        // Lookup tables for decoding, filled by the set...Array methods by type code, one per
        // field. The byteLength table is indexed through byteLengthOffset. Single bytes map
        // through byteLength1ToCharLength1; two-byte entries go through one offset table into
        // byteLength2ToChar, and three-byte entries through two offset tables into
        // byteLength3ToChar, each with two-char slots.
        private char[] byteLengthOffset;
        private byte[] byteLength;
        private char[] byteLength1ToCharLength1;
        private char[] byteLength2ToCharOffset;
        private char[] byteLength2ToChar;
        private char[] byteLength3ToCharOffset1;
        // The only int table; setIntArray stores it under type 7.
        private int[] byteLength3ToCharOffset2;
        private char[] byteLength3ToChar;

        // Type codes passed to the set...Array methods. Each code names one table field, and codes
        // outside 1 to 8 are ignored by all five setters.
        private const byte TYPE_UNKNOWN = 0;

        private const byte TYPE_BYTELENGTHOFFSET_ARRAY = 1;

        private const byte TYPE_BYTELENGTH_ARRAY = 2;

        private const byte TYPE_BYTELENGTH1TOCHARLENGTH1_ARRAY = 3;

        private const byte TYPE_BYTELENGTH2TOCHAROFFSET_ARRAY = 4;

        private const byte TYPE_BYTELENGTH2TOCHAR_ARRAY = 5;

        private const byte TYPE_BYTELENGTH3TOCHAROFFSET1_ARRAY = 6;

        private const byte TYPE_BYTELENGTH3TOCHAROFFSET2_ARRAY = 7;

        private const byte TYPE_BYTELENGTH3TOCHAR_ARRAY = 8;

    }
}
