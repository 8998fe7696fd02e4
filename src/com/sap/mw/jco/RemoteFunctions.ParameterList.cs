using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace com.sap.mw.jco {
    public partial class RemoteFunctions : global::java.lang.Object {
        
        // <summary>The container class for parameters of the definition "ParameterList".</summary>
        public partial class ParameterList : global::com.sap.mw.jco.RemoteFunctions.Record
        , global::java.lang.Cloneable.__Interface, global::java.io.Serializable.__Interface {

            /// <summary>
            /// Builds a trace dump in two passes. The first pass walks this list's metadata and
            /// every nested structure or table breadth-first, writing one fixed-width line per
            /// field. The second pass prints the values of fields kept in odata. How much is shown
            /// depends on trace_level: at 7 or below, each buffer is cut to 1000 elements and each
            /// table to 5 rows.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual string dumpContent() {
                global::java.lang.StringBuffer output = new global::java.lang.StringBuffer();
                global::java.util.ArrayList todo = new global::java.util.ArrayList();
                global::java.util.ArrayList done = new global::java.util.ArrayList();
                todo.add(this);
                for (; !todo.isEmpty();) {
                    object rec = todo.remove(0);
                    done.add(rec);
                    global::com.sap.mw.jco.RemoteFunctions.Record record;
                    global::com.sap.mw.jco.RemoteFunctions.MetaData meta_data;
                    // A Record is printed through its own metadata. A bare MetaData has no values,
                    // so record stays null for it.
                    if (rec is global::com.sap.mw.jco.RemoteFunctions.Record) {
                        record = (global::com.sap.mw.jco.RemoteFunctions.Record)rec;
                        meta_data = (global::com.sap.mw.jco.RemoteFunctions.MetaData)rec;
                    }
                    else if (rec is global::com.sap.mw.jco.RemoteFunctions.MetaData) {
                        record = null;
                        meta_data = (global::com.sap.mw.jco.RemoteFunctions.MetaData)rec;
                    }
                    else {
                        // Anything else in the queue is noted in the output and skipped, so the
                        // dump does not stop on an unexpected entry.
                        output.append("warning unexpected class ").append(global::java.lang.@Object.instancehelper_getClass(rec).getName()).append(global::com.sap.mw.jco.RemoteFunctions.CRLF);
                        continue;
                    }

                    output.append(meta_data.getName());
                    output.append(" (").append(meta_data.getUnicodeTypeAsString()).append(")");
                    output.append(global::com.sap.mw.jco.RemoteFunctions.CRLF);
                    // The columns are the name and the nested type name padded to 32, the type
                    // padded to 10, then boffset, blength, offset and length padded to 8 each,
                    // then the flag letters. A 3-character name gets 29 spaces. Longer values are
                    // never cut, so they push the later columns to the right.
                    for (int i = 0; i < meta_data.num_fields; i++) {
                        output.append("   ");
                        string _name = meta_data.name[i];
                        output.append(_name);
                        int j = global::java.lang.@String.instancehelper_length(_name);
                        while (j < 32) {
                            output.append(' ');
                            j++;
                        }
                        // "-" is printed when the field has no nested metadata, or when that
                        // metadata is neither a string nor an IMetaData.
                        _name = "-";
                        object metaData = meta_data.tab_meta[i];
                        if (metaData != null) {
                            if (metaData is string) {
                                _name = (string)metaData;
                            }
                            else if (metaData is global::com.sap.mw.jco.IMetaData) {
                                _name = ((global::com.sap.mw.jco.IMetaData)metaData).getName();
                            }
                        }
                        output.append(_name);
                        int k = global::java.lang.@String.instancehelper_length(_name);
                        while (k < 32) {
                            output.append(' ');
                            k++;
                        }
                        string typeAsString = meta_data.getTypeAsString(i);
                        output.append(typeAsString);
                        int l = global::java.lang.@String.instancehelper_length(typeAsString);
                        while (l < 10) {
                            output.append(' ');
                            l++;
                        }
                        string s;
                        output.append(s = global::java.lang.@String.valueOf(meta_data.boffset[i]));
                        int m;
                        for (m = global::java.lang.@String.instancehelper_length(s); m < 8; m++) output.append(' ');
                        output.append(s = global::java.lang.@String.valueOf(meta_data.blength[i]));
                        int n = global::java.lang.@String.instancehelper_length(s);
                        while (n < 8) {
                            output.append(' ');
                            n++;
                        }
                        output.append(s = global::java.lang.@String.valueOf(meta_data.offset[i]));
                        int o;
                        for (o = global::java.lang.@String.instancehelper_length(s); o < 8; o++) output.append(' ');
                        output.append(s = global::java.lang.@String.valueOf(meta_data.length[i]));
                        for (int p = global::java.lang.@String.instancehelper_length(s); p < 8; p++) output.append(' ');
                        // The flag letters are i for import, e for export, o for optional, H for
                        // hidden, M for omitted and U for uninitialized.
                        if ((meta_data.flags[i] & global::com.sap.mw.jco.RemoteFunctions.IMPORT_PARAMETER) != 0) output.append('i');
                        if ((meta_data.flags[i] & global::com.sap.mw.jco.RemoteFunctions.EXPORT_PARAMETER) != 0) output.append('e');
                        if ((meta_data.flags[i] & global::com.sap.mw.jco.RemoteFunctions.OPTIONAL_PARAMETER) != 0) output.append('o');
                        if ((meta_data.flags[i] & global::com.sap.mw.jco.RemoteFunctions.HIDDEN_PARAMETER) != 0) output.append('H');
                        // The test is inverted: A is printed while the inactive bit is clear.
                        if ((meta_data.flags[i] & global::com.sap.mw.jco.RemoteFunctions.INACTIVE_PARAMETER) == 0) output.append("A");
                        if ((meta_data.flags[i] & global::com.sap.mw.jco.RemoteFunctions.OMITTED_PARAMETER) != 0) output.append("M");
                        if ((meta_data.flags[i] & global::com.sap.mw.jco.RemoteFunctions.UNINITIALIZED_PARAMETER) != 0) output.append("U");
                        output.append(global::com.sap.mw.jco.RemoteFunctions.CRLF);
                        if (meta_data.type[i] == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE || meta_data.type[i] == global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE) {
                            if (meta_data.tab_meta[i] != null) {
                                // Nested metadata not yet seen is queued, so its own fields are
                                // listed in a later round.
                                if (!todo.contains(meta_data.tab_meta[i]) && !done.contains(meta_data.tab_meta[i])) {
                                    todo.add(meta_data.tab_meta[i]);
                                }
                                else {
                                    // If the metadata is already known, the field's value is
                                    // queued instead, so its contents can be dumped. For a bare
                                    // MetaData, record is null and the getValue call throws. That
                                    // exception, like any other from getValue, is swallowed and
                                    // the field is skipped.
                                    try {
                                        if (!todo.contains(record.getValue(i)) && !done.contains(record.getValue(i))) {
                                            todo.add(record.getValue(i));
                                        }
                                    }
                                    catch (global::System.Exception) {
                                    }
                                }
                            }
                        }
                    }

                }

                // Strings, xstrings, structures and tables are read through oindex and odata
                // below. So when num_odata equals num_fields, every field is held in odata and the
                // flat data buffer is not dumped. Example: a 4000-char buffer shows 1000 chars at
                // trace_level 7 and all 4000 at level 8.
                if (this.num_odata != this.num_fields) {
                    output.append("content:").append(global::com.sap.mw.jco.RemoteFunctions.CRLF).append(global::com.sap.mw.jco.util.TraceWriter.dumpContent(this.data, global::com.sap.mw.jco.RemoteFunctions.trace_level > 6, global::com.sap.mw.jco.RemoteFunctions.trace_level <= 7 ? global::java.lang.Math.min(1000, this.data.Length) : this.data.Length));
                }

                for (int q = 0; q < this.num_fields; q++) {
                    int type = this.type[q];
                    // Only object-valued fields are printed here; flat fields already appear in
                    // the content dump above.
                    if (type == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRING || type == global::com.sap.mw.jco.RemoteFunctions.TYPE_XSTRING || type == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE || type == global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE) {
                        object odata_value = this.odata[this.oindex[q]];
                        output.append(this.name[q]).append(": ");
                        // An unset value prints "null" rather than failing on the casts below.
                        if (odata_value == null) {
                            output.append("null");
                        }
                        else if (type == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRING) {
                            char[] charArray = global::java.lang.@String.instancehelper_toCharArray((string)odata_value);
                            output.append(global::com.sap.mw.jco.RemoteFunctions.CRLF).append(global::com.sap.mw.jco.util.TraceWriter.dumpContent(charArray, global::com.sap.mw.jco.RemoteFunctions.trace_level > 6, global::com.sap.mw.jco.RemoteFunctions.trace_level <= 7 ? global::java.lang.Math.min(1000, charArray.Length) : charArray.Length));
                        }
                        else if (type == global::com.sap.mw.jco.RemoteFunctions.TYPE_XSTRING) {
                            // Byte arrays are dumped with the length cap only, without the flag
                            // passed for char data.
                            byte[] bytes = (byte[])odata_value;
                            output.append(global::com.sap.mw.jco.RemoteFunctions.CRLF).append(global::com.sap.mw.jco.util.TraceWriter.dumpContent(bytes, global::com.sap.mw.jco.RemoteFunctions.trace_level <= 7 ? global::java.lang.Math.min(1000, bytes.Length) : bytes.Length));
                        }
                        else {
                            // Despite its name, this is the nested structure or table record, not
                            // its metadata.
                            global::com.sap.mw.jco.RemoteFunctions.Record meta_data = (global::com.sap.mw.jco.RemoteFunctions.Record)odata_value;
                            bool contentType = true;
                            // A record holding only flat fields is fully described by its raw data
                            // buffer. As soon as one of its fields is a string, xstring, structure
                            // or table, that value lies outside the buffer, so the whole record is
                            // rendered with toXML instead.
                            for (int r = 0; r < meta_data.getNumFields(); r++) {
                                int type2 = meta_data.getType(r);
                                if (type2 == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRING || type2 == global::com.sap.mw.jco.RemoteFunctions.TYPE_XSTRING || type2 == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE || type2 == global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE) {
                                    contentType = false;
                                    break;
                                }
                            }

                            if (contentType) {
                                if (type == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE) {
                                    output.append(global::com.sap.mw.jco.RemoteFunctions.CRLF).append(global::com.sap.mw.jco.util.TraceWriter.dumpContent(meta_data.data, global::com.sap.mw.jco.RemoteFunctions.trace_level > 6, global::com.sap.mw.jco.RemoteFunctions.trace_level <= 7 ? global::java.lang.Math.min(1000, meta_data.data.Length) : meta_data.data.Length));
                                }
                                else {
                                    // Rows are stored back to back in data, row_length chars each.
                                    // With a row_length of 20, row 2 starts at char 40. At
                                    // trace_level 7 or below, only the first 5 rows are printed,
                                    // though the full count is reported.
                                    output.append(meta_data.num_rows).append(" row(s)").append(global::com.sap.mw.jco.RemoteFunctions.CRLF);
                                    int UCP = global::com.sap.mw.jco.RemoteFunctions.trace_level <= 7 ? global::java.lang.Math.min(5, meta_data.num_rows) : meta_data.num_rows;
                                    // One buffer serves every row. Each copy fills it completely,
                                    // so nothing from the previous row remains.
                                    char[] rowData = new char[meta_data.row_length];
                                    for (int TICKER = 0; TICKER < UCP; TICKER++) {
                                        output.append("row ").append(TICKER).append(global::com.sap.mw.jco.RemoteFunctions.CRLF);
                                        global::java.lang.System.arraycopy(meta_data.data, TICKER * meta_data.row_length, rowData, 0, rowData.Length);
                                        output.append(global::com.sap.mw.jco.util.TraceWriter.dumpContent(rowData, global::com.sap.mw.jco.RemoteFunctions.trace_level > 6, global::com.sap.mw.jco.RemoteFunctions.trace_level <= 7 ? global::java.lang.Math.min(1000, rowData.Length) : rowData.Length));
                                    }

                                }

                            }
                            else {
                                char[] charArray2 = global::java.lang.@String.instancehelper_toCharArray(meta_data.toXML());
                                output.append(global::com.sap.mw.jco.RemoteFunctions.CRLF).append(global::com.sap.mw.jco.util.TraceWriter.dumpContent(charArray2, global::com.sap.mw.jco.RemoteFunctions.trace_level > 6, global::com.sap.mw.jco.RemoteFunctions.trace_level <= 7 ? global::java.lang.Math.min(1000, charArray2.Length) : charArray2.Length));
                            }

                        }

                        output.append(global::com.sap.mw.jco.RemoteFunctions.CRLF);
                    }

                }

                return output.toString();
            }

            // <summary>This method will insert another line into the parameter list. For complex types (tables, structures)
            // the additional data must be filled using the set... methods.</summary>
            // <param name="name">the name of the field</param>
            // <param name="value">the value assigned to the field</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Obsolete]
            public virtual void appendValue(string name, global::com.sap.mw.jco.RemoteFunctions.Table value) {
                appendField(name, global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE, 0, 0);
                // The new field is always the last one, so it is addressed by index. This puts the
                // value on the new field even when its name duplicates an earlier one.
                setValue(value, num_fields - 1);
            }

            /// <summary>
            /// Adds one field definition, then grows data and odata to fit it while keeping the
            /// existing contents at the front. All appendValue overloads go through here, and no
            /// check for duplicate names is made.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void appendField(string name, int type, int length, int decimals) {
                // rec_type is switched to 4 only for the addInfo call. The finally block restores
                // it even when addInfo throws.
                byte saved_rec_type = this.rec_type;
                try {
                    this.rec_type = 4;
                    // The current arrays are captured before addInfo, so their contents can be
                    // copied into the grown arrays below.
                    char[] old_data = this.data;
                    object[] old_odata = this.odata;
                    this.addInfo(name, type, length, -1, decimals, (string)null, (string)null, 0, (object)null, (global::com.sap.mw.jco.IExtendedFieldMetaData)null);
                    if (this.num_fields > 0) {
                        // The row ends where the last field ends. A last field at boffset 30 with
                        // a blength of 8 gives a row_length of 38. This relies on the appended
                        // field lying behind all earlier ones.
                        this.row_length = this.boffset[this.num_fields - 1] + this.blength[this.num_fields - 1];
                    }
                    // The buffer only ever grows; one that is already large enough is kept as is.
                    // New tail chars start as '\0'.
                    if (old_data == null || old_data.Length < this.row_length) {
                        this.data = new char[this.row_length];
                        if (old_data != null) {
                            global::java.lang.System.arraycopy(old_data, 0, this.data, 0, old_data.Length);
                        }
                    }
                    // odata is handled the same way: it is sized to num_odata, old references are
                    // copied over and new slots start as null.
                    if (old_odata == null || old_odata.Length < this.num_odata) {
                        this.odata = new object[this.num_odata];
                        if (old_odata != null) {
                            global::java.lang.System.arraycopy(old_odata, 0, this.odata, 0, old_odata.Length);
                        }
                    }
                }
                finally {
                    this.rec_type = saved_rec_type;
                }
            }

            // <summary>Sets the active state of a field/parameter in list.</summary>
            // <param name="active">new state of the field: true = active, false = inactive</param>
            // <param name="index">the number of the field whose state is to be changed.</param>
            // <seealso cref="IExtendedRecordMetaData.isActive"/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual void setActive(bool active, int index) {
                // Only tables, type code 5, and structures for which isNestedType1Structure is
                // false can change state. For any other field the call leaves the flags untouched.
                if (type[index] == global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE || type[index] == 5 || (type[index] == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE && !isNestedType1Structure(index))) {
                    if (active) {
                        // -17 equals ~0x10, so activating clears bit 0x10 and keeps every other
                        // flag bit as it was.
                        flags[index] = (byte)(flags[index] & -17);
                    }
                    else {
                        // Deactivating sets INACTIVE_PARAMETER, which dumpContent shows by leaving
                        // out the A.
                        flags[index] = (byte)(flags[index] | INACTIVE_PARAMETER);
                    }
                }
            }

            // <summary>Creates a deep copy of the given parameter list</summary>
            // <param name="value">the parameter list to be cloned.</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ParameterList(global::com.sap.mw.jco.RemoteFunctions.ParameterList value)
                : base((global::com.sap.mw.jco.RemoteFunctions.Record)value) {
                // All copying happens in the Record base constructor; this body adds nothing to
                // it.
                global::System.GC.KeepAlive(this);
            }

            /// <summary>
            /// Returns the stored array itself, not a copy; the result may be null.
            /// </summary>
            public virtual global::com.sap.mw.jco.RemoteFunctions.AbapException[] getExceptionList() {
                return this.exception_list;
            }

            /// <summary>
            /// Looks up an exception by key, ignoring case; the first match wins. A new
            /// AbapException is built each time, so the list entries themselves are not handed out
            /// here. Its message falls back to the key when the stored message is null. Returns
            /// null when the list is null, when no entry matches, or when key is null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual global::com.sap.mw.jco.RemoteFunctions.AbapException getException(string key) {
                if (this.exception_list == null) {
                    return null;
                }
                for (int i = 0; i < this.exception_list.Length; i++) {
                    if (global::java.lang.@String.instancehelper_equalsIgnoreCase(this.exception_list[i].getKey(), key)) {
                        global::com.sap.mw.jco.RemoteFunctions.AbapException abapException = this.exception_list[i];
                        return new global::com.sap.mw.jco.RemoteFunctions.AbapException(abapException.getKey(), global::java.lang.Throwable.instancehelper_getMessage(abapException) != null ? global::java.lang.Throwable.instancehelper_getMessage(abapException) : abapException.getKey());
                    }
                }

                return null;
            }

            // <summary>Insert a field of the specified type into the parameter list. The value specified is converted into the
            // byte representation of the respective type and definition. Length and decimals are only relevant for types
            // whose length cannot be obtained from the value - e.g. when appending a string. In any other case where
            // this information is obvious the value must be null. Out of compatibility reasons this method will not check if
            // a field with the specified name already exists, it is up to the user to ensure that the required access
            // methods - getValue/setValue - are used with an unambiguous name.</summary>
            // <param name="name">the name of the field</param>
            // <param name="type">the type of the field: TYPE_DATE, TYPE_BCD, TYPE_CHAR, TYPE_NUM,
            // TYPE_BYTE, TYPE_INT, TYPE_INT2, TYPE_INT1,
            // TYPE_FLOAT, TYPE_DATE, TYPE_TIME, TYPE_STRUCTURE or
            // TYPE_TABLE</param>
            // <param name="length">the length of the field</param>
            // <param name="value">the value assigned to the field</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Obsolete]
            public virtual void appendValue(string name, int type, int length, string value) {
                // decimals is always 0 in this overload; only the overloads with five arguments
                // pass one through.
                appendField(name, type, length, 0);
                setValue(value, num_fields - 1);
            }

            // <summary>Insert a field of the specified type into the parameter list. The value specified is converted into the
            // byte representation of the respective type and definition. Length and decimals are only relevant for types
            // whose length cannot be obtained from the value - e.g. when appending a string. In any other case where
            // this information is obvious the value must be null. Out of compatibility reasons this method will not check if
            // a field with the specified name already exists, it is up to the user to ensure that the required access
            // methods - getValue/setValue - are used with an unambiguous name.</summary>
            // <param name="name">the name of the field</param>
            // <param name="type">the type of the field: TYPE_DATE, TYPE_BCD, TYPE_CHAR, TYPE_NUM,
            // TYPE_BYTE, TYPE_INT, TYPE_INT2, TYPE_INT1,
            // TYPE_FLOAT, TYPE_DATE, TYPE_TIME, TYPE_STRUCTURE or
            // TYPE_TABLE</param>
            // <param name="length">the length of the field</param>
            // <param name="value">the value assigned to the field</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Obsolete]
            public virtual void appendValue(string name, int type, int length, int value) {
                appendField(name, type, length, 0);
                setValue(value, num_fields - 1);
            }

            // <summary>Insert a field of the specified type into the parameter list. The value specified is converted into the
            // byte representation of the respective type and definition. Length and decimals are only relevant for types
            // whose length cannot be obtained from the value - e.g. when appending a string. In any other case where
            // this information is obvious the value must be null. Out of compatibility reasons this method will not check if
            // a field with the specified name already exists, it is up to the user to ensure that the required access
            // methods - getValue/setValue - are used with an unambiguous name.</summary>
            // <param name="name">the name of the field</param>
            // <param name="type">the type of the field: TYPE_DATE, TYPE_BCD, TYPE_CHAR, TYPE_NUM,
            // TYPE_BYTE, TYPE_INT, TYPE_INT2, TYPE_INT1,
            // TYPE_FLOAT, TYPE_DATE, TYPE_TIME, TYPE_STRUCTURE or
            // TYPE_TABLE</param>
            // <param name="length">the length of the field</param>
            // <param name="value">the value assigned to the field</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Obsolete]
            public virtual void appendValue(string name, int type, int length, byte[] value) {
                appendField(name, type, length, 0);
                setValue(value, num_fields - 1);
            }

            // <summary>Insert a field of the specified type into the parameter list. The value specified is converted into the
            // byte representation of the respective type and definition. Length and decimals are only relevant for types
            // whose length cannot be obtained from the value - e.g. when appending a string. In any other case where
            // this information is obvious the value must be null. Out of compatibility reasons this method will not check if
            // a field with the specified name already exists, it is up to the user to ensure that the required access
            // methods - getValue/setValue - are used with an unambiguous name.</summary>
            // <param name="name">the name of the field</param>
            // <param name="type">the type of the field: TYPE_DATE, TYPE_BCD, TYPE_CHAR, TYPE_NUM,
            // TYPE_BYTE, TYPE_INT, TYPE_INT2, TYPE_INT1,
            // TYPE_FLOAT, TYPE_DATE, TYPE_TIME, TYPE_STRUCTURE or
            // TYPE_TABLE</param>
            // <param name="length">the length of the field</param>
            // <param name="value">the value assigned to the field</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Obsolete]
            public virtual void appendValue(string name, int type, int length, object value) {
                appendField(name, type, length, 0);
                setValue(value, num_fields - 1);
            }

            // <summary>Insert a field of the specified type into the parameter list. The value specified is converted into the
            // byte representation of the respective type and definition. Length and decimals are only relevant for types
            // whose length cannot be obtained from the value - e.g. when appending a string. In any other case where
            // this information is obvious the value must be null. Out of compatibility reasons this method will not check if
            // a field with the specified name already exists, it is up to the user to ensure that the required access
            // methods - getValue/setValue - are used with an unambiguous name.</summary>
            // <param name="name">the name of the field</param>
            // <param name="value">the value assigned to the field</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Obsolete]
            public virtual void appendValue(string name, global::com.sap.mw.jco.RemoteFunctions.Structure value) {
                appendField(name, global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE, 0, 0);
                setValue(value, num_fields - 1);
            }

            // <summary>Insert a field of the specified type into the parameter list. The value specified is converted into the
            // byte representation of the respective type and definition. Length and decimals are only relevant for types
            // that support a decimal position and whose information cannot be obtained from the value. In any other
            // case where this information is obvious the value must be 0. Out of compatibility reasons this method will
            // not check if a field with the specified name already exists, it is up to the user to ensure that the required
            // access methods - getValue/setValue - are used with an unambiguous name.</summary>
            // <param name="name">the name of the field</param>
            // <param name="type">the type of the field: TYPE_DATE, TYPE_BCD, TYPE_CHAR, TYPE_NUM,
            // TYPE_BYTE, TYPE_INT, TYPE_INT2, TYPE_INT1,
            // TYPE_FLOAT, TYPE_DATE, TYPE_TIME, TYPE_STRUCTURE or
            // TYPE_TABLE</param>
            // <param name="length">the length of the field</param>
            // <param name="decimals">the decimals of the field</param>
            // <param name="value">the value assigned to the field. If the value is null it will
            // be initialized with null (depending on type this may be
            // differ from 0x00 filled byte arrays) - may be null</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Obsolete]
            public virtual void appendValue(string name, int type, int length, int decimals, string value) {
                appendField(name, type, length, decimals);
                setValue(value, num_fields - 1);
            }

            // <summary>Insert a field of the specified type into the parameter list. The value specified is converted into the
            // byte representation of the respective type and definition. Length and decimals are only relevant for types
            // that support a decimal position and whose information cannot be obtained from the value. In any other
            // case where this information is obvious the value must be 0. Out of compatibility reasons this method will
            // not check if a field with the specified name already exists, it is up to the user to ensure that the required
            // access methods - getValue/setValue - are used with an unambiguous name.</summary>
            // <param name="name">the name of the field</param>
            // <param name="type">the type of the field: TYPE_DATE, TYPE_BCD, TYPE_CHAR, TYPE_NUM,
            // TYPE_BYTE, TYPE_INT, TYPE_INT2, TYPE_INT1,
            // TYPE_FLOAT, TYPE_DATE, TYPE_TIME, TYPE_STRUCTURE or
            // TYPE_TABLE</param>
            // <param name="length">the length of the field</param>
            // <param name="decimals">the decimals of the field</param>
            // <param name="value">the value assigned to the field</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Obsolete]
            public virtual void appendValue(string name, int type, int length, int decimals, int value) {
                appendField(name, type, length, decimals);
                setValue(value, num_fields - 1);
            }

            // <summary>Insert a field of the specified type into the parameter list. The value specified is converted into the
            // byte representation of the respective type and definition. Length and decimals are only relevant for types
            // that support a decimal position and whose information cannot be obtained from the value. In any other
            // case where this information is obvious the value must be 0. Out of compatibility reasons this method will
            // not check if a field with the specified name already exists, it is up to the user to ensure that the required
            // access methods - getValue/setValue - are used with an unambiguous name.</summary>
            // <param name="name">the name of the field</param>
            // <param name="type">the type of the field: TYPE_DATE, TYPE_BCD, TYPE_CHAR, TYPE_NUM,
            // TYPE_BYTE, TYPE_INT, TYPE_INT2, TYPE_INT1,
            // TYPE_FLOAT, TYPE_DATE, TYPE_TIME, TYPE_STRUCTURE or
            // TYPE_TABLE</param>
            // <param name="length">the length of the field</param>
            // <param name="decimals">the decimals of the field</param>
            // <param name="value">the value assigned to the field (will be padded/cut) - may be null</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Obsolete]
            public virtual void appendValue(string name, int type, int length, int decimals, byte[] value) {
                appendField(name, type, length, decimals);
                setValue(value, num_fields - 1);
            }

            // <summary>Insert a field of the specified type into the parameter list. The value specified is converted into the
            // byte representation of the respective type and definition. Length and decimals are only relevant for types
            // that support a decimal position and whose information cannot be obtained from the value. In any other
            // case where this information is obvious the value must be 0. Out of compatibility reasons this method will
            // not check if a field with the specified name already exists, it is up to the user to ensure that the required
            // access methods - getValue/setValue - are used with an unambiguous name.</summary>
            // <param name="name">the name of the field</param>
            // <param name="type">the type of the field: TYPE_DATE, TYPE_BCD, TYPE_CHAR, TYPE_NUM,
            // TYPE_BYTE, TYPE_INT, TYPE_INT2, TYPE_INT1,
            // TYPE_FLOAT, TYPE_DATE, TYPE_TIME, TYPE_STRUCTURE or
            // TYPE_TABLE</param>
            // <param name="length">the length of the field</param>
            // <param name="decimals">the decimals of the field</param>
            // <param name="value">the value assigned to the field (will be padded/cut) - may be null</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Obsolete]
            public virtual void appendValue(string name, int type, int length, int decimals, object value) {
                appendField(name, type, length, decimals);
                setValue(value, num_fields - 1);
            }

            // <summary>Sets the active state of a field/parameter in list.</summary>
            // <param name="active">new state of the field: true = active, false = inactive</param>
            // <param name="name">the name of the field whose state is to be changed.</param>
            // <seealso cref="IExtendedRecordMetaData.isActive"/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual void setActive(bool active, string name) {
                // Resolves the name with indexOf and then applies the same type rules as the index
                // overload.
                setActive(active, indexOf(name));
            }

            [global::IKVM.Attributes.HideFromJava]
            static ParameterList() {
            }
        }
    }
}
