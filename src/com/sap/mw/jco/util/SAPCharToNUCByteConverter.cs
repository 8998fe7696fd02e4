/*
 * Converts Unicode char arrays into bytes of a code page using lookup tables that hold one
 * three-byte record per character or per character pair. The tables are stored through the
 * set*Array methods, keyed by type code and version. The constructor calls nativeInitialize and
 * then initialize, which sorts the code page into ASCII-like or EBCDIC by probing the printable
 * range. outLength walks the input with the same case split as convert (surrogate pairs, pairs
 * starting with 0xF8FC, the 0xF8FD escape followed by two alphanumerics, and single chars) to
 * count output bytes. The allocating convert overloads use that count to size the result and then
 * call the range convert to fill it.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.sap.mw.jco.util
{
    /// <summary>
    ///  Conversion from SAP Unicode to NUC, SAPRFC
    /// </summary>
    [Implements(new String[]
    {
        "com.sap.mw.jco.util.SAPCharToByteConverter"
    })]
    public partial class SAPCharToNUCByteConverter : com.sap.mw.jco.util.BasicSAPConverter, SAPCharToByteConverter //BasicSAPConverter
    {
        // Single-char first level, indexed by the char's high byte (c >> 8). The value read is
        // OR'ed with the low byte (c & 255) and multiplied by 3 to find the record in
        // charLength1ToByte. The OR only acts as an addition when the base has its low eight bits
        // clear.
        private char[] charLength1ToByteOffset; //offset
        // Three-byte records. Byte 0 is the output length. For lengths 1 and 2, bytes 1 and 2 are
        // the output bytes themselves. For length 3 they form a big-endian 16-bit number that,
        // times 3, indexes charLength1ToByteLength3.
        private byte[] charLength1ToByte; //values
        // Holds three output bytes per entry for single chars whose record says length 3.
        private byte[] charLength1ToByteLength3; //length 3 conversion for values

        // Pair lookup, level one, indexed by the first char's high byte; its value is OR'ed with
        // the first char's low byte to index charLength2ToByteOffset2.
        private char[] charLength2ToByteOffset1;
        // Pair lookup, level two; its value is OR'ed with the second char's high byte to index
        // charLength2ToByteOffset3.
        private int[] charLength2ToByteOffset2;
        // Pair lookup, level three; its value is OR'ed with the second char's low byte and
        // multiplied by 3 to give a record offset in charLength2ToByte.
        private int[] charLength2ToByteOffset3;
        // Pair records, laid out like charLength1ToByte: a length byte followed by two bytes of
        // data or a length-3 index.
        private byte[] charLength2ToByte;
        // Holds three output bytes per entry for pairs whose record says length 3.
        private byte[] charLength2ToByteLength3;

        //type definitions
        private const byte TYPE_UNKNOWN = 0;

        // Type codes passed to the set*Array methods say which table an array fills. Code 0 and
        // any code outside 1 to 8 are ignored by those methods.
        private const byte TYPE_CHARLENGTH1TOBYTEOFFSET_ARRAY = 1;
        private const byte TYPE_CHARLENGTH1TOBYTE_ARRAY = 2;
        private const byte TYPE_CHARLENGTH1TOBYTELENGTH3_ARRAY = 3;

        private const byte TYPE_CHARLENGTH2TOBYTEOFFSET1_ARRAY = 4;
        private const byte TYPE_CHARLENGTH2TOBYTEOFFSET2_ARRAY = 5;
        private const byte TYPE_CHARLENGTH2TOBYTEOFFSET3_ARRAY = 6;
        private const byte TYPE_CHARLENGTH2TOBYTE_ARRAY = 7;
        private const byte TYPE_CHARLENGTH2TOBYTELENGTH3_ARRAY = 8;

        protected internal virtual void initialize()
        {
            // With either single-char table missing, the probe below cannot run and codepageType
            // stays as it was.
            if (charLength1ToByteOffset != null && charLength1ToByte != null)
            {
                // Page 0 holds the records for chars 0 to 255, so (index | c) * 3 is the record of
                // char c.
                int index = charLength1ToByteOffset[0];
                int c = 32;
                // Checks that each char from 32 to 126 maps to exactly one byte equal to itself.
                // For example, if 'A' (65) maps to some byte other than 65, the loop stops at c =
                // 65.
                while (c < 127)
                {
                    //length 1 and equal value
                    if ((sbyte)charLength1ToByte[(index | c)*3] != 1)
                    {
                        break;
                    }
                    if ((sbyte)charLength1ToByte[(index | c)*3 + 1] != c)
                    {
                        break;
                    }
                    c++;
                }
                // Only reaching 127 means every printable ASCII char passed through unchanged. Any
                // mismatch, however early, marks the code page EBCDIC.
                if (c == 127)
                {
                    codepageType = CODEPAGE_ASCII;
                }
                else
                {
                    codepageType = CODEPAGE_EBCDIC;
                }
            }
        }

        /// <summary>
        ///               Get length required for converting this array
        /// </summary>
        /// <param name="inBeginIndex">index of first to be be converted character
        /// </param>
        /// <param name="inEndIndex">index of last character to be converted
        /// </param>
        /// <returns> number of bytes
        /// </returns>
        public virtual int outLength(char[] @in, int inBeginIndex, int inEndIndex)
        {
            // A null input, or a start index outside the array, counts as zero bytes instead of
            // throwing.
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
            // An end index past the array is clamped to the last char. A negative end index leaves
            // begin > end, so the result is 0.
            if (inEndIndex >= @in.Length)
            {
                inEndIndex = @in.Length - 1;
            }
            if (inBeginIndex > inEndIndex)
            {
                return 0;
            }

            // Counts bytes by walking the same cases as convert, so that the allocating convert
            // overloads can size their result.
            int length = 0;

            // Determine the length of the output string
            for (int index = inBeginIndex; index <= inEndIndex; index++)
            {
                //get length value of character
                int index2, i4, i1;
                // Chars below 55296 (0xD800) go straight to the single-char lookup. At or above
                // it, surrogate pairs and the two marker chars are tried first.
                if (@in[index] >= 55296)
                {
                    //surrogate
                    if (@in[index] <= 56319)
                    {
                        //high surrogate
                        if ((index < inEndIndex) && @in[index + 1] >= 56320 && @in[index + 1] <= 57343)
                        {
                            //low surrogate
                            index2 = (charLength2ToByteOffset3[
                                    charLength2ToByteOffset2[charLength2ToByteOffset1[@in[index] >> 8] | @in[index] & 255] | @in[index + 1] >> 8] |
                                      @in[index + 1] & 255)*3;
                            // Three-level lookup on the pair. For example, high 0xD83D and low
                            // 0xDE00 read Offset1[0xD8] | 0x3D, then Offset2[that] | 0xDE, then
                            // Offset3[that] | 0x00, and the result times 3 is the record.
                            i4 = charLength2ToByte[index2];
                            // Lengths 1 to 3 are counted as stored. Any other value counts as 1,
                            // matching the single replacement byte that convert writes.
                            if ((i4 > 0) && (i4 < 4))
                            {
                                length += i4;
                            }
                            else
                            {
                                length++;
                            }
                            // The low surrogate is consumed together with the high one.
                            index++;
                            continue;
                        }
                    }
                    else if (@in[index] == 63740)
                    {
                        // The 0xF8FC marker is looked up as a pair with the next char, so it needs
                        // at least one char after it inside the range.
                        if (index < inEndIndex)
                        {
                            index2 = (charLength2ToByteOffset3[
                                          charLength2ToByteOffset2[
                                              charLength2ToByteOffset1[@in[index] >> 8] | @in[index] & 255] | @in[index + 1] >> 8] |
                                      @in[index + 1] & 255)*3;
                            i4 = charLength2ToByte[index2];
                            // A length-1 result equal to 35 is refused, as in convert. A refused
                            // result, or a length outside 1 to 3, falls through so the marker
                            // alone is counted by the single-char lookup, and the following char
                            // is counted on the next pass.
                            if (i4 == 1 && charLength2ToByte[index2 + 1] != 35)
                            {
                                length++;
                                index++;
                                continue;
                            }
                            if ((i4 > 1) && (i4 < 4))
                            {
                                length += i4;
                                index++;
                                continue;
                            }
                        }
                    }
                    else if (
                        @in[index] == 63741 &&
                        index + 2 <= inEndIndex)
                    {
                        // The 0xF8FD marker followed by two ASCII digits or letters is counted as
                        // 4 bytes: two escape bytes plus one byte per char. All three chars are
                        // consumed.
                        i4 = @in[index + 1];
                        i1 = @in[index + 2];
                        if (
                            (i4 >= 48 && i4 <= 57 || (i4 >= 65 && i4 <= 90 || i4 >= 97 && i4 <= 122)) &&
                            ((i1 >= 48 && i1 <= 57 || (i1 >= 65 && i1 <= 90 || i1 >= 97 && i1 <= 122))))
                        {
                            //two ASCII characters
                            length += 4;
                            index += 2;
                            continue;
                        }
                    }
                }
                // BMP2 conversion failed
                index2 = charLength1ToByte[(charLength1ToByteOffset[@in[index] >> 8] | @in[index] & 255)*3];
                // Single-char record length. Lengths 1 to 3 are added as stored, and anything else
                // counts as the one replacement byte.
                if ((index2 > 0) && (index2 < 4))
                {
                    length += index2;
                }
                else
                {
                    length++;
                }
            }

            // Every char in a non-empty range adds at least 1, so the result is never 0 for such a
            // range.
            return length;
        }

        /// <summary>
        ///               Conversion from char arrays to byte arrays
        /// </summary>
        /// <param name="inBeginIndex">index of first to be be converted character
        /// </param>
        /// <param name="inEndIndex">index of last character to be converted
        /// </param>
        /// <param name="outBeginIndex">index of first target array element
        /// </param>
        /// <param name="outEndIndex">index of last target array element
        /// </param>
        public virtual int convert(char[] @in, int inBeginIndex, int inEndIndex, byte[] @out, int outBeginIndex,
            int outEndIndex)
        {
            // Same input checks as outLength; any failure writes nothing and returns 0.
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
            // Output bounds are checked the same way: an end index past the array is clamped, and
            // an empty or invalid window returns 0.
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

            // index1 walks the input chars and index2 walks the output bytes. They advance
            // independently because a char can yield 1 to 4 bytes and a pair or escape consumes 2
            // or 3 chars.
            int index1 = inBeginIndex;
            int index2 = outBeginIndex;
            // Stops at whichever end comes first. Input that did not fit stays unconverted, and
            // the return value reports only the bytes written.
            while (index1 <= inEndIndex && index2 <= outEndIndex)
            {
                int i0;

                //get value of character
                int i1, i2;

                //surrogate
                if (@in[index1] >= 55296)
                {
                    //high surrogate
                    if (@in[index1] <= 56319)
                    {
                        // low surrogate
                        if ((index1 < inEndIndex) && @in[index1 + 1] >= 56320 && @in[index1 + 1] <= 57343)
                        {
                            // Same three-level pair lookup as in outLength.
                            i0 =
                                (charLength2ToByteOffset3[
                                     charLength2ToByteOffset2[charLength2ToByteOffset1[@in[index1] >> 8] | @in[index1] & 255] |
                                     @in[index1 + 1] >> 8] | @in[index1 + 1] & 255)*3;
                            // The sbyte cast makes length bytes above 127 negative. Those land in
                            // the default case and take the replacement byte.
                            i1 = (sbyte)charLength2ToByte[i0]; //current length
                            // Checks that every byte of the result fits before writing any of it.
                            // For example, with index2 = 8, length 3 and outEndIndex = 9, 8 + 2 >
                            // 9, so conversion stops without a partial sequence.
                            if (index2 + i1 - 1 > outEndIndex)
                            {
                                break;
                            }
                            switch (i1)
                            {
                                case 1:
                                    @out[index2++] = (byte)charLength2ToByte[++i0];
                                    break;
                                case 2:
                                    @out[index2++] = (byte)charLength2ToByte[++i0];
                                    @out[index2++] = (byte)charLength2ToByte[++i0];
                                    break;
                                case 3:
                                    // Bytes 1 and 2 form a big-endian index, and & 255 undoes the
                                    // sign of the sbyte cast. For example, 0x01 and 0x02 give
                                    // (258) * 3 = 774, so output bytes come from entries 774, 775
                                    // and 776 of the length-3 table.
                                    i0 = (((sbyte)charLength2ToByte[i0 + 1] & 255) << 8 | (sbyte)charLength2ToByte[i0 + 2] & 255) * 3;
                                    @out[index2++] = (byte)charLength2ToByteLength3[i0++];
                                    @out[index2++] = (byte)charLength2ToByteLength3[i0++];
                                    @out[index2++] = (byte)charLength2ToByteLength3[i0];
                                    break;
                                default:
                                    // Unknown lengths produce one replacement byte: 123 for EBCDIC
                                    // pages, and 35 otherwise, including when codepageType was
                                    // never set by initialize.
                                    if (codepageType == CODEPAGE_EBCDIC)
                                    {
                                        @out[index2++] = 123;
                                    }
                                    else
                                    {
                                        @out[index2++] = 35;
                                    }
                                    break;
                            }
                            // Both surrogates are consumed, whatever the record length was.
                            index1 += 2;
                            continue;
                        }
                        // high surrogate without low surrogate
                    }
                    else if (@in[index1] == 63740)
                    {
                        // The 0xF8FC marker is only tried as a pair when a next char exists inside
                        // the range.
                        if (index1 < inEndIndex)
                        {
                            i0 = (charLength2ToByteOffset3[
                                      charLength2ToByteOffset2[
                                          charLength2ToByteOffset1[@in[index1] >> 8] | @in[index1] & 255] |
                                      @in[index1 + 1] >> 8] | @in[index1 + 1] & 255)*3;
                            i1 = (sbyte)charLength2ToByte[i0]; //current length
                            if (index2 + i1 - 1 > outEndIndex)
                            {
                                break;
                            }
                            switch (i1)
                            {
                                case 1:
                                    if (charLength2ToByte[++i0] != 35)
                                    //# stays #
                                    {
                                        @out[index2++] = (byte)charLength2ToByte[i0];
                                        index1 += 2;
                                        continue;
                                    }
                                    // Leaving the switch here, or for any length outside 1 to 3
                                    // (there is no default), drops to the single-char lookup of
                                    // the marker alone. The next char is then converted on its
                                    // own.
                                    break;
                                case 2:
                                    @out[index2++] = (byte)charLength2ToByte[++i0];
                                    @out[index2++] = (byte)charLength2ToByte[++i0];
                                    index1 += 2;
                                    continue;
                                case 3:
                                    i0 = (((sbyte)charLength2ToByte[i0 + 1] & 255) << 8 | (sbyte)charLength2ToByte[i0 + 2] & 255) * 3;
                                    @out[index2++] = (byte)charLength2ToByteLength3[i0++];
                                    @out[index2++] = (byte)charLength2ToByteLength3[i0++];
                                    @out[index2++] = (byte)charLength2ToByteLength3[i0];
                                    index1 += 2;
                                    continue;
                            }
                        }
                    }
                    else if (
                        @in[index1] == 63741 &&
                        index1 + 2 <= inEndIndex)
                    {
                        // The 0xF8FD escape is used only when both following chars are ASCII
                        // digits or letters; otherwise the marker goes through the single-char
                        // path.
                        i1 = @in[index1 + 1];
                        i2 = @in[index1 + 2];
                        if (
                            (i1 >= 48 && i1 <= 57 || (i1 >= 65 && i1 <= 90 || i1 >= 97 && i1 <= 122)) &&
                            ((i2 >= 48 && i2 <= 57 || (i2 >= 65 && i2 <= 90 || i2 >= 97 && i2 <= 122))))
                        {
                            //two ASCII characters
                            if (index2 + 3 > outEndIndex)
                            {
                                // The escape needs four bytes, index2 through index2 + 3; if they
                                // do not all fit, conversion stops.
                                break;
                            }
                            // On ASCII-like pages the two chars are copied as their own byte
                            // values after the two escape bytes.
                            if (codepageType == CODEPAGE_ASCII)
                            {
                                @out[index2++] = 27;
                                @out[index2++] = 44;
                                @out[index2++] = (byte)i1;
                                @out[index2++] = (byte)i2;
                                index1 += 3;
                                continue;
                            }
                            else if (codepageType == CODEPAGE_EBCDIC)
                            {
                                @out[index2++] = 27;
                                @out[index2++] = 107;
                                // On EBCDIC pages the two chars are translated through the page-0
                                // single-char records, taking only the first data byte, since the
                                // probe in initialize treats these chars as one-byte mappings.
                                // With neither page type set, the marker falls through to the
                                // single-char path.
                                i0 = charLength1ToByteOffset[0];
                                @out[index2++] = (byte)charLength1ToByte[(i0 | i1)*3 + 1];
                                @out[index2++] = (byte)charLength1ToByte[(i0 | i2)*3 + 1];
                                index1 += 3;
                                continue;
                            }
                        }
                    }
                }
                // Fallback for every char not handled above: BMP chars, lone surrogates, and
                // markers whose pair or escape form did not apply.
                i0 =
                    (charLength1ToByteOffset[@in[index1] >> 8] | @in[index1] & 255)*3;
                i1 = (sbyte)charLength1ToByte[i0]; //current length
                // A length that does not fit stops the loop, as in the pair case. Lengths of 0 or
                // below always pass this check, because the loop guarantees index2 <= outEndIndex.
                if (index2 + i1 - 1 > outEndIndex)
                {
                    break;
                }
                switch (i1)
                {
                    case 1:
                        @out[index2++] = (byte)charLength1ToByte[++i0];
                        break;
                    case 2:
                        @out[index2++] = (byte)charLength1ToByte[++i0];
                        @out[index2++] = (byte)charLength1ToByte[++i0];
                        break;
                    case 3:
                        // Length 3 uses the same big-endian index scheme as for pairs, into
                        // charLength1ToByteLength3.
                        i0 = (((sbyte)charLength1ToByte[i0 + 1] & 255) << 8 | (sbyte)charLength1ToByte[i0 + 2] & 255) * 3;
                        @out[index2++] = (byte)charLength1ToByteLength3[i0++];
                        @out[index2++] = (byte)charLength1ToByteLength3[i0++];
                        @out[index2++] = (byte)charLength1ToByteLength3[i0];
                        break;
                    default:
                        // Same replacement rule as for pairs: 123 on EBCDIC pages, 35 otherwise.
                        if (codepageType == CODEPAGE_EBCDIC)
                        {
                            @out[index2++] = 123;
                        }
                        else
                        {
                            @out[index2++] = 35;
                        }
                        break;
                }
                index1++;
            }

            // Number of bytes written. When output runs out this can be less than outLength
            // reports, and it does not tell the caller how many chars were consumed.
            return index2 - outBeginIndex;
        }

        // Starts with all tables null, so initialize only probes if nativeInitialize has filled
        // the single-char tables through the set*Array methods. A nonzero result from
        // nativeInitialize raises error 134 naming the code page.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal SAPCharToNUCByteConverter(string charEncoding)
            : base(charEncoding)
        {
            //initialize internal variables
            charLength1ToByteOffset = null;
            charLength1ToByte = null;
            charLength1ToByteLength3 = null;
            charLength2ToByteOffset1 = null;
            charLength2ToByteOffset2 = null;
            charLength2ToByteOffset3 = null;
            charLength2ToByte = null;
            charLength2ToByteLength3 = null;

            // A leading "SAP" is removed before the name is passed on, so "SAPxyz" becomes "xyz".
            // The comparison is ordinal and case-sensitive.
            if (charEncoding.StartsWith("SAP", StringComparison.Ordinal))
            {
                charEncoding = charEncoding.Substring(3);
            }

            //native initialization
            if (nativeInitialize(charEncoding) != 0)
            {
                throw new RemoteFunctions.Exception(134, "JCO_ERROR_INITIALIZATION",
                    "Could not initialize SAPCharToByteConverter for codepage " + charEncoding + ".");
            }
            // initialize
            initialize();
        }

        // Stores a byte table for type codes 2, 3, 7 and 8, but only when version is exactly
        // "1.0".
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void setByteArray(byte type, string version, byte[] array)
        {
            switch (type)
            {
                case TYPE_CHARLENGTH1TOBYTE_ARRAY:
                    if ("1.0".Equals(version))
                    {
                        charLength1ToByte = array;
                        return;
                    }
                    // A recognized type with any other version, including null, falls out of the
                    // switch to the exception below.
                    break;
                case TYPE_CHARLENGTH1TOBYTELENGTH3_ARRAY:
                    if ("1.0".Equals(version))
                    {
                        charLength1ToByteLength3 = array;
                        return;
                    }
                    break;
                case TYPE_CHARLENGTH2TOBYTE_ARRAY:
                    if ("1.0".Equals(version))
                    {
                        charLength2ToByte = array;
                        return;
                    }
                    break;
                case TYPE_CHARLENGTH2TOBYTELENGTH3_ARRAY:
                    if ("1.0".Equals(version))
                    {
                        charLength2ToByteLength3 = array;
                        return;
                    }
                    break;
                // These types hold char or int arrays. Receiving them as bytes is treated as a
                // version mismatch and throws.
                case TYPE_CHARLENGTH1TOBYTEOFFSET_ARRAY:
                case TYPE_CHARLENGTH2TOBYTEOFFSET1_ARRAY:
                case TYPE_CHARLENGTH2TOBYTEOFFSET2_ARRAY:
                case TYPE_CHARLENGTH2TOBYTEOFFSET3_ARRAY:
                    break;
                // Codes outside the known set, including 0, are ignored without error.
                default:
                    return;
            }
            throw new RemoteFunctions.Exception(134, "JCO_ERROR_INITIALIZATION",
                "Could not initialize SAPCharToByteConverter for codepage " + charEncoding +
                ". SAP Java Connector runtime archive version " + version + " is required.");
        }

        // Stores the char-typed first-level tables (types 1 and 4) for version "1.0". Other known
        // types, or another version, throw; unknown codes are ignored.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void setCharArray(byte type, string version, char[] array)
        {
            switch (type)
            {
                case TYPE_CHARLENGTH1TOBYTEOFFSET_ARRAY:
                    if ("1.0".Equals(version))
                    {
                        charLength1ToByteOffset = array;
                        return;
                    }
                    break;
                case TYPE_CHARLENGTH2TOBYTEOFFSET1_ARRAY:
                    if ("1.0".Equals(version))
                    {
                        charLength2ToByteOffset1 = array;
                        return;
                    }
                    break;
                case TYPE_CHARLENGTH1TOBYTE_ARRAY:
                case TYPE_CHARLENGTH1TOBYTELENGTH3_ARRAY:
                case TYPE_CHARLENGTH2TOBYTEOFFSET2_ARRAY:
                case TYPE_CHARLENGTH2TOBYTEOFFSET3_ARRAY:
                case TYPE_CHARLENGTH2TOBYTE_ARRAY:
                case TYPE_CHARLENGTH2TOBYTELENGTH3_ARRAY:
                    break;
                default:
                    return;
            }
            throw new RemoteFunctions.Exception(134, "JCO_ERROR_INITIALIZATION",
                "Could not initialize SAPCharToByteConverter for codepage " + charEncoding +
                ". SAP Java Connector runtime archive version " + version + " is required.");
        }

        // Stores the int-typed second- and third-level pair tables (types 5 and 6) for version
        // "1.0". Other known types, or another version, throw; unknown codes are ignored.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void setIntArray(byte type, string version, int[] array)
        {
            switch (type)
            {
                case TYPE_CHARLENGTH2TOBYTEOFFSET2_ARRAY:
                    if ("1.0".Equals(version))
                    {
                        charLength2ToByteOffset2 = array;
                        return;
                    }
                    break;
                case TYPE_CHARLENGTH2TOBYTEOFFSET3_ARRAY:
                    if ("1.0".Equals(version))
                    {
                        charLength2ToByteOffset3 = array;
                        return;
                    }
                    break;
                case TYPE_CHARLENGTH1TOBYTEOFFSET_ARRAY:
                case TYPE_CHARLENGTH1TOBYTE_ARRAY:
                case TYPE_CHARLENGTH1TOBYTELENGTH3_ARRAY:
                case TYPE_CHARLENGTH2TOBYTEOFFSET1_ARRAY:
                case TYPE_CHARLENGTH2TOBYTE_ARRAY:
                case TYPE_CHARLENGTH2TOBYTELENGTH3_ARRAY:
                    break;
                default:
                    return;
            }
            throw new RemoteFunctions.Exception(134, "JCO_ERROR_INITIALIZATION",
                "Could not initialize SAPCharToByteConverter for codepage " + charEncoding +
                ". SAP Java Connector runtime archive version " + version + " is required.");
        }

        // No table is held as long[], so every known type code throws and only unknown codes
        // return quietly.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void setLongArray(byte type, string version, long[] array)
        {
            switch (type)
            {
                case TYPE_CHARLENGTH1TOBYTEOFFSET_ARRAY:
                case TYPE_CHARLENGTH1TOBYTE_ARRAY:
                case TYPE_CHARLENGTH1TOBYTELENGTH3_ARRAY:
                case TYPE_CHARLENGTH2TOBYTEOFFSET1_ARRAY:
                case TYPE_CHARLENGTH2TOBYTEOFFSET2_ARRAY:
                case TYPE_CHARLENGTH2TOBYTEOFFSET3_ARRAY:
                case TYPE_CHARLENGTH2TOBYTE_ARRAY:
                case TYPE_CHARLENGTH2TOBYTELENGTH3_ARRAY:
                    break;
                default:
                    return;
            }
            throw new RemoteFunctions.Exception(134, "JCO_ERROR_INITIALIZATION",
                "Could not initialize SAPCharToByteConverter for codepage " + charEncoding +
                ". SAP Java Connector runtime archive version " + version + " is required.");
        }

        // No table is held as short[], so, as with longs, every known type code throws and unknown
        // codes are ignored.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void setShortArray(byte type, string version, short[] array)
        {
            switch (type)
            {
                case TYPE_CHARLENGTH1TOBYTEOFFSET_ARRAY:
                case TYPE_CHARLENGTH1TOBYTE_ARRAY:
                case TYPE_CHARLENGTH1TOBYTELENGTH3_ARRAY:
                case TYPE_CHARLENGTH2TOBYTEOFFSET1_ARRAY:
                case TYPE_CHARLENGTH2TOBYTEOFFSET2_ARRAY:
                case TYPE_CHARLENGTH2TOBYTEOFFSET3_ARRAY:
                case TYPE_CHARLENGTH2TOBYTE_ARRAY:
                case TYPE_CHARLENGTH2TOBYTELENGTH3_ARRAY:
                    break;
                default:
                    return;
            }
            throw new RemoteFunctions.Exception(134, "JCO_ERROR_INITIALIZATION",
                "Could not initialize SAPCharToByteConverter for codepage " + charEncoding +
                ". SAP Java Connector runtime archive version " + version + " is required.");
        }

        /// <summary>
        ///               Converts the given range of the array from Java char* to Java byte*
        /// </summary>
        /// <param name="in">input Unicode character array
        /// </param>
        /// <param name="inBeginIndex">index of first of input character
        /// </param>
        /// <param name="inEndIndex">index of last of input character
        /// </param>
        /// <returns>byte array byte array containing the converted data
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual byte[] convert(char[] @in, int inBeginIndex, int inEndIndex)
        {
            // Invalid or null input yields an empty array rather than null or an exception.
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

            // First pass: outLength gives the byte count for the range, which sizes the result.
            int length = outLength(@in, inBeginIndex, inEndIndex);

            byte[] result = new byte[length];

            // Second pass: fills the result; length - 1 is the last writable index.
            convert(@in, inBeginIndex, inEndIndex, result, 0, length - 1);

            return result;
        }

        /// <summary>
        ///               Converts the complete array from Java char* to Java byte*
        /// </summary>
        /// <param name="in">input Unicode character array
        /// </param>
        /// <returns>byte array byte array containing the converted data
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual byte[] convert(char[] @in)
        {
            if (@in == null)
            {
                return new byte[0];
            }

            // For an empty array the range is 0..-1, so outLength returns 0 and the following
            // convert writes nothing into the empty result.
            int length = outLength(@in, 0, @in.Length - 1);

            byte[] result = new byte[length];

            convert(@in, 0, @in.Length - 1, result, 0, length - 1);

            return result;
        }

        /// <param name="in">input Unicode character array
        /// </param>
        /// <returns>int length required for converting this array
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int outLength(char[] @in)
        {
            // Null counts as zero bytes. Otherwise the whole array is measured with the range
            // overload.
            if (@in == null)
            {
                return 0;
            }
            return outLength(@in, 0, @in.Length - 1);
        }
    }
}
