/*
 * Builds XML text (declaration, tags, escaped text, Base64 binary and comments) in a growable char
 * array. It either keeps the whole document in memory or, when a Writer is set, hands pending
 * chars to it whenever the array fills and on flush or close. Each writing method reserves its
 * exact char count with ensureBufferCapacity and then stores chars by index at m_offset, so the
 * count and the writes must agree. A writer made with a parent shares the parent's arrays, output
 * and settings. After flushing, growing, resetting or closing, it copies the array, offset and
 * streamed length up the parent chain, so the parent resumes where the child stopped.
 */
using System;
using IKVM.Attributes;
using java.io;

namespace com.sap.mw.jco.util
{
    public class XMLWriterBase : java.lang.Object
    {
        public const String NAMESPACE_URN_SOAP_UC = "urn:sap-com:document:sap:soap:functions:uc-style";

        public const String NAMESPACE_URN_SAP_RFC = "urn:sap-com:document:sap:rfc:functions";

        /// <summary>
        /// Escape modes read by content(char[]) and escape(). Mode 0 leaves text and tag names
        /// unchanged. Modes 1 and 3 replace &lt;, &gt; and &amp; with numeric character references
        /// and hex-encode disallowed tag chars. Mode 2 wraps text that holds markup in a CDATA
        /// section and rejects tag names it cannot map. Values other than 0, 1 and 3 take the mode
        /// 2 path in content(char[]) but the mode 1 path in escape().
        /// </summary>
        public const byte ESCAPE_NONE = 0;

        public const byte ESCAPE_DEFAULT = 1;

        public const byte ESCAPE_IDOC46 = 2;

        public const byte ESCAPE_IDOC610 = 3;

        /// <summary>
        /// The writer this one was created from, or null for a root writer. Only a root writer
        /// flushes on close, and propagateToParent walks this chain upward.
        /// </summary>
        protected internal XMLWriterBase m_parent = null;

        /// <summary>
        /// 1024 chars is the size of a fresh document array and the unit that ensureBufferCapacity
        /// rounds growth to.
        /// </summary>
        protected internal const int DOCUMENT_BUFFER_SIZE = 1024;

        /// <summary>
        /// Document array: chars from 0 to m_offset are pending output, or the whole document when
        /// there is no Writer. Growth and reset replace the array, so related writers share it by
        /// having the reference pushed to them through propagateToParent.
        /// </summary>
        private char[] m_xmldoc = (char[])null;

        /// <summary>
        /// Next write position in m_xmldoc, equal to the count of pending chars; flush sets it back
        /// to 0.
        /// </summary>
        private int m_offset = 0;

        /// <summary>
        /// Chars already handed to m_out by flush; length() adds m_offset to it. It stays 0 in
        /// memory mode.
        /// </summary>
        private int m_length = 0;

        /// <summary>
        /// Scratch array reused by content(String) and escape(). Those methods only ever replace it
        /// with a larger one, and a child hands its array back to the parent on close because it
        /// may have grown it.
        /// </summary>
        private char[] m_buffer = new char[0];

        /// <summary>
        /// Destination for flushed chars. Null means memory mode, in which toString, toCharArray
        /// and getBuffer expose the document and flush does nothing.
        /// </summary>
        private Writer m_out = (Writer)null;

        /// <summary>
        /// Encoding name that prolog writes into the declaration; the stream constructor also
        /// passes it to the OutputStreamWriter.
        /// </summary>
        private String m_encoding = "UTF-8";

        /// <summary>
        /// Defaults to mode 1, entity escaping of &lt;, &gt; and &amp; in text.
        /// </summary>
        protected internal byte m_escape_mode = (byte)1;

        /// <summary>
        /// When true, content(char[]) drops trailing ' ' chars before writing; tabs and newlines
        /// are kept. Text made only of spaces writes nothing.
        /// </summary>
        protected internal bool m_trim_spaces = true;

        /// <summary>
        /// Upper-case hex digits that escape() uses to write a char's low byte as two digits.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static char[] hex = new char[16]
                                    {
                                        '0', '1', '2', 
                                        '3', '4', '5', 
                                        '6', '7', '8', 
                                        '9', 'A', 'B', 
                                        'C', 'D', 'E', 
                                        'F'
                                    };

        /// <summary>
        /// When true, a '\n' follows the declaration, comments, empty and end tags, and start tags
        /// written through the one- and two-argument stag. element() keeps its start tag on the
        /// same line as the value.
        /// </summary>
        protected internal bool m_with_end_of_line = false;

        /// <summary>
        /// Numeric character references for &lt;, &gt; and &amp;, each five chars long, so
        /// replacing one char adds 4 to the length reserved in content(char[]).
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static char[] LESSTHAN = new char[5] { '&', '#', '6', '0', ';' };

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static char[] GREATERTHAN = new char[5] { '&', '#', '6', '2', ';' };

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static char[] AMPERSAND = new char[5] { '&', '#', '3', '8', ';' };

        /// <summary>
        /// CDATA delimiters of 9 and 3 chars, used by escape mode 2 in content(char[]). Each split
        /// of a "]]&gt;" run costs both lengths again.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static char[] CDATASTART = new char[9]
                                           {
                                               '<', '!', '[', 'C', 
                                               'D', 'A', 'T', 'A',
                                               '['
                                           };

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static char[] CDATAEND = new char[3] { ']', ']', '>' };

        /// <summary>
        /// Comment delimiters with a padding space on the inner side, written by comment().
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static char[] COMMENTSTART = new char[5] { '<', '!', '-', '-', ' ' };

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static char[] COMMENTEND = new char[4] { ' ', '-', '-', '>' };

        /// <summary>
        /// Returns the in-memory document so far. With a Writer set the chars go to the stream
        /// instead, so an empty string is returned.
        /// </summary>
        [LineNumberTable(278)]
        public sealed override String toString()
        {
            return (m_out != null) ? "" : new String(m_xmldoc, 0, m_offset);
        }

        /// <summary>
        /// Writes the XML declaration naming m_encoding, plus a newline in end-of-line mode. It
        /// reserves its full length first and writes at the current offset, so it must come before
        /// any other output to start the document.
        /// </summary>
        [LineNumberTable(new byte[] { 162, 85, 127, 16, 103, 122, 116, 110, 127, 8 }), Throws(new[] { "java.io.IOException" })]
        public XMLWriterBase prolog()
        {
            String what = new java.lang.StringBuffer().append("<?xml version=\"1.0\" encoding=\"")
                .append(m_encoding)
                .append("\"?>")
                .toString();
            int length = what.Length;
            ensureBufferCapacity(length + (!m_with_end_of_line ? 0 : 1));
            what.CopyTo(0, m_xmldoc, m_offset, length);
            m_offset += length;
            if (m_with_end_of_line)
            {
                m_xmldoc[m_offset++] = '\n';
            }
            return this;
        }

        /// <summary>
        /// Acts only when a Writer is set and chars are pending. It writes chars 0..m_offset,
        /// flushes the Writer, adds the count to m_length, restarts at offset 0 and pushes the new
        /// state to every parent so they do not resend those chars. Being virtual, it is also what
        /// ensureBufferCapacity calls when the array fills.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 192, 119, 120, 107, 211, 103, 134 }), Throws(new[] { "java.io.IOException" })]
        public virtual void flush()
        {
            if (m_out != null && m_offset > 0)
            {
                m_out.write(m_xmldoc, 0, m_offset);
                m_out.flush();
                m_length += m_offset;
                m_offset = 0;
                propagateToParent();
            }
        }

        /// <summary>
        /// Wraps the stream in an OutputStreamWriter using encoding, or UTF-8 when it is null, so
        /// the name prolog declares matches the bytes written. An unknown name throws
        /// UnsupportedEncodingException. With a non-null parent, the other constructor takes m_out
        /// and m_encoding from the parent instead; a non-null encoding still replaces the copied
        /// name here.
        /// </summary>
        [LineNumberTable(new byte[] { 50, 127, 1, 114 }), Throws(new[] { "java.io.UnsupportedEncodingException" })]
        public XMLWriterBase(XMLWriterBase parent, OutputStream @out, String encoding)
            : this(parent, (Writer)new OutputStreamWriter(@out, (encoding == null) ? "UTF-8" : encoding))
        {
            if (encoding != null)
            {
                m_encoding = encoding;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A root writer gets fresh 1024-char arrays and the given Writer, where null means memory
        /// mode. A child ignores out and copies the parent's array references, offset, streamed
        /// length, output and settings, so both write into one array. The parent's offset catches
        /// up only when the child reaches propagateToParent through flush, growth, reset or close.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 60, 232, 3, 167, 103, 103, 167, 172, 
                                 167, 171, 167, 167, 231, 103, 135, 107,
                                 112, 112, 103, 172, 113, 113, 113, 113,
                                 113, 113, 114, 113, 145
                             })]
        public XMLWriterBase(XMLWriterBase parent, Writer @out)
        {
            m_parent = parent;
            if (m_parent == null)
            {
                m_buffer = new char[1024];
                m_xmldoc = new char[1024];
                m_offset = 0;
                m_out = @out;
            }
            else
            {
                m_buffer = m_parent.m_buffer;
                m_xmldoc = m_parent.m_xmldoc;
                m_offset = m_parent.m_offset;
                m_length = m_parent.m_length;
                m_out = m_parent.m_out;
                m_encoding = m_parent.m_encoding;
                m_escape_mode = (byte)(sbyte)m_parent.m_escape_mode;
                m_trim_spaces = m_parent.m_trim_spaces;
                m_with_end_of_line = m_parent.m_with_end_of_line;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Copies the array reference, offset and streamed length to every ancestor, not just the
        /// direct parent, so whichever writer in the chain writes next starts at the true end.
        /// m_buffer and the settings are not copied here.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 87, 103, 101, 108, 108, 108, 231, 60, 
                                 227, 70
                             })]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private void propagateToParent()
        {
            XMLWriterBase xMLWriterBase = m_parent;
            while (xMLWriterBase != null)
            {
                xMLWriterBase.m_xmldoc = m_xmldoc;
                xMLWriterBase.m_offset = m_offset;
                xMLWriterBase.m_length = m_length;
                xMLWriterBase = xMLWriterBase.m_parent;
            }
        }

        /// <summary>
        /// Appends value[offset..offset+length) as the Base64 chars returned by
        /// Codecs.Base64.encode. The encoded chars are copied without escaping or space trimming,
        /// and length is reused for the encoded size. A null array writes nothing.
        /// </summary>
        [LineNumberTable(new byte[] { 161, 53, 136, 105, 100, 103, 116, 110 }), Throws(new[] { "java.io.IOException" })]
        public XMLWriterBase content(byte[] value, int offset, int length)
        {
            if (value == null)
            {
                return this;
            }
            char[] array = Codecs.Base64.encode(value, offset, length);
            length = array.Length;
            ensureBufferCapacity(length);
            Array.Copy(array, 0, m_xmldoc, m_offset, length);
            m_offset += length;
            return this;
        }

        /// <summary>
        /// Makes room for size more chars. If the array is too full and a Writer is set, pending
        /// chars are flushed first. If they still do not fit, as in memory mode or when one request
        /// exceeds the array, the array grows to (total / 1024 + 1) * 2048 chars and the written
        /// chars are copied over. Example: offset 1000 and size 100 give total 1100; 1100 / 1024 =
        /// 1 and (1 + 1) &lt;&lt; 11 = 4096. The test uses &gt;=, so at least one char always stays
        /// free.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 103, 244, 69, 119, 230, 71, 116, 103,
                                 106, 115, 108, 180, 134
                             }), Throws(new[] { "java.io.IOException" })]
        protected internal void ensureBufferCapacity(int size)
        {
            if (m_offset + size >= m_xmldoc.Length)
            {
                if (m_out != null && m_offset > 0)
                {
                    flush();
                }
                if (m_offset + size >= m_xmldoc.Length)
                {
                    char[] array = m_xmldoc;
                    size += m_offset;
                    size = size / 1024 + 1 << 1 << 10;
                    m_xmldoc = new char[size];
                    Array.Copy(array, 0, m_xmldoc, 0, m_offset);
                }
                // Ancestors receive the new array or the zeroed offset whichever of the two steps
                // happened.
                propagateToParent();
            }
        }

        /// <summary>
        /// Appends length chars of value from offset as text, escaped by m_escape_mode after
        /// optional trimming of trailing spaces. Each mode first counts the exact output size and
        /// reserves it, then writes. A null array, or nothing left after trimming, writes nothing.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 161, 71, 136, 114, 156, 169, 130, 108,
                                 103, 116, 147, 250, 69, 100, 98, 103,
                                 100, 28, 232, 69, 231, 70, 103, 100, 103,
                                 100, 159, 9, 125, 115, 133, 125, 115, 133, 125,
                                 115, 133, 255, 1, 48, 240, 86, 116, 243, 71,
                                 99, 100, 130, 103, 100, 27, 239, 74, 103, 102,
                                 103, 127, 3, 9, 232, 69, 117, 125, 147, 103,
                                 104, 101, 100, 127, 1, 127, 2, 127, 2, 125,
                                 115, 169, 127, 1, 228, 53, 231, 78, 191, 25,
                                 116, 174, 125, 184, 103, 116, 174
                             }), Throws(new[] { "java.io.IOException" })]
        public XMLWriterBase content(char[] value, int offset, int length)
        {
            if (value == null)
            {
                return this;
            }
            if (m_trim_spaces && length > 0)
            {
                while (length > 0 && value[offset + length - 1] == ' ')
                {
                    length += -1;
                }
            }
            if (length <= 0)
            {
                return this;
            }
            int required = length;
            if (m_escape_mode == 0)
            {
                ensureBufferCapacity(required);
                Array.Copy(value, offset, m_xmldoc, m_offset, length);
                m_offset += length;
            }
            else if (m_escape_mode == 1 || m_escape_mode == 3)
            {
                // Each <, > or & grows by 4 chars; for example "a<b" needs 3 + 4 = 7 chars and
                // becomes a&#60;b. When none is found, the range is copied in one block.
                int end = offset + length;
                required = length;
                for (int i = offset; i < end; i++)
                {
                    char c = value[i];
                    if (c == '<' || c == '>' || c == '&')
                    {
                        required += 4;
                    }
                }
                ensureBufferCapacity(required);
                if (required > length)
                {
                    for (int i = offset; i < end; i++)
                    {
                        char c = value[i];
                        switch (c)
                        {
                            case '&':
                                Array.Copy(AMPERSAND, 0, m_xmldoc, m_offset, AMPERSAND.Length);
                                m_offset += AMPERSAND.Length;
                                break;
                            case '<':
                                Array.Copy(LESSTHAN, 0, m_xmldoc, m_offset, LESSTHAN.Length);
                                m_offset += LESSTHAN.Length;
                                break;
                            case '>':
                                Array.Copy(GREATERTHAN, 0, m_xmldoc, m_offset, GREATERTHAN.Length);
                                m_offset += GREATERTHAN.Length;
                                break;
                            default:
                                m_xmldoc[m_offset++] = c;
                                break;
                        }
                    }
                }
                else
                {
                    Array.Copy(value, offset, m_xmldoc, m_offset, length);
                    m_offset += length;
                }
            }
            else
            {
                // Mode 2, and any mode not handled above: text holding any <, > or & is wrapped in
                // one CDATA section, while text without markup is copied as is. The scan stops at
                // the first markup char.
                bool hasMarkup = false;
                int end = offset + length;
                required = length;
                for (int i = offset; i < end && !hasMarkup; i++)
                {
                    char c = value[i];
                    if (c == '<' || c == '>' || c == '&')
                    {
                        hasMarkup = true;
                    }
                }
                if (hasMarkup)
                {
                    // A "]]>" inside the text would end the section early, so it is split, costing
                    // 12 extra chars each. The scan stops two chars before the end because it
                    // reads value[i + 2].
                    end = offset + length - 2;
                    for (int i = offset; i < end; i++)
                    {
                        if (value[i] == ']' && value[i + 1] == ']' && value[i + 2] == '>')
                        {
                            required += CDATAEND.Length + CDATASTART.Length;
                        }
                    }
                    ensureBufferCapacity(required + CDATASTART.Length + CDATAEND.Length);
                    Array.Copy(CDATASTART, 0, m_xmldoc, m_offset, CDATASTART.Length);
                    m_offset += CDATASTART.Length;
                    if (required > length)
                    {
                        int i = offset;
                        while (i < end)
                        {
                            char c = value[i];
                            // Writes "]]" and then "]]>", "<![CDATA[" and ">", so the input "]]>"
                            // becomes "]]]]><![CDATA[>" and a parser reads back "]]>". The three
                            // input chars are consumed together.
                            if (c == ']' && value[i + 1] == ']' && value[i + 2] == '>')
                            {
                                m_xmldoc[m_offset++] = ']';
                                m_xmldoc[m_offset++] = ']';
                                Array.Copy(CDATAEND, 0, m_xmldoc, m_offset, CDATAEND.Length);
                                m_offset += CDATAEND.Length;
                                Array.Copy(CDATASTART, 0, m_xmldoc, m_offset, CDATASTART.Length);
                                m_offset += CDATASTART.Length;
                                m_xmldoc[m_offset++] = '>';
                                i += 3;
                            }
                            else
                            {
                                m_xmldoc[m_offset++] = c;
                                i++;
                            }
                        }
                        // Copies the up to two final chars the scan could not test. When a match
                        // ended at the last char, i already stands at end + 2 and nothing is
                        // copied.
                        while (i < end + 2)
                        {
                            m_xmldoc[m_offset++] = value[i];
                            i++;
                        }
                    }
                    else
                    {
                        Array.Copy(value, offset, m_xmldoc, m_offset, length);
                        m_offset += length;
                    }
                    Array.Copy(CDATAEND, 0, m_xmldoc, m_offset, CDATAEND.Length);
                    m_offset += CDATAEND.Length;
                }
                else
                {
                    ensureBufferCapacity(required);
                    Array.Copy(value, offset, m_xmldoc, m_offset, length);
                    m_offset += length;
                }
            }
            return this;
        }

        /// <summary>
        /// Writes a start tag with each attribute string appended after one space exactly as given,
        /// so each string must already hold the name and quoted value. A null or empty name writes
        /// nothing. Example: name "A" with x="1" reserves 1 + 2 + 5 + 1 = 9 chars for &lt;A
        /// x="1"&gt;, plus one when eol is true.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 158, 247, 163, 149, 100, 138, 109, 103, 126,
                                 127, 3, 191, 4, 104, 46, 172, 103, 126,
                                 127, 3, 104, 106, 126, 255, 6, 61, 236,
                                 69, 158, 127, 5
                             }), Throws(new[] { "java.io.IOException" })]
        protected internal XMLWriterBase stag(String name, String[] attributes, bool eol)
        {
            int length;
            if (name == null || (length = name.Length) == 0)
            {
                return this;
            }
            int required = length + 2;
            if (eol)
            {
                required++;
            }
            if (attributes == null || attributes.Length == 0)
            {
                ensureBufferCapacity(required);
                m_xmldoc[m_offset++] = '<';
                name.CopyTo(0, m_xmldoc, m_offset, length);
                m_offset += length;
                m_xmldoc[m_offset++] = '>';
            }
            else
            {
                for (int i = 0; i < attributes.Length; i++)
                {
                    required += attributes[i].Length + 1;
                }
                ensureBufferCapacity(required);
                m_xmldoc[m_offset++] = '<';
                name.CopyTo(0, m_xmldoc, m_offset, length);
                m_offset += length;
                for (int i = 0; i < attributes.Length; i++)
                {
                    String text = attributes[i];
                    length = text.Length;
                    m_xmldoc[m_offset++] = ' ';
                    text.CopyTo(0, m_xmldoc, m_offset, length);
                    m_offset += length;
                }
                m_xmldoc[m_offset++] = '>';
            }
            if (eol)
            {
                m_xmldoc[m_offset++] = '\n';
            }
            return this;
        }

        /// <summary>
        /// Writes a self-closing tag in the same form as stag, reserving 3 chars around the name
        /// for '&lt;', '/' and '&gt;', plus a newline in end-of-line mode. A null or empty name
        /// writes nothing.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 162, 48, 149, 100, 143, 109, 103, 124,
                                 127, 3, 124, 191, 2, 104, 46, 172, 103, 124,
                                 127, 3, 104, 106, 124, 255, 6, 61, 236,
                                 69, 124, 156, 127, 8
                             }), Throws(new[] { "java.io.IOException" })]
        public XMLWriterBase empty(String name, String[] attributes)
        {
            int length;
            if (name == null || (length = name.Length) == 0)
            {
                return this;
            }
            int required = length + 3;
            if (m_with_end_of_line)
            {
                required = required + 1;
            }
            if (attributes == null || attributes.Length == 0)
            {
                ensureBufferCapacity(required);
                m_xmldoc[m_offset++] = '<';
                name.CopyTo(0, m_xmldoc, m_offset, length);
                m_offset += length;
                m_xmldoc[m_offset++] = '/';
                m_xmldoc[m_offset++] = '>';
            }
            else
            {
                for (int i = 0; i < attributes.Length; i++)
                {
                    required += attributes[i].Length + 1;
                }
                ensureBufferCapacity(required);
                m_xmldoc[m_offset++] = '<';
                name.CopyTo(0, m_xmldoc, m_offset, length);
                m_offset += length;
                for (int i = 0; i < attributes.Length; i++)
                {
                    String text = attributes[i];
                    length = text.Length;
                    m_xmldoc[m_offset++] = ' ';
                    text.CopyTo(0, m_xmldoc, m_offset, length);
                    m_offset += length;
                }
                m_xmldoc[m_offset++] = '/';
                m_xmldoc[m_offset++] = '>';
            }
            if (m_with_end_of_line)
            {
                m_xmldoc[m_offset++] = '\n';
            }
            return this;
        }

        /// <summary>
        /// Copies the string into the shared scratch array m_buffer, growing it when too small, and
        /// hands it to content(char[]) for trimming and escaping. A null string writes nothing.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 161, 202, 136, 103, 121, 111
                             }), Throws(new[] { "java.io.IOException" })]
        public XMLWriterBase content(String value)
        {
            if (value == null)
            {
                return this;
            }
            int length = value.Length;
            if (length > m_buffer.Length)
            {
                m_buffer = new char[length];
            }
            value.CopyTo(0, m_buffer, 0, length);
            return content(m_buffer, 0, length);
        }

        /// <summary>
        /// Writes &lt;/name&gt;, reserving the name length plus 3, plus 1 for the newline in
        /// end-of-line mode. A null or empty name writes nothing, and the name is not matched
        /// against any open start tag.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 162, 17, 149, 100, 143, 103, 124, 124,
                                 127, 3, 124, 127, 8
                             }), Throws(new[] { "java.io.IOException" })]
        public XMLWriterBase etag(String name)
        {
            int length;
            if (name == null || (length = name.Length) == 0)
            {
                return this;
            }
            int required = length + 3;
            if (m_with_end_of_line)
            {
                required = required + 1;
            }
            ensureBufferCapacity(required);
            m_xmldoc[m_offset++] = '<';
            m_xmldoc[m_offset++] = '/';
            name.CopyTo(0, m_xmldoc, m_offset, length);
            m_offset += length;
            m_xmldoc[m_offset++] = '>';
            if (m_with_end_of_line)
            {
                m_xmldoc[m_offset++] = '\n';
            }
            return this;
        }

        /// <summary>
        /// Writes the start tag, Base64 content and end tag. The start tag never takes a newline,
        /// so the value follows it directly. A null value gives an element with no content, and a
        /// null name still writes the value without tags.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 162, 154, 106, 113
                             }), Throws(new[] { "java.io.IOException" })]
        public virtual XMLWriterBase element(String name, String[] attributes, byte[] value)
        {
            stag(name, attributes, false);
            if (value != null)
            {
                content(value, 0, value.Length);
            }
            return etag(name);
        }

        /// <summary>
        /// Memory-mode root writer with a 1024-char document array and an empty scratch array,
        /// which content(String) and escape() enlarge on first use.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 28, 232, 35, 167, 103, 103, 167, 172,
                                 167, 171, 167, 167, 231, 71, 112
                             })]
        public XMLWriterBase()
        {
            m_parent = null;
            m_xmldoc = null;
            m_offset = 0;
            m_length = 0;
            m_buffer = new char[0];
            m_out = null;
            m_encoding = "UTF-8";
            m_escape_mode = 1;
            m_trim_spaces = true;
            m_with_end_of_line = false;
            m_xmldoc = new char[1024];
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Root writer streaming to out; the encoding defaults to UTF-8 through the three-argument
        /// constructor.
        /// </summary>
        [LineNumberTable(new byte[] { 39, 105 }), Throws(new[] { "java.io.UnsupportedEncodingException" })]
        public XMLWriterBase(OutputStream @out, String encoding)
            : this(null, @out, encoding)
        {
            GC.KeepAlive(this);
        }

        public String getEncoding()
        {
            return m_encoding;
        }

        public byte getEscapeMode()
        {
            return (byte)(sbyte)m_escape_mode;
        }

        /// <summary>
        /// Takes any byte; the ESCAPE_* constants show how values map to behavior. A child copies
        /// this setting when it is built, so a later change here does not reach an existing child.
        /// </summary>
        public void setEscapeMode(byte escape_mode)
        {
            m_escape_mode = escape_mode;
        }

        public bool getTrimTrailingSpaces()
        {
            return m_trim_spaces;
        }

        public void setTrimTrailingSpaces(bool trim_spaces)
        {
            m_trim_spaces = trim_spaces;
        }

        public bool getEndOfLineMode()
        {
            return m_with_end_of_line;
        }

        /// <summary>
        /// Affects only tags written after the call.
        /// </summary>
        public void setEndOfLineMode(bool with_end_of_line)
        {
            m_with_end_of_line = with_end_of_line;
        }

        /// <summary>
        /// Total chars produced so far: those already streamed plus those pending. In memory mode
        /// m_length stays 0 and the pending chars are the whole document.
        /// </summary>
        public int length()
        {
            return (m_out != null) ? (m_length + m_offset) : m_offset;
        }

        /// <summary>
        /// Returns the live document array, not a copy; only the first length() chars are valid,
        /// and growth or reset may replace the array. With a Writer it returns null, since the
        /// array then holds only a pending slice.
        /// </summary>
        protected internal char[] getBuffer()
        {
            return (m_out != null) ? null : m_xmldoc;
        }

        /// <summary>
        /// Copies the first m_offset chars into a new array. With a Writer set the chars are
        /// streamed instead, so an empty array is returned.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 160, 152, 114, 108, 116
                             })]
        public char[] toCharArray()
        {
            if (m_out != null)
            {
                return new char[0];
            }
            char[] array = new char[m_offset];
            Array.Copy(m_xmldoc, 0, array, 0, m_offset);
            return array;
        }

        /// <summary>
        /// Discards output by giving this writer a fresh 1024-char array and zero offset and
        /// length, then pushes these to all parents. m_out and the settings are kept, and chars
        /// already flushed stay written. A trace line is fired when the trace level is above 9.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 160, 172, 108, 236, 69, 112, 103, 103,
                                 102
                             })]
        public virtual void reset()
        {
            if (RemoteFunctions.getTraceLevel() > 9)
            {
                RemoteFunctions.fireTrace(10, "[JAV-LAYER] XMLWriterBase.reset()");
            }
            m_xmldoc = new char[1024];
            m_offset = 0;
            m_length = 0;
            propagateToParent();
        }

        /// <summary>
        /// A root writer flushes its pending chars to m_out but leaves the Writer open. A child
        /// does not flush; it hands back its possibly enlarged scratch array and pushes its array,
        /// offset and streamed length up, so the parent continues after the child's output.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 160, 209, 107, 171, 113, 134
                             }), Throws(new[] { "java.io.IOException" })]
        public virtual void close()
        {
            if (m_parent == null)
            {
                flush();
            }
            else
            {
                m_parent.m_buffer = m_buffer;
                propagateToParent();
            }
        }

        /// <summary>
        /// Does nothing, so pending chars reach m_out only through flush or close.
        /// </summary>
        [Throws(new[] { "java.io.IOException" })]
        protected internal override void finalize()
        {
        }

        /// <summary>
        /// Turns a field name into an XML element name and returns it without writing, building the
        /// result in m_buffer. The buffer is grown to five chars per input char, the most one char
        /// can expand to. Mode 0 returns the name unchanged.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 160, 238, 108, 130, 169, 157, 109, 103,
                                 104, 127, 1, 146, 127, 0, 146, 104, 191,
                                 1, 255, 21, 52, 240, 82, 103, 104, 127,
                                 9, 146, 127, 0, 146, 104, 110, 179, 110,
                                 110, 110, 120, 248, 47, 235, 86
                             }), Throws(new[] { "java.io.CharConversionException" })]
        public virtual String escape(String tag)
        {
            if (m_escape_mode == 0)
            {
                return tag;
            }
            int position = 0;
            int length = tag.Length;
            if (length * 5 > m_buffer.Length)
            {
                m_buffer = new char[length * 5];
            }
            // Mode 2 is strict. Letters always pass, digits and '_' only after the first position,
            // and '/' becomes '_' at the start and '-' elsewhere; any other char throws
            // CharConversionException. For example "/ABC/X" yields "_ABC-X".
            if (m_escape_mode == 2)
            {
                for (int i = 0; i < length; i++)
                {
                    char c = tag[i];
                    if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))
                    {
                        m_buffer[position++] = c;
                    }
                    else if (i > 0 && ((c >= '0' && c <= '9') || c == '_'))
                    {
                        m_buffer[position++] = c;
                    }
                    else if (c == '/')
                    {
                        m_buffer[position++] = (i != 0) ? '-' : '_';
                    }
                    else
                    {
                        String message = new java.lang.StringBuffer().append("Field name '")
                            .append(tag)
                            .append("' cannot be converted to an XML compliant element tag")
                            .toString();
                        throw new CharConversionException(message);
                    }
                }
            }
            else
            {
                // The other modes never fail. Letters and '_' pass, digits and '.' pass after the
                // first position, '/' becomes "_-", and any other char becomes "_--" plus two hex
                // digits of its low eight bits. Example: "1A" gives "_--31A", because '1' is 0x31
                // and may not start a name.
                for (int i = 0; i < length; i++)
                {
                    char c = tag[i];
                    if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '_')
                    {
                        m_buffer[position++] = c;
                    }
                    else if (i > 0 && ((c >= '0' && c <= '9') || c == '.'))
                    {
                        m_buffer[position++] = c;
                    }
                    else if (c == '/')
                    {
                        m_buffer[position++] = '_';
                        m_buffer[position++] = '-';
                    }
                    else
                    {
                        m_buffer[position++] = '_';
                        m_buffer[position++] = '-';
                        m_buffer[position++] = '-';
                        m_buffer[position++] = hex[(c >> 4) & 15];
                        m_buffer[position++] = hex[(c >> 0) & 15];
                    }
                }
            }
            return new String(m_buffer, 0, position);
        }

        [LineNumberTable(new byte[]
                             {
                                 161, 40, 104
                             }), Throws(new[] { "java.io.IOException" })]
        public XMLWriterBase content(byte[] value)
        {
            if (value == null)
            {
                return this;
            }
            return content(value, 0, value.Length);
        }

        [LineNumberTable(586), Throws(new[] { "java.io.IOException" })]
        public XMLWriterBase stag(String name)
        {
            return (name == null) ? this : stag(name, (String[])null, m_with_end_of_line);
        }

        [LineNumberTable(595), Throws(new[] { "java.io.IOException" })]
        public XMLWriterBase stag(String name, String[] attributes)
        {
            return (name == null) ? this : stag(name, attributes, m_with_end_of_line);
        }

        [LineNumberTable(663), Throws(new[] { "java.io.IOException" })]
        public XMLWriterBase empty(String name)
        {
            return empty(name, (String[])null);
        }

        /// <summary>
        /// Writes the text between "&lt;!-- " and " --&gt;" without escaping, reserving its length
        /// plus 9 chars, and one more in end-of-line mode.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 162, 100, 103, 159, 9, 125, 115, 116, 110,
                                 125, 115, 127, 8
                             }), Throws(new[] { "java.io.IOException" })]
        public XMLWriterBase comment(String comment)
        {
            int length = comment.Length;
            ensureBufferCapacity(
                length + COMMENTSTART.Length + COMMENTEND.Length + ((!m_with_end_of_line) ? 0 : 1));
            Array.Copy(COMMENTSTART, 0, m_xmldoc, m_offset, COMMENTSTART.Length);
            m_offset += COMMENTSTART.Length;
            comment.CopyTo(0, m_xmldoc, m_offset, length);
            m_offset += length;
            Array.Copy(COMMENTEND, 0, m_xmldoc, m_offset, COMMENTEND.Length);
            m_offset += COMMENTEND.Length;
            if (m_with_end_of_line)
            {
                m_xmldoc[m_offset++] = '\n';
            }
            return this;
        }

        /// <summary>
        /// Start tag, escaped text from content(String), then end tag. The start tag stays on the
        /// value's line whatever the end-of-line mode, while etag may add a newline. Trailing-space
        /// trimming can leave the element empty, as in &lt;A&gt;&lt;/A&gt;.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 162, 120, 106, 104
                             }), Throws(new[] { "java.io.IOException" })]
        public virtual XMLWriterBase element(String name, String value)
        {
            stag(name, (String[])null, eol: false);
            content(value);
            return etag(name);
        }

        /// <summary>
        /// Same as the two-argument form, with the attribute strings written unchanged into the
        /// start tag.
        /// </summary>
        [LineNumberTable(new byte[]
                             {
                                 162, 132, 106, 104
                             }), Throws(new[] { "java.io.IOException" })]
        public virtual XMLWriterBase element(String name, String[] attributes, String value)
        {
            stag(name, attributes, eol: false);
            content(value);
            return etag(name);
        }

        /// <summary>
        /// Base64 element without attributes; a null value writes an element with no content.
        /// </summary>
        [LineNumberTable(770), Throws(new[] { "java.io.IOException" })]
        public virtual XMLWriterBase element(String name, byte[] value)
        {
            return element(name, null, value);
        }
    }
}
