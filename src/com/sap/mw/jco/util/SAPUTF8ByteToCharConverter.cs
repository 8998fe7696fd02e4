/*
 * Decodes UTF-8 style byte sequences into chars, and also accepts lead bytes up to 0xFD as five-
 * and six-byte forms. outLength walks a byte range and counts the chars it would produce; convert
 * makes the same walk and writes into a char array. The two walks must stay in step, because the
 * allocating overloads size their result with outLength and then fill it with convert. Code points
 * at 0x10000 and above become a surrogate pair, and each malformed or truncated sequence becomes
 * one '#'. Index ranges are inclusive and are clamped to the array ends.
 */
using java.io;
using java.lang;
using java.util;
using java.security;

namespace com.sap.mw.jco.util {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "com.sap.mw.jco.util.SAPByteToCharConverter" })]
    public class SAPUTF8ByteToCharConverter : BasicSAPConverter, SAPByteToCharConverter {
        // Counts the output chars for bytes inBeginIndex..inEndIndex, inclusive, without writing
        // anything. A null array, a negative start or a start past the end gives 0, and an end
        // past the array is clamped to the last index. For example, bytes 41 C3 A9 F0 9F 98 80
        // count 1 + 1 + 2 = 4.
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)105, (byte)104, (byte)105, (byte)106, (byte)110, (byte)137, (byte)98, (byte)162, (byte)165, (byte)137, (byte)100, (byte)100, (byte)165, (byte)255, (byte)40, (byte)69, (byte)137, (byte)98, (byte)165, (byte)149, (byte)100, (byte)100, (byte)229, (byte)70, (byte)137, (byte)98, (byte)165, (byte)191, (byte)11, (byte)100, (byte)100, (byte)229, (byte)71, (byte)138, (byte)137, (byte)98, (byte)165, (byte)223, (byte)32, (byte)223, (byte)8, (byte)201, (byte)138, (byte)137, (byte)98, (byte)165, (byte)255, (byte)53, (byte)69, (byte)255, (byte)19, (byte)69, (byte)201, (byte)138, (byte)137, (byte)98, (byte)165, (byte)255, (byte)74, (byte)70, (byte)255, (byte)30, (byte)70, (byte)228, (byte)70, (byte)139, (byte)100, (byte)101, (byte)107, (byte)100, (byte)133, (byte)100, (byte)197, (byte)100, (byte)164, (byte)101, (byte)36, (byte)247, (byte)159, (byte)122, (byte)231, (byte)160, (byte)138 })]
        public virtual int outLength(byte[] @in, int inBeginIndex, int inEndIndex) {
            if (@in == null) {
                return 0;
            }else if (inBeginIndex < 0) {
                return 0;
            }else if (inBeginIndex >= @in.Length) {
                return 0;
            }
            if (inEndIndex >= @in.Length) {
                inEndIndex = @in.Length - 1;
            }
            if (inBeginIndex > inEndIndex) {
                return 0;
            }
            else {
                // c counts output chars and ic points at the current lead byte. Each branch moves
                // ic past every byte it consumed, so the loop always makes progress.
                int c = 0;
                int ic = inBeginIndex;
                while (ic <= inEndIndex) {
                    // A byte below 0x80 (non-negative as sbyte) is ASCII and counts one char. Any
                    // other byte starts a multi-byte sequence, and its high nibble chooses the
                    // branch.
                    if ((sbyte) @in[ic] < 0) {
                        int highNibble = @in[ic] & 0xF0;
                        switch (highNibble) {
                            case 0xC0:
                            case 0xD0:
                                // A sequence that would run past inEndIndex is treated as
                                // malformed. Moving ic to the end lets the default branch finish
                                // the range, so the cut-off sequence counts as one char.
                                if ((ic + 1) > inEndIndex) {
                                    ic = inEndIndex;
                                    goto default;
                                }
                                // Each trailing byte must have the form 10xxxxxx, meaning the mask
                                // 0xC0 gives 0x80. Otherwise only the lead byte is counted, as
                                // malformed.
                                if ((@in[ic + 1] & 0xC0) != 0x80) {
                                    goto default;
                                }
                                c ++;
                                ic += 2;
                                continue;
                            case 0xE0:
                                if ((ic + 2) > inEndIndex) {
                                    ic = inEndIndex;
                                    goto default;
                                }
                                if (((@in[ic + 1] & 0xC0) != 0x80) || ((@in[ic + 2] & 0xC0) != 0x80)) {
                                    goto default;
                                }
                                c ++;
                                ic += 3;
                                continue;
                            // For high nibble 0xF: bit 3 clear gives a four-byte form (F0-F7), bit
                            // 2 clear gives a five-byte form (F8-FB), and otherwise a six-byte
                            // form (FC-FD). FE and FF fall to default.
                            case 0xF0: {
                                int ch;
                                if ((@in[ic] & 0x08) == 0) {
                                    if ((ic + 3) > inEndIndex) {
                                        ic = inEndIndex;
                                        goto default;
                                    }
                                    if (((@in[ic + 1] & 0xC0) != 0x80) || ((@in[ic + 2] & 0xC0) != 0x80) || ((@in[ic + 3] & 0xC0) != 0x80)) {
                                        goto default;
                                    }
                                    // Joins three bits from the lead byte with six bits from each
                                    // trailing byte. For example, F0 9F 98 80 gives 0x1F600.
                                    ch = ((((@in[ic] & 0x07) << 6 | (@in[ic + 1] & 0x3F)) << 6 | (@in[ic + 2] & 0x3F)) << 6) | (@in[ic + 3] & 0x3F);
                                    ic += 4;
                                }
                                else if ((@in[ic] & 0x04) == 0) {
                                    if ((ic + 4) > inEndIndex) {
                                        ic = inEndIndex;
                                        goto default;
                                    }
                                    if (((@in[ic + 1] & 0xC0) != 0x80) || ((@in[ic + 2] & 0xC0) != 0x80) || ((@in[ic + 3] & 0xC0) != 0x80) || ((@in[ic + 4] & 0xC0) != 0x80)) {
                                        goto default;
                                    }
                                    ch = (((((@in[ic] & 0x03) << 6 | (@in[ic + 1] & 0x3F)) << 6 | (@in[ic + 2] & 0x3F)) << 6 | (@in[ic + 3] & 0x3F)) << 6) | (@in[ic + 4] & 0x3F);
                                    ic += 5;
                                }
                                else {
                                    if ((@in[ic] & 0x02) != 0) {
                                        goto default;
                                    }
                                    if ((ic + 5) > inEndIndex) {
                                        ic = inEndIndex;
                                        goto default;
                                    }
                                    if (((@in[ic + 1] & 0xC0) != 0x80) || ((@in[ic + 2] & 0xC0) != 0x80) || ((@in[ic + 3] & 0xC0) != 0x80) || ((@in[ic + 4] & 0xC0) != 0x80) || ((@in[ic + 5] & 0xC0) != 0x80)) {
                                        goto default;
                                    }
                                    ch = ((((((@in[ic] & 0x01) << 6 | (@in[ic + 1] & 0x3F)) << 6 | (@in[ic + 2] & 0x3F)) << 6 | (@in[ic + 3] & 0x3F)) << 6 | (@in[ic + 4] & 0x3F)) << 6) | (@in[ic + 5] & 0x3F);
                                    ic += 6;
                                }
                                // Values below 0x10000 need one char, and values up to 0x10FFFF
                                // need a surrogate pair. Larger values from the five- and six-byte
                                // forms count as one, which matches the single '#' that convert
                                // writes for them.
                                if (ch < 0x10000) {
                                    c ++;
                                    continue;
                                }
                                else if (ch < 0x110000) {
                                    c += 2;
                                    continue;
                                }
                                else {
                                    c ++;
                                    continue;
                                }
                            }
                            // Malformed input counts one char and then skips any continuation
                            // bytes that follow. For example, 80 80 41 counts '#' and 'A', giving
                            // 2. This branch and the default in convert must consume the same
                            // bytes, or the sized arrays would not match.
                            default:
                                c ++;
                                ic ++;
                                for (; (ic <= inEndIndex) && ((@in[ic] & 0xC0) == 0x80); ic ++) { }
                                break;
                        }
                    }
                    else {
                        c ++;
                        ic ++;
                    }
                }
                return c;
            }
        }
      
        // Decodes bytes inBeginIndex..inEndIndex into out, from outBeginIndex to outEndIndex. Both
        // ranges are inclusive and clamped to their arrays. Returns the number of chars written,
        // or 0 with nothing written when the input or output bounds are invalid.
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)167, (byte)104, (byte)105, (byte)106, (byte)110, (byte)137, (byte)105, (byte)106, (byte)108, (byte)113, (byte)139, (byte)98, (byte)163, (byte)165, (byte)137, (byte)112, (byte)165, (byte)255, (byte)40, (byte)69, (byte)137, (byte)98, (byte)165, (byte)149, (byte)122, (byte)100, (byte)229, (byte)70, (byte)137, (byte)98, (byte)165, (byte)191, (byte)11, (byte)191, (byte)6, (byte)100, (byte)229, (byte)71, (byte)138, (byte)137, (byte)98, (byte)165, (byte)223, (byte)32, (byte)223, (byte)8, (byte)201, (byte)138, (byte)137, (byte)98, (byte)165, (byte)255, (byte)53, (byte)69, (byte)255, (byte)19, (byte)69, (byte)201, (byte)138, (byte)137, (byte)98, (byte)165, (byte)255, (byte)74, (byte)70, (byte)255, (byte)30, (byte)70, (byte)228, (byte)70, (byte)139, (byte)106, (byte)101, (byte)107, (byte)136, (byte)100, (byte)165, (byte)104, (byte)121, (byte)118, (byte)133, (byte)106, (byte)197, (byte)106, (byte)164, (byte)101, (byte)36, (byte)247, (byte)159, (byte)113, (byte)239, (byte)160, (byte)147 })]
        public virtual int convert(byte[] @in, int inBeginIndex, int inEndIndex, char[] @out, int outBeginIndex, int outEndIndex) {
            if (@in == null) {
                return 0;
            }else if (inBeginIndex < 0) {
                return 0;
            }else if (inBeginIndex >= @in.Length) {
                return 0;
            }
            if (inEndIndex >= @in.Length) {
                inEndIndex = @in.Length - 1;
            }
            if (inBeginIndex > inEndIndex) {
                return 0;
            }
            else {
                // Output bounds are checked only after the input range has passed its own checks.
                // Either kind of failure returns 0 and leaves out unchanged.
                if (@out == null) {
                    return 0;
                }else if (outBeginIndex < 0) {
                    return 0;
                }else if (outBeginIndex >= @out.Length) {
                    return 0;
                }
                if (outEndIndex >= @out.Length) {
                    outEndIndex = @out.Length - 1;
                }
                if (outBeginIndex > outEndIndex) {
                    return 0;
                }
                else {
                    int ic = inBeginIndex;
                    int oc = outBeginIndex;
                    // Decoding stops as soon as either range runs out, so a short output range
                    // leaves the rest of the input unread.
                    while ((ic <= inEndIndex) && (oc <= outEndIndex)) {
                        // ASCII bytes are copied straight across; for example, 0x41 becomes 'A'.
                        if ((sbyte) @in[ic] >= 0) {
                            @out[oc ++] = (char) @in[ic ++];
                        }
                        else {
                            int highNibble = @in[ic] & 0xF0;
                            switch (highNibble) {
                                case 0xC0:
                                case 0xD0:
                                    if ((ic + 1) > inEndIndex) {
                                        ic = inEndIndex;
                                        goto default;
                                    }
                                    if ((@in[ic + 1] & 0xC0) != 0x80) {
                                        goto default;
                                    }
                                    // Takes five bits from the lead byte and six from the trailing
                                    // byte. For example, C3 A9 gives (0x03 << 6) | 0x29 = 0xE9.
                                    @out[oc ++] = (char) (((@in[ic] & 0x1F) << 6) | (@in[ic + 1] & 0x3F));
                                    ic += 2;
                                    continue;
                                case 0xE0:
                                    if ((ic + 2) > inEndIndex) {
                                        ic = inEndIndex;
                                        goto default;
                                    }
                                    if (((@in[ic + 1] & 0xC0) != 0x80) || ((@in[ic + 2] & 0xC0) != 0x80)) {
                                        goto default;
                                    }
                                    // Takes four bits from the lead byte and six from each
                                    // trailing byte. For example, E2 82 AC gives 0x20AC.
                                    @out[oc ++] = (char) ((((@in[ic] & 0x0F) << 6 | (@in[ic + 1] & 0x3F)) << 6) | (@in[ic + 2] & 0x3F));
                                    ic += 3;
                                    continue;
                                case 0xF0: {
                                    int ch;
                                    if ((@in[ic] & 0x08) == 0) {
                                        if ((ic + 3) > inEndIndex) {
                                            ic = inEndIndex;
                                            goto default;
                                        }
                                        if (((@in[ic + 1] & 0xC0) != 0x80) || ((@in[ic + 2] & 0xC0) != 0x80) || ((@in[ic + 3] & 0xC0) != 0x80)) {
                                            goto default;
                                        }
                                        ch = ((((@in[ic] & 0x07) << 6 | (@in[ic + 1] & 0x3F)) << 6 | (@in[ic + 2] & 0x3F)) << 6) | (@in[ic + 3] & 0x3F);
                                        ic += 4;
                                    }
                                    else if ((@in[ic] & 0x04) == 0) {
                                        if ((ic + 4) > inEndIndex) {
                                            ic = inEndIndex;
                                            goto default;
                                        }
                                        if (((@in[ic + 1] & 0xC0) != 0x80) || ((@in[ic + 2] & 0xC0) != 0x80) || ((@in[ic + 3] & 0xC0) != 0x80) || ((@in[ic + 4] & 0xC0) != 0x80)) {
                                            goto default;
                                        }
                                        ch = (((((@in[ic] & 0x03) << 6 | (@in[ic + 1] & 0x3F)) << 6 | (@in[ic + 2] & 0x3F)) << 6 | (@in[ic + 3] & 0x3F)) << 6) | (@in[ic + 4] & 0x3F);
                                        ic += 5;
                                    }
                                    else {
                                        if ((@in[ic] & 0x02) != 0) {
                                            goto default;
                                        }
                                        if ((ic + 5) > inEndIndex) {
                                            ic = inEndIndex;
                                            goto default;
                                        }
                                        if (((@in[ic + 1] & 0xC0) != 0x80) || ((@in[ic + 2] & 0xC0) != 0x80) || ((@in[ic + 3] & 0xC0) != 0x80) || ((@in[ic + 4] & 0xC0) != 0x80) || ((@in[ic + 5] & 0xC0) != 0x80)) {
                                            goto default;
                                        }
                                        ch = ((((((@in[ic] & 0x01) << 6 | (@in[ic + 1] & 0x3F)) << 6 | (@in[ic + 2] & 0x3F)) << 6 | (@in[ic + 3] & 0x3F)) << 6 | (@in[ic + 4] & 0x3F)) << 6) | (@in[ic + 5] & 0x3F);
                                        ic += 6;
                                    }
                                    if (ch < 0x10000) {
                                        @out[oc ++] = (char) ch;
                                        continue;
                                    }
                                    else if (ch < 0x110000) {
                                        // A pair needs two slots. If only the last slot is left,
                                        // ic jumps past the input so the loop ends without writing
                                        // the value, and that slot stays unused. Arrays sized by
                                        // outLength always have room, because outLength counts 2
                                        // here.
                                        if (oc == outEndIndex) {
                                            ic = inEndIndex + 1;
                                            continue;
                                        }
                                        // Splits the offset into two 10-bit halves. For example,
                                        // 0x1F600 - 0x10000 = 0xF600, which gives 0xD83D and
                                        // 0xDE00.
                                        ch -= 0x10000;
                                        @out[oc ++] = (char) (((ch >> 10) & 0x3FF) | 0xD800);
                                        @out[oc ++] = (char) ((ch & 0x3FF) | 0xDC00);
                                        continue;
                                    }
                                    else {
                                        // No single char or pair can hold a value beyond 0x10FFFF,
                                        // so one '#' stands for it.
                                        @out[oc ++] = '#';
                                        continue;
                                    }
                                }
                                // Writes '#' for the malformed lead byte and skips the
                                // continuation bytes after it, so the next lead byte starts a
                                // fresh sequence.
                                default:
                                    @out[oc ++] = '#';
                                    ic ++;
                                    for (; (ic <= inEndIndex) && ((@in[ic] & 0xC0) == 0x80); ic ++) { }
                                    break;
                            }
                        }
                    }
                    // The count can be smaller than the output range, or than outLength, when the
                    // input ends first or a pair did not fit.
                    return oc - outBeginIndex;
                }
            }
        }
        
        // The encoding name is passed unchanged to BasicSAPConverter. codepageType, an inherited
        // field, is set to CODEPAGE_ASCII only after the base constructor has run.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)160, (byte)105, (byte)103 })]
        protected internal SAPUTF8ByteToCharConverter(string charEncoding) : base(charEncoding) {
            this.codepageType = CODEPAGE_ASCII;
        }
        // Returns a new array holding exactly the decoded range. It returns an empty array for the
        // same invalid bounds that make the other overloads return 0.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)79, (byte)109, (byte)110, (byte)111, (byte)110, (byte)142, (byte)106, (byte)103, (byte)143 })]
        public virtual char[] convert(byte[] @in, int inBeginIndex, int inEndIndex) {
            if (@in == null) {
                return new char[0];
            }else if (inBeginIndex < 0) {
                return new char[0];
            }else if (inBeginIndex >= @in.Length) {
                return new char[0];
            }
            if (inEndIndex >= @in.Length) {
                inEndIndex = @in.Length - 1;
            }
            if (inBeginIndex > inEndIndex) {
                return new char[0];
            }
            else {
                // outEndIndex holds the count from outLength, which is a length. The inclusive end
                // passed to convert is one less.
                int outEndIndex = outLength(@in, inBeginIndex, inEndIndex);
                char[] @out = new char[outEndIndex];
                convert(@in, inBeginIndex, inEndIndex, @out, 0, outEndIndex - 1);
                return @out;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)94, (byte)141, (byte)109, (byte)103, (byte)146 })]
        public virtual char[] convert(byte[] @in) {
            if (@in == null) {
                return new char[0];
            }
            else {
                int outEndIndex = outLength(@in, 0, @in.Length - 1);
                char[] @out = new char[outEndIndex];
                convert(@in, 0, @in.Length - 1, @out, 0, outEndIndex - 1);
                return @out;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)161, (byte)2, (byte)136 })]
        public virtual int outLength(byte[] @in) {
            if (@in == null) {
                return 0;
            } /* if */
            return outLength(@in, 0, @in.Length - 1);
        }
    }
}
