using System;
using com.sap.mw.jco;
using com.sap.mw.jco.util;
using java.io;
using java.lang;

namespace com.sap.mw.jco
{
    public partial class RemoteFunctions
    {
        /// <summary> JVM representation of an ABAP record (DDIC type RECORD, STRUCTURE or TABLE). Provides access to
        /// all component of the record by means of two indexing methods: the index value of a component or its name.
        /// </summary>
        public partial class Record : RemoteFunctions.MetaData, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
        {
            /// <summary>  Sets a long value in the structure, resp. the current row of a table. If the fieldname cannot be found in
            /// the metadata an RemoteFunctions.ConversionException is thrown. If a long cannot be converted into the ABAP type of the field
            /// an exception is raised.
            /// </summary>
            /// <param name="name">the name of the field this value will be set to; 
            /// 
            /// </param>
            /// <throws>  ConversionException is thrown if the fieldname does not appear in the metadata or the long cannot be </throws>
            public virtual void  setValue(long value, System.String name)
            {
                // Each by-name setter resolves the field index with indexOf and then delegates to
                // the index overload, so both paths convert the same way.
                setValue(value, indexOf(name));
            }
            /// <summary>  Sets a byte value in the structure, resp. the current row of a table. If the fieldname cannot be found in
            /// the metadata an RemoteFunctions.ConversionException is thrown. If a byte cannot be converted into the ABAP type of the field
            /// an exception is raised.
            /// </summary>
            /// <param name="name">the name of the field this value will be set to; 
            /// 
            /// </param>
            /// <throws>  ConversionException is thrown if the fieldname does not appear in the metadata or the byte cannot be </throws>
            public virtual void  setValue(byte value, System.String name)
            {
                setValue(value, indexOf(name));
            }
            /// <summary>  Sets a byte[] value in the structure, resp. the current row of a table. If the fieldname cannot be found in
            /// the metadata an RemoteFunctions.ConversionException is thrown. If a byte[] cannot be converted into the ABAP type of the field
            /// an exception is raised.
            /// </summary>
            /// <param name="name">the name of the field this value will be set to; 
            /// 
            /// </param>
            /// <throws>  ConversionException is thrown if the fieldname does not appear in the metadata or the byte[] cannot be </throws>
            public virtual void  setValue(byte[] value, System.String name)
            {
                setValue(value, indexOf(name));
            }
            /// <summary>  Sets a RemoteFunctions.Structure value in the structure, resp. the current row of a table. If the fieldname cannot be found in
            /// the metadata an RemoteFunctions.ConversionException is thrown. If a RemoteFunctions.Structure cannot be converted into the ABAP type of the field
            /// an exception is raised.
            /// </summary>
            /// <param name="name">the name of the field this value will be set to; 
            /// 
            /// </param>
            /// <throws>  ConversionException is thrown if the fieldname does not appear in the metadata or the RemoteFunctions.Structure cannot be </throws>
            public virtual void  setValue(RemoteFunctions.Structure value, System.String name)
            {
                setValue(value, indexOf(name));
            }
            /// <summary>  Sets a RemoteFunctions.Table value in the structure, resp. the current row of a table. If the fieldname cannot be found in
            /// the metadata an RemoteFunctions.ConversionException is thrown. If a RemoteFunctions.Table cannot be converted into the ABAP type of the field
            /// an exception is raised.
            /// </summary>
            /// <param name="name">the name of the field this value will be set to; 
            /// 
            /// </param>
            /// <throws>  ConversionException is thrown if the fieldname does not appear in the metadata or the RemoteFunctions.Table cannot be </throws>
            public virtual void  setValue(RemoteFunctions.Table value, System.String name)
            {
                setValue(value, indexOf(name));
            }
            /// <summary>  Sets a Java object value in the structure, resp. the current row of a table. If the fieldname cannot be found in
            /// the metadata an RemoteFunctions.ConversionException is thrown. If a Java object cannot be converted into the ABAP type of the field
            /// an exception is raised.
            /// </summary>
            /// <param name="name">the name of the field this value will be set to; 
            /// 
            /// </param>
            /// <throws>  ConversionException is thrown if the fieldname does not appear in the metadata or the Java object cannot be </throws>
            public virtual void  setValue(System.Object value, System.String name)
            {
                setValue(value, indexOf(name));
            }

            /// <summary>  Encodes a generic value into the byte array which represents the Structure, decodes binary data. 
            /// </summary>
            /// <param name="value">the byterepresentation of the data; 
            /// </param>
            /// <param name="voffset">the offset int the array at which the relevant bytes start; 
            /// </param>
            /// <param name="vlength">the length of the array in relation to the offset; 
            /// </param>
            /// <param name="index">the number of the field in the structure; 
            /// 
            /// </param>
            /// <throws>  ConversionException is thrown if some conversion is not possible; </throws>
            protected internal void  encodeGENERIC(char[] value, int voffset, int vlength, int index)
            {
                // The field type is read as a signed byte so it compares against the TYPE_
                // constants the same way as in toString and nested2Flat.
                int type = (sbyte) this.type[index];
                ensureBufferCapacity();
                
                if (type == TYPE_CHAR)
                {
                    // The field position is its offset within a row plus the current row times the
                    // row width. For example, boffset 4, row 2 and row_length 20 give position 44.
                    int start = boffset[index] + row * row_length;
                    int blength = this.blength[index];
                    int end = start + blength;
                    // Input longer than the field is cut to the field width. Shorter input is
                    // padded with blanks below, so every char of the field is always written. For
                    // example, "AB" in a 5-char field is stored as "AB   ".
                    int length = (int) System.Math.Min(vlength, blength);
                    Array.Copy(value, voffset, data, start, length);
                    for (start += length; start < end; )
                    {
                        data[start++] = ' ';
                    }
                    
                    // This clears bit 0x08 of the field flags and keeps the other bits, after the
                    // new content is in place.
                    flags[index] &= 0xF7;
                    setModified(row);
                }
                else if (type == TYPE_NUM)
                {
                    int blength = this.blength[index];
                    int start = boffset[index] + row * row_length;
                    // A numeric text is never truncated, because cutting digits would change its
                    // value. Input wider than the field is rejected instead.
                    if (vlength > blength)
                    {
                        throw new RemoteFunctions.ConversionException("Integer '" + new System.String(value, voffset, vlength) + "' has to many figures at field " + name[index]);
                    }
                    else 
                    {
                        // The value is right-aligned with leading zeros. For example, "42" in a
                        // 6-char NUM field becomes "000042".
                        for (int i = 0; i < blength - vlength; i++)
                        {
                            data[start++] = '0';
                        }
                        for (int i = 0; i < vlength; i++)
                        {
                            data[start++] = value[voffset++];
                        }
                        flags[index] &= 0xF7;
                        setModified(row);
                    }
                }
                else if (type == TYPE_BYTE || type == TYPE_XSTRING)
                {
                    // Binary fields arrive as Base64 text and are decoded to raw bytes before the
                    // byte[] setter stores them.
                    byte[] value2 = com.sap.mw.jco.util.Codecs.Base64.decode(value, voffset, vlength);
                    setValue(value2, index);
                }
                else
                {
                    // All remaining types go through the String setter, which does the
                    // type-specific conversion.
                    setValue(new System.String(value, voffset, vlength), index);
                }
            }
            /// <summary>  Provide an iterator to iterate over all fields in a structure or a row in a table.
            /// </summary>
            /// <returns>   an iterator over the fields in the structure/row
            /// </returns>
            public RemoteFunctions.FieldIterator fields()
            {
                return new RemoteFunctions.FieldIterator(this);
            }
            
            
            public override void  writeHTML(System.String html_filename)
            {
                try
                {
                    writeHTML(new FileWriter(html_filename));
                }
                catch (java.io.IOException)
                {
                    // The IOException is rethrown as a ConversionException with the table name and
                    // file name, and the original exception is not kept.
                    throw new RemoteFunctions.ConversionException("Cannot write table " + getName() + " to HTML file " + html_filename);
                }
            }

            // print a RFC record in HTML format.
            protected internal virtual void  printHTML(PrintWriter os, System.String text, int level)
            {
                printHTML(os, null, 0, PRINT_HEADER_ALL);
            }

            public override System.String toString()
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // The row loop below moves the current row, so the caller's row is saved here and
                // put back before returning.
                int oldRow = row;

                // create HTML to display results
                
                // A - dashes in the beginning
                int l;
                int fieldType;
                int start;
                int length;
                int len;
                // In the dash line, numeric and binary fields take 5 chars per byte and all other
                // fields take 1 char per byte. This line is built once and reused as every
                // separator.
                for (l = 0; l < num_fields; l++)
                {
                    fieldType = (sbyte) type[l];
                    start = boffset[l];
                    length = blength[l];
                    len = start;
                    for (; len < start + length; len++)
                    {
                        if (fieldType == TYPE_INT || fieldType == TYPE_INT2 || fieldType == TYPE_INT1 || fieldType == TYPE_FLOAT || fieldType == TYPE_BCD || fieldType == TYPE_BYTE)
                        {
                            sb.Append("----");
                        }
                        sb.Append('-');
                    }
                }
                System.String dash = sb.ToString();
                sb.Length = (0);
                sb.Append(dash);
                sb.Append(CRLF);
                if ((rec_type & TABLE) != 0)
                {
                    sb.Append("| TABLE");
                }
                else if ((rec_type & STRUCTURE) != 0)
                {
                    sb.Append("| STRUCTURE");
                }
                else if ((rec_type & REQUEST) != 0)
                {
                    sb.Append("| REQUEST");
                }
                else if ((rec_type & RESPONSE) != 0)
                {
                    sb.Append("| RESPONSE");
                }
                else if ((rec_type & PARAMETER) != 0)
                {
                    sb.Append("| PARAMETERS");
                }
                sb.Append(" '");
                sb.Append(rec_name);
                sb.Append("'" + CRLF);
                sb.Append(dash);
                sb.Append(CRLF);

                // C - names of fields
                len = 0;
                System.String fieldName;
                for (; len < num_fields; len++)
                {
                    fieldType = (sbyte) type[len];
                    start = boffset[len];
                    length = blength[len];
                    fieldName = this.name[len];
                    if (fieldType == TYPE_INT || fieldType == TYPE_INT2 || fieldType == TYPE_INT1 || fieldType == TYPE_FLOAT || fieldType == TYPE_BCD || fieldType == TYPE_BYTE)
                    {
                        // Numeric and binary headers get four times the byte length. A field name
                        // longer than the column minus one char is cut to fit. If the name is
                        // shorter, the padding loop below fills the rest of the column.
                        length *= 4;
                    }
                    if (fieldName.Length > length - 1)
                    {
                        // Math.Max keeps the substring length at zero or more when a field has
                        // length 0.
                        fieldName = fieldName.Substring(0, (System.Math.Max(length - 1, 0)) - (0));
                    }
                    sb.Append("| ");
                    sb.Append(fieldName);
                    int i = 0;
                    for (; i < length - fieldName.Length - 1; i++)
                    {
                        sb.Append(' ');
                    }
                }
                sb.Append("|" + CRLF);

                // D - intermediate dashes
                sb.Append(dash);
                sb.Append(CRLF);
                sb.Append('|');
                len = 0;
                for (; len < num_fields; len++)
                {
                    fieldType = (sbyte) type[len];
                    start = boffset[len];
                    length = blength[len];
                    // This ruler shows each byte position modulo 10. Numeric and binary fields get
                    // three blanks before each digit to keep the widened column aligned.
                    int h = start;
                    for (; h < start + length; h++)
                    {
                        if (fieldType == TYPE_INT || fieldType == TYPE_INT2 || fieldType == TYPE_INT1 || fieldType == TYPE_FLOAT || fieldType == TYPE_BCD || fieldType == TYPE_BYTE)
                        {
                            sb.Append("   ");
                        }
                        sb.Append(h % 10);
                    }
                    sb.Append('|');
                }
                sb.Append(CRLF);

                // E - content of fields per rows
                sb.Append(dash);
                sb.Append(CRLF);
                // When no data buffer is allocated, or it is empty, the row section is skipped and
                // only the frame is printed.
                if (data != null && data.Length > 0)
                {
                    for (row = 0; row < num_rows; row++)
                    {
                        sb.Append('|');
                        len = 0;
                        for (; len < num_fields; len++)
                        {
                            fieldType = (sbyte) type[len];
                            start = boffset[len] + row * row_length;
                            length = blength[len];
                            switch (fieldType)
                            {
                                case TYPE_CHAR:
                                case TYPE_NUM:
                                case TYPE_DATE:
                                case TYPE_TIME:
                                case TYPE_TABLE:
                                case TYPE_STRUCTURE:
                                    sb.Append(data, start, length);
                                    break;

                                case TYPE_INT:
                                case TYPE_INT1:
                                case TYPE_INT2:
                                case TYPE_FLOAT:
                                case TYPE_BCD:
                                case TYPE_BYTE:
                                    // Numeric and binary fields are shown as hex, while STRING and
                                    // XSTRING are read through getString. Any type not listed adds
                                    // nothing but the separator.
                                    sb.Append(decodeHEX(len));
                                    break;

                                case TYPE_XSTRING: 
                                case TYPE_STRING: 
                                    sb.Append(getString(len));
                                    break;
                            }
                            sb.Append('|');
                        }
                        // No line break is added after the last row, because the closing CRLF
                        // below supplies it.
                        if (row < num_rows - 1)
                        {
                            sb.Append(CRLF);
                        }
                    }
                }

                // F - dashes after all records are printed
                sb.Append(CRLF);
                sb.Append(dash);
                sb.Append(CRLF);
                // This puts back the row that was current before toString ran.
                row = oldRow;
                return sb.ToString();
            }

            public virtual void  readXML(System.String xml_filename)
            {
                FileInputStream fis = new FileInputStream(xml_filename);
                InputStreamReader isr = new InputStreamReader(fis, "UTF-8");

                try
                {
                    readXML(isr);
                }
                finally
                {
                    // The reader is closed before the stream, and both are closed even if parsing
                    // throws.
                    isr.close();
                    fis.close();
                }
            }

            public virtual void  writeXML(java.io.Writer writer, bool with_header)
            {
                int with_header_1 = with_header == true?1:0;
                // Writing to a Writer with a header flag always uses the RFC functions namespace
                // URN.
                writeXML(writer, "urn:sap-com:document:sap:rfc:functions", with_header_1 != 0);
            }

            public virtual void  writeXML(System.String xml_filename)
            {
                FileOutputStream fos = new FileOutputStream(xml_filename);
                // The file is always written as UTF-8, the same encoding readXML uses.
                OutputStreamWriter osw = new OutputStreamWriter(fos, "UTF-8");

                try
                {
                    writeXML(osw);
                    // The writer is flushed inside the try block, so a failed write surfaces as an
                    // exception before close runs.
                    osw.flush();
                }
                finally
                {
                    osw.close();
                }
            }

            internal static RemoteFunctions.Structure GetStructure(Record record, int index)
            {
                return record.decodeSTRUCTURE(index);
            }
            static Record()
            {
                // The RFC formats are the compact wire forms of date and time. The ISO formats add
                // separators.
                daterfc = new SyncDateFormat("yyyyMMdd");
                dateiso = new SyncDateFormat("yyyy-MM-dd");
                timerfc = new SyncDateFormat("HHmmss");
                timeiso = new SyncDateFormat("HH:mm:ss");
                EMPTY_STRING = "";
            }

            /// <summary>  The XML reader internally used to handle this call. 
            /// </summary>
            public class XMLReader : com.sap.mw.jco.util.XMLReaderBase
            {
                public XMLReader(Record record) : base(record){}

                
                public new static void  readXMLDocument(RemoteFunctions.Record record, java.io.Reader reader)
                {
                    RemoteFunctions.Record.XMLReader xmlReader = new RemoteFunctions.Record.XMLReader(record);
                    
                    xmlReader.parse(reader);
                }
                
                
                public new static void  readXMLDocument(RemoteFunctions.Record record, System.String xmldoc)
                {
                    RemoteFunctions.Record.XMLReader xmlReader = new RemoteFunctions.Record.XMLReader(record);
                    
                    xmlReader.parse(xmldoc);
                }
                
                
                protected internal override void  store(RemoteFunctions.Record record, char[] value, int offset, int length, int index)
                {
                    // Every value the XML parser reads goes through encodeGENERIC, so XML input
                    // follows the same padding, zero-fill and Base64 rules as above.
                    record.encodeGENERIC(value, offset, length, index);
                }
            }

            /// <summary>  Type1Record class. Cannot be instantiated directly, but provides a framework for fast RFC
            /// calls type 1 (e.g. Y-functions). This fast RFC method will keep the structures, create flat container during
            /// a call and will update all nested structures after the call. This speeds up RFC calls of type 1 drastically..
            /// </summary>
            public class Type1Record : java.lang.Object, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
            {
                /// <summary>  Reference to structure owning this Type1Record.
                /// </summary>
                private Record ownerRecord;

                /// <summary>  Byte-Array holding the content of all nested structures in a flat format. 
                /// </summary>
                protected internal char[] data;

                /// <summary>  Length of one flat structure. Length of array 'data'. 
                /// </summary>
                protected internal int row_length;

                /// <summary>  Default constructor. Cannot be instantiated except by structures themselves. 
                /// </summary>
                protected internal Type1Record(Record record)
                {
                    ownerRecord = record;
                    data = new char[0];
                    row_length = 0;
                    if (RemoteFunctions.trace_level > 9)
                    {
                        fireTrace(10, new System.Text.StringBuilder("[JAV-LAYER] Type1Record() [>>> ").Append(this.GetHashCode()).Append("]").ToString());
                    }
                }

                /// <summary>  Clone method overrides super class method. Returns a deep clone.
                /// </summary>
                /// <returns>  Object
                /// 
                /// </returns>
                public override System.Object clone()
                {
                    try
                    {
                        Type1Record res = (Type1Record) base.clone();
                        res.copy(this);
                        return res;
                    }
                    catch (java.lang.CloneNotSupportedException)
                    {
                        // When cloning is not supported, null is returned instead of an exception.
                        return null;
                    }
                }

                /// <summary>  Determines the memory size of the record and adds it to base in the memory layer. 
                /// </summary>
                /// <param name="size">the management class reporting the total memory size of the record;
                /// 
                /// </param>
                protected internal virtual void  internalSize(RemoteFunctions.DataSize size)
                {
                    // A char is two bytes, and the full allocated capacity is counted, not just
                    // row_length.
                    size.addDataBytes(data.Length * 2);
                }

                /// <summary>  Copies another Type1Record object in this object. Both objects are separated. 
                /// </summary>
                /// <param name="t1r">the Object to be copied in this one;
                /// 
                /// </param>
                protected internal virtual void  copy(Type1Record t1r)
                {
                    // A null source leaves this record unchanged.
                    if (t1r == null)
                        return ;
                    ensureCapacity(t1r.row_length);
                    row_length = t1r.row_length;
                    // Only row_length chars are copied. Any capacity beyond that keeps its old
                    // content.
                    System.Array.Copy(t1r.data, 0, data, 0, row_length);
                }

                /// <summary>  Pre-allocates memory for the nested structure.
                /// </summary>
                /// <param name="i">memory to be allocated; 
                /// </param>
                private void  ensureCapacity(int i)
                {
                    if (data.Length < i)
                    {
                        // The old content is copied into the new array, so data already in the
                        // buffer survives growth.
                        char[] asciichar = data;
                        data = new char[i];
                        System.Array.Copy(asciichar, 0, data, 0, asciichar.Length);
                    }
                }

                /// <summary>  Makes a flat copy of the nested content to be consumed by RFC.
                /// </summary>
                protected internal virtual void  nested2Flat()
                {
                    // The buffer is sized before recursion because nested2Flat writes into data
                    // without checking bounds.
                    ensureBufferCapacity();
                    nested2Flat(ownerRecord, 0);
                }

                protected internal virtual void  ensureBufferCapacity()
                {
                    if (row_length == 0 && ownerRecord.type1_data.num_fields > 0)
                    {
                        // The row width is taken as the end of the last field, which is its offset
                        // plus its length. For example, boffset 30 and blength 8 give row_length
                        // 38. This assumes the last field ends the row. The width is computed only
                        // while row_length is 0, and it stays 0 when there are no fields.
                        row_length = ownerRecord.type1_data.boffset[ownerRecord.type1_data.num_fields - 1] + ownerRecord.type1_data.blength[ownerRecord.type1_data.num_fields - 1];
                    }
                    // Growing keeps the existing content. The buffer never shrinks here.
                    if (data.Length < row_length)
                    {
                        char[] asciichar = data;
                        data = new char[row_length];
                        System.Array.Copy(asciichar, 0, data, 0, asciichar.Length);
                    }
                }
                
                
                /// <summary>
                /// This routine walks the fields in order and copies each run of consecutive
                /// non-structure fields as one block. The block runs from the offset of the first
                /// field in the run to the end of the field before the structure. Each structure
                /// field is flattened recursively at the current flat position. The routine returns
                /// the next free flat index.
                /// </summary>
                private int nested2Flat(Record record, int i)
                {
                    int j = 0;
                    int k = 0;
                    for (; j < record.num_fields; j++)
                    {
                        if ((sbyte) record.type[j] == TYPE_STRUCTURE)
                        {
                            if (j > k)
                            {
                                int l = record.boffset[k];
                                // This is the run length. For example, a run of fields at offsets
                                // 0 and 3 with the last field 2 chars long copies 5 chars.
                                int i1 = record.boffset[j - 1] + record.blength[j - 1] - l;
                                Array.Copy(record.data, l, data, i, i1);
                                i += i1;
                            }
                            // The next run starts after the structure field, so the structure's
                            // own bytes in the parent are never copied.
                            k = j + 1;
                            i = nested2Flat(RemoteFunctions.Record.GetStructure(record, j), i);
                        }
                    }
                    
                    // This copies the tail run of fields that follows the last structure field, or
                    // the whole record when it has no structure fields.
                    if (j > k)
                    {
                        int l = record.boffset[k];
                        int i1 = record.boffset[j - 1] + record.blength[j - 1] - l;
                        Array.Copy(record.data, l, data, i, i1);
                        i += i1;
                    }
                    return i;
                }
                
                
                /// <summary>
                /// This is the exact mirror of nested2Flat. Both must visit fields in the same
                /// depth-first order with the same run lengths, or the values land in the wrong
                /// fields. A change to one must be made in the other.
                /// </summary>
                private int flat2Nested(Record record, int i)
                {
                    int j = 0;
                    int k = 0;
                    for (; j < record.num_fields; j++)
                    {
                        if ((sbyte) record.type[j] == TYPE_STRUCTURE)
                        {
                            if (j > k)
                            {
                                int l = record.boffset[k];
                                int i1 = record.boffset[j - 1] + record.blength[j - 1] - l;
                                Array.Copy(data, i, record.data, l, i1);
                                i += i1;
                            }
                            k = j + 1;
                            i = flat2Nested(RemoteFunctions.Record.GetStructure(record, j), i);
                        }
                    }
                    
                    if (j > k)
                    {
                        int l = record.boffset[k];
                        int i1 = record.boffset[j - 1] + record.blength[j - 1] - l;
                        Array.Copy(data, i, record.data, l, i1);
                        i += i1;
                    }
                    return i;
                }
                

                /// <summary>  Initialize a Type1Record. Should be called before every RFC call. 
                /// </summary>
                protected internal virtual void  initialize()
                {
                    // Row 0 of the owner is initialized before flattening, so the flat buffer is
                    // built from the reset content.
                    ownerRecord.initializeRow(0);
                    nested2Flat();
                }

                /// <summary>  Converts the flat structure of a Type1Record into the nested Structure. Called after an RFC-call. 
                /// </summary>
                protected internal virtual void  flat2Nested()
                {
                    flat2Nested(ownerRecord, 0);
                }

                /// <summary>  Cleanup. Structure content will be lost.
                /// </summary>
                protected internal virtual void  cleanup()
                {
                    // Resetting row_length to 0 makes ensureBufferCapacity recompute it from the
                    // metadata next time.
                    row_length = 0;
                    data = new char[0];
                }


                protected internal override void  finalize()
                {
                    if (RemoteFunctions.trace_level > 9)
                    {
                        fireTrace(10, new System.Text.StringBuilder("[JAV-LAYER] Type1Record.finalize() [<<< ").Append(this.GetHashCode()).Append("]").ToString());
                    }
                }
            }

            /// <summary>  The XML writer internally used to handle this call. 
            /// </summary>
            public partial class XMLWriter : com.sap.mw.jco.util.XMLWriterBase
            {
                protected internal System.String[] m_tags;
                protected internal RemoteFunctions.Record m_record;
                protected internal System.String m_namespace_urn;
                public const System.String DEFAULT_NAMESPACE = "rfc";

                
                public new static System.String createXMLDocument(RemoteFunctions.Record record, System.String root_tag)
                {
                    // This passes no namespace and no extra argument, leaving those to the
                    // four-argument overload.
                    return createXMLDocument(record, root_tag, null, null);
                }

                public XMLWriter()
                {
                    m_tags = null;
                    m_record = null;
                }
            }
        }
    }
}
