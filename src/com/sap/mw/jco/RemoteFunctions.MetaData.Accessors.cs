using System;
using com.sap.mw.jco.util;

namespace com.sap.mw.jco {
    /// <summary>
	/// Contains constants and static methods for the JCO package.
    /// </summary>
    public partial class RemoteFunctions : java.lang.Object {
        /// <summary>
        /// The MetaData class contains the structure
        /// of the input/output parameters of a remote method: names, sizes, types, etc.
        /// Typically you won't create instances of this class yourself, you'll use
        /// objects created by the run-time systems.
        /// </summary>
        public partial class MetaData : java.lang.Object, IMetaData, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface {
            /// <summary>
            /// Extended attribute - does not deal very well with structures (use <code>
            /// Record.getIField()</code> then <code>IField.getMetaData()</code>
            /// instead) - returns an object implementing the <code>
            /// IMetaData</code> interface.
            /// </summary>
            /// <returns> A reference to the <code>IMetaData</code> object.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 8732)]
            public virtual IMetaData getMetaData() {
                // Each call constructs a new MetaData from this one rather than returning this.
                return new RemoteFunctions.MetaData((IMetaData) this);
            }
            
            /// <summary>
            /// Only needed when referring to a field in this
            /// structure/table using a string name.
            /// <code>table.getMetaData().addInfo("FIELD1", RemoteFunctions.TYPE_INT, 4)</code>
            /// Offset, size of decimals etc. will be calculated automatically as all
            /// record must be set individually.
            /// </summary>
            /// <param name="name"> Descriptive field name.
            /// </param>
            /// <param name="type"> Field JCO type - RemoteFunctions.TYPE_xyz.
            /// </param>
            /// <param name="length">      Number of <b>bytes</b> the field occupies. This
            /// <b>MUST</b> be specified if the field is a character
            /// field! All other standard types can be explicitly
            /// specified using the RemoteFunctions.LENGTH_xyz constants, or this
            /// parameter may be ommitted altogether -
            /// the MetaData will automatically be calculated.
            /// </param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                            (byte) 208, (byte) 33, (byte) 194, (byte) 112})]
            public virtual void addInfo(string name, int type, int length) {
                // Defaults: offset -1 (computed automatically, per the doc above), decimals 0, no
                // default value or description, flags 0, and no table or extended field meta data.
                addInfo(name, type, length, -1, 0, null, null, 0, null, null);
            }
            
            /// <summary>
            /// Same as <code>addInfo(name, type, length)</code> but
            /// with an explicit offset.
            /// </summary>
            /// <param name="name"> Descriptive field name.
            /// </param>
            /// <param name="type"> Field JCO type - RemoteFunctions.TYPE_xyz.
            /// </param>
            /// <param name="length">      Number of <b>bytes</b> the field occupies. This
            /// <b>MUST</b> be specified if the field is a character
            /// field! All other standard types can be explicitly
            /// specified using the RemoteFunctions.LENGTH_xyz constants, or this
            /// parameter may be ommitted altogether -
            /// the MetaData will automatically be calculated.
            /// </param>
            /// <param name="offset">  The position of the field in the corresponding data
            /// record, e.g. <code>record.getValue((short)1)</code>
            /// will return a value referring to the field a
            /// position <code>offset</code> in that record's
            /// byte array. -1 for automatic calculation.
            /// </param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                            (byte) 208, (byte) 33, (byte) 218, (byte) 113})]
            public virtual void addInfo(string name, int type, int length, int offset) {
                // Uses the same defaults as the three-argument form, but keeps the given offset.
                addInfo(name, type, length, offset, 0, null, null, 0, null, null);
            }
            
            /// <summary>
            /// A more flexible version of <code>addInfo(name,type,
            /// length)</code>, which specifies all of the meta data.
            /// </summary>
            /// <param name="name"> Descriptive field name.
            /// </param>
            /// <param name="type"> Field JCO type - RemoteFunctions.TYPE_xyz.
            /// </param>
            /// <param name="length">      Number of <b>bytes</b> the field occupies. This
            /// <b>MUST</b> be specified if the field is a character
            /// field! All other standard types can be explicitly
            /// specified using the RemoteFunctions.LENGTH_xyz constants, or this
            /// parameter may be ommitted altogether -
            /// the MetaData will automatically be calculated.
            /// </param>
            /// <param name="offset">  The position of the field in the corresponding data
            /// record, e.g. <code>record.getValue((short)1)</code>
            /// will return a value referring to the field a position
            /// <code>offset</code> in that record's byte array.
            /// -1 for automatic calculation.
            /// </param>
            /// <param name="decimals">    The number of decimals
            /// </param>
            /// <param name="flags">       Logical OR of the constants: PARAMETER_IMPORT,
            /// PARAMETER_EXPORT (or both), PARAMETER_OPTIONAL.
            /// </param>
            /// <param name="tab_meta">    For internal use only. Contains the meta data for
            /// table and structure fields.
            /// </param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                            (byte) 208, (byte) 34, (byte) 23, (byte) 116})]
            public virtual void addInfo(string name, int type, int length, int offset, int decimals, int flags, object tab_meta) {
                // The default value, the description and the extended field meta data are passed
                // as null.
                addInfo(name, type, length, offset, decimals, null, null, flags, tab_meta, null);
            }
            
            /// <summary>
            /// <p>Method to specify the filed name, length and offset <BR>
            ///       This method has 4 arguments <BR>
            ///           Name      : Name of the column <BR>
            ///           Type      : Type of the column <BR>
            ///           Offset    : offset of the column in the character buffer <BR>
            ///           length    : length of the column <P></p>
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                            (byte) 150, (byte) 179, (byte) 131, (byte) 114})]
            [System.ObsoleteAttribute]
            public virtual void addInfo(string name, char type, int offset, int length) {
                int typeCode = (int) type;
                // The signature order is (offset, length), but the call passes (length, offset) to
                // match the int-typed overloads. The getJCOType result is narrowed to sbyte, so
                // any value above 127 arrives negative.
                addInfo(name, (int) (sbyte) RemoteFunctions.getJCOType((char) typeCode), length, offset, 0);
            }
            
            /// <summary>
            /// <p>Method to specify the filed name, length,offset and number of decimal places.<BR>
            ///       This method has 5 arguments <BR>
            ///           Name      : Name of the column <BR>
            ///           Type      : Type of the column <BR>
            ///           length    : length of the column <BR>
            ///           Offset    : offset of the column in the character buffer<BR>
            ///           decimal   : number of decimal places <P></p>
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                            (byte) 150, (byte) 175, (byte) 99, (byte) 115})]
            [System.ObsoleteAttribute]
            public virtual void addInfo(string name, char type, int offset, int length, int decimals) {
                int typeCode = (int) type;
                // As in the four-argument form, offset and length swap places on the way through.
                // Decimals is forwarded unchanged.
                addInfo(name, (int) (sbyte) RemoteFunctions.getJCOType((char) typeCode), length, offset, decimals);
            }
            
            /// <summary>
            /// Returns the (unqualified) name of the abap-table that a table field is
            /// linked to.
            /// </summary>
            /// <param name="field_name">The field's name.
            /// </param>
            /// <returns> The name of the linked abap-table.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9119)]
            public virtual string getTabName(string field_name) {
                return getTabName(indexOf(field_name));
            }
            
            /// <summary>
            /// Extended attribute - returns an object implementing the <code>
            /// IMetaData</code> interface for a structure or table field.
            /// </summary>
            /// <param name="field_name">String name of a structure or table type field.
            /// </param>
            /// <returns> A reference to the <code>IMetaData</code> object.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9143)]
            public virtual IMetaData getMetaData(string field_name) {
                return getMetaData(indexOf(field_name));
            }
            
            /// <summary>
            /// Returns the length of a field, specified by field name, in bytes.
            /// </summary>
            /// <param name="field_name">The descriptive name of the data field.
            /// </param>
            /// <returns> The length of the field in bytes.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9174)]
            public virtual int getLength(string field_name) {
                return getLength(indexOf(field_name));
            }
            
            /// <summary>
            /// Returns the internal length of a field in bytes, specified by its position
            /// (index).
            /// </summary>
            /// <param name="index"> Field number (indexed from 0) within the structure;
            /// </param>
            /// <returns> The internal length of the field in bytes.
            /// </returns>
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9185)]
            public virtual int getInternalLength(int index) {
                // Reads the length array directly. An index outside the array's bounds throws
                // IndexOutOfRangeException.
                return length[index];
            }
            
            /// <summary>
            /// Returns the internal length of a field in bytes, specified by its name.
            /// </summary>
            /// <param name="field_name">The name of the field.
            /// </param>
            /// <returns> The internal length of the field in bytes.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9197)]
            public virtual int getInternalLength(string field_name) {
                return length[indexOf(field_name)];
            }
            
            /// <summary>
            /// Returns the offset of a field in bytes, specified by the field's position
            /// (index).
            /// </summary>
            /// <param name="index"> Field number (indexed from 0) within the structure;
            /// </param>
            /// <returns> The offset (displacement) of the field in bytes.
            /// </returns>
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9208)]
            public virtual int getOffset(int index) {
                return offset[index];
            }
            
            /// <summary>
            /// Returns the offset of a field in bytes, specified by the field's name.
            /// </summary>
            /// <param name="field_name">The descriptive name of the data parameter.
            /// </param>
            /// <returns> The offset (displacement) of the field in bytes.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9220)]
            public virtual int getOffset(string field_name) {
                return offset[indexOf(field_name)];
            }
            
            /// <summary>
            /// Returns the type, in SAP data format, of a given field, specified by the
            /// field's name.
            /// </summary>
            /// <param name="field_name">The field's name.
            /// </param>
            /// <returns> The type of the field.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9241)]
            public virtual int getType(string field_name) {
                // type is stored as bytes, and the sbyte cast sign-extends them, so a stored 0xF0
                // reads back as -16, not 240. The decimals and flags getters follow the same rule.
                return (sbyte) type[indexOf(field_name)];
            }
            
            /// <summary>
            /// Returns the type, in String format, of field, specified by field's name.
            /// </summary>
            /// <param name="field_name">The field's name.
            /// </param>
            /// <returns> The field's type as a string
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9262)]
            public virtual string getTypeAsString(string field_name) {
                return RemoteFunctions.getJCOTypeString((sbyte) type[indexOf(field_name)]);
            }
            
            /// <summary>
            /// Returns the decimals of a field in bytes, specified by the field's position
            /// (index).
            /// </summary>
            /// <param name="index"> Field number (indexed from 0) within the structure;
            /// </param>
            /// <returns> The number of decimals of the field.
            /// </returns>
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9273)]
            public virtual int getDecimals(int index) {
                return (sbyte) decimals[index];
            }
            
            /// <summary>
            /// Returns the decimals of a field in bytes, specified by the field's name.
            /// </summary>
            /// <param name="field_name">The descriptive name of the data parameter.
            /// </param>
            /// <returns> The number of decimals of the field.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9285)]
            public virtual int getDecimals(string field_name) {
                return (sbyte) decimals[indexOf(field_name)];
            }
            
            /// <summary>
            /// Returns the default of a field, specified by the field's name.
            /// Returns null if the MetaData doesn't have any defaults.
            /// </summary>
            /// <param name="field_name">The field's name.
            /// </param>
            /// <returns> The field's default
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9306)]
            public virtual string getDefault(string field_name) {
                // With no defaults array at all, null is returned without the name ever being
                // looked up.
                return defaults == null ? null : defaults[indexOf(field_name)];
            }
            
            /// <summary>
            /// Returns the description of a field, specified by the field's name.
            /// Returns null if the MetaData doesn't have any description for that field.
            /// <p>
            /// May return the data in multiple lines, separated with line break ('\n') characters.
            /// </summary>
            /// <param name="field_name">The field's name.
            /// </param>
            /// <returns> The field's description
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9327)]
            public virtual string getDescription(string field_name) {
                // Like getDefault: with no description array, null is returned without a name
                // lookup.
                return description == null ? null : description[indexOf(field_name)];
            }
            
            /// <summary>
            /// Returns 'flags' of a field, specified by the field's position (index).
            /// </summary>
            /// <param name="index"> Field number (indexed from 0) within the structure;
            /// </param>
            /// <returns> The flags.
            /// </returns>
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9336)]
            public virtual int getFlags(int index) {
                // A flags byte with bit 0x80 set comes back as a negative int. Masks for the lower
                // bits are unaffected.
                return (sbyte) flags[index];
            }
            
            /// <summary>
            /// Returns 'flags' of a field, specified by the field's name.
            /// </summary>
            /// <param name="field_name">The field's name.
            /// </param>
            /// <returns> The flags.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9346)]
            public virtual int getFlags(string field_name) {
                return (sbyte) flags[indexOf(field_name)];
            }
            
            /// <summary>
            /// Gets an object containing the extended field meta data for the structure
            /// field specified by its position (index).
            /// </summary>
            /// <param name="index"> Field number (indexed from 0) within the structure;
            /// </param>
            /// <returns> A reference to the <code>IExtendedFieldMetaData</code> object or <code>null</code>
            /// if the MetaData doesn't have any extended field meta data for that field.
            /// </returns>
            /// <seealso cref="IExtendedFieldMetaData"/>
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9356)]
            public virtual IExtendedFieldMetaData getExtendedFieldMetaData(int index) {
                // Returns null both when there is no extended meta data array and when this
                // field's slot in it is empty.
                return extended_field_meta_data != null ? extended_field_meta_data[index] : null;
            }
            
            /// <summary>
            /// Gets an object containing the extended field meta data for the structure
            /// field specified by its name.
            /// </summary>
            /// <param name="field_name">The descriptive name of the data field.
            /// </param>
            /// <returns> A reference to the <code>IExtendedFieldMetaData</code> object or <code>null</code>
            /// if the MetaData doesn't have any extended field meta data for that field.
            /// </returns>
            /// <seealso cref="IExtendedFieldMetaData"/>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9367)]
            public virtual IExtendedFieldMetaData getExtendedFieldMetaData(string field_name) {
                return extended_field_meta_data != null ? extended_field_meta_data[indexOf(field_name)] : null;
            }
            
            /// <summary>
            /// Sets the extended field meta data for the structure field specified by its name.
            /// </summary>
            /// <param name="extended_field_meta_data">The extended field meta data.
            /// </param>
            /// <param name="field_name">The descriptive name od the structure field
            /// </param>
            /// <seealso cref="IExtendedFieldMetaData"/>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                            (byte) 208, (byte) 36, (byte) 60, (byte) 110})]
            public virtual void setExtendedFieldMetaData(IExtendedFieldMetaData extended_field_meta_data, string field_name) {
                // Resolves the name to an index first, then delegates to the index-based setter.
                setExtendedFieldMetaData(extended_field_meta_data, indexOf(field_name));
            }
            
            /// <summary>
            /// Checks if a field is optional.
            /// </summary>	
            /// <param name="field_name">The field's name.
            /// </param>
            /// <returns> True if field is marked as optional.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9411)]
            public virtual bool isOptional(string field_name) {
                // Tests only the OPTIONAL_PARAMETER bit. Any other bits in the flags byte are
                // ignored.
                return ((sbyte) flags[indexOf(field_name)] & OPTIONAL_PARAMETER) != 0;
            }
            
            /// <summary>
            /// Checks if a field is an import parameter
            /// </summary>
            /// <param name="field_name">The field's name.
            /// </param>
            /// <returns> True if the parameter is an import parameter.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9432)]
            public virtual bool isImport(string field_name) {
                return ((sbyte) flags[indexOf(field_name)] & IMPORT_PARAMETER) != 0;
            }
            
            /// <summary>
            /// Checks if a field is an export parameter
            /// </summary>
            /// <param name="field_name">The field's name.
            /// </param>
            /// <returns> True if the parameter is an export parameter.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9453)]
            public virtual bool isExport(string field_name) {
                return ((sbyte) flags[indexOf(field_name)] & EXPORT_PARAMETER) != 0;
            }
            
            /// <summary>
            /// Checks if a field is a structure type field.
            /// </summary>
            /// <param name="field_name">The field's name.
            /// </param>
            /// <returns> True if the field is a structure type field.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9474)]
            public virtual bool isStructure(string field_name) {
                // A table field is not a structure: isStructure and isTable compare against
                // different type codes.
                return (sbyte) type[indexOf(field_name)] == RemoteFunctions.TYPE_STRUCTURE;
            }
            
            /// <summary>
            /// Checks if a structure is a Type1 structure - used when converting from "IDoc syntax 3"/IDocTypes
            /// </summary>
            /// <param name="index"> Field number (indexed from 0) within the structure;
            /// </param>
            /// <returns> True if the field is a Type1 structure.
            /// </returns>
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9486)]
            public virtual bool isNestedType1Structure(int index) {
                // Reads the field's own flag bit. This is independent of whether
                // setNestedType1Structure has built type1_data.
                return ((sbyte) flags[index] & IMetaData.NESTED_TYPE1_STRUCTURE) != 0;
            }
            
            /// <summary>
            /// Checks if a structure is a Type1 structure - used when converting from "IDoc syntax 3"/IDocTypes
            /// </summary>
            /// <param name="field_name">The field's name.
            /// </param>
            /// <returns> True if the field is a Type1 structure.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9498)]
            public virtual bool isNestedType1Structure(string field_name) {
                return ((sbyte) flags[indexOf(field_name)] & IMetaData.NESTED_TYPE1_STRUCTURE) != 0;
            }
            
            /// <summary>
            /// Checks if a field is a table field.
            /// </summary>
            /// <param name="field_name">The field's name.
            /// </param>
            /// <returns> True if the field is a table field.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9519)]
            public virtual bool isTable(string field_name) {
                return (sbyte) type[indexOf(field_name)] == RemoteFunctions.TYPE_TABLE;
            }
            
            /// <summary>
            /// Checks if a field is an exception type field.
            /// </summary>
            /// <param name="index"> Field number (indexed from 0) within the structure;
            /// </param>
            /// <returns> True if the field is an exception field.
            /// </returns>
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9529)]
            public virtual bool isException(int index) {
                return (sbyte) type[index] == RemoteFunctions.TYPE_EXCEPTION;
            }

            /// <summary>
            /// Checks if a field is an exception type field.
            /// </summary>
            /// <param name="field_name">The field's name.
            /// </param>
            /// <returns> True if the field is an exception field.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9540)]
            public virtual bool isException(string field_name) {
                return (sbyte) type[indexOf(field_name)] == RemoteFunctions.TYPE_EXCEPTION;
            }
            
            /// <summary>
            /// Returns the number of transparent fields in this MetaData object.
            /// </summary>
            /// <returns> The number of transparent fields.
            /// </returns>
            public virtual int getTabLength() {
                return tab_length;
            }
            
            /// <summary>
            /// Checks if the field is active, i.e. will be present on the wire and will
            /// be counted in <code>SequentialData.getNumFields()</code> and the
            /// <code>Table.getNumRows()</code> methods.
            /// </summary>
            /// <param name="field_name">The name of the field.
            /// </param>
            /// <returns> True if the field is active.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9581)]
            public virtual bool isActive(string field_name) {
                // The test is inverted: a field is active while the INACTIVE_PARAMETER bit is
                // clear, so flags 0 means active.
                return ((sbyte) flags[indexOf(field_name)] & INACTIVE_PARAMETER) == 0;
            }
            
            /// <summary>
            /// Checks if the field has a value (is initialized). A field is marked as
            /// uninitialized when we try to get the value and the value is null or
            /// whitespace for character data and 0 for numeric data.
            /// </summary>
            /// <param name="index"> Field number (indexed from 0) within the structure;
            /// </param>
            /// <returns> True if the field has a value.
            /// </returns>
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9591)]
            public virtual bool isInitialized(int index) {
                // Also inverted: flags 0 means initialized.
                return ((sbyte) flags[index] & UNINITIALIZED_PARAMETER) == 0;
            }
            
            /// <summary>
            /// Checks if the field has a value (is initialized). A field is marked as
            /// uninitialized when we try to get the value and the value is null or
            /// whitespace for character data and 0 for numeric data.
            /// </summary>
            /// <param name="field_name">The field's name.
            /// </param>
            /// <returns> True if the field has a value.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9602)]
            public virtual bool isInitialized(string field_name) {
                return ((sbyte) flags[indexOf(field_name)] & UNINITIALIZED_PARAMETER) == 0;
            }
            
            /// <summary>
            /// Sets flags of a given field.
            /// </summary>
            /// <param name="index"> Field number (indexed from 0) within the structure;
            /// </param>
            /// <param name="flags">   The new flags. 
            /// </param>
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                            (byte) 208, (byte) 37, (byte) 26, (byte) 106})]
            public virtual void setFlags(int index, int flags) {
                // Only the low 8 bits survive the byte cast. Passing 0x1FF stores 0xFF, and
                // getFlags then returns -1.
                this.flags[index] = (byte) flags;
            }
            
            /// <summary>
            /// Used for converting IDocs.
            /// </summary>
            /// <param name="isType1">New value of the flag.
            /// </param>
            /// <seealso cref="isNestedType1Structure(string)"/>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                            (byte) 150, (byte) 38, (byte) 99, (byte) 134, (byte) 108, (byte) 176, 
                            (byte) 103})]
            public virtual void setNestedType1Structure(bool isType1) {
                // Each true call builds a fresh flattened snapshot of the current fields. Fields
                // added afterwards are not reflected until this is called again. Passing false
                // discards the snapshot.
                if(isType1) {
                    type1_data = new RemoteFunctions.MetaData.Type1Data(this);
                    type1_data.constructMetaData();
                } else {
                    type1_data = null;
                }
            }
            
            /// <summary>
            /// Formats the MetaData as a string, e.g. for display or debug. for easyier
            /// formatting, text is tab separated.
            /// </summary>
            /// <returns> This object printed as a String
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute((ushort) 9647)]
            public override string toString() {
                return toString(0);
            }
            
            /// <summary>
            /// Writes this metadata and and all metadata fields in HTML format
            /// </summary>
            /// <param name="html_filename">The full path and filename of the HTML file to be saved
            /// (existing file will be overwritten)
            /// </param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                            (byte) 208, (byte) 37, (byte) 128, (byte) 127, (byte) 12, (byte) 165, 
                            (byte) 159, (byte) 33})]
            public virtual void writeHTML(string html_filename) {
                try {
                    // FileWriter replaces any existing file. An IOException is rethrown as
                    // ConversionException naming the meta data and the file; the original
                    // exception is not attached.
                    writeHTML(new java.io.FileWriter(html_filename));
                    return;
                } catch(java.io.IOException) {
                    throw new RemoteFunctions.ConversionException(new java.lang.StringBuffer().append("Cannot write meta data for ").append(getName()).append(" to HTML file ").append(html_filename).toString());
                }
            }
            
            /// <summary>
            /// Each PRINT_HEADER_* value is a single bit, 1 to 128, meant to be OR'd together.
            /// PRINT_HEADER_ALL is 63 = 1+2+4+8+16+32, which covers name through default. It does
            /// not include internal length (64) or internal offset (128).
            /// </summary>
            static MetaData() {
                PRINT_HEADER_NAME = 1;
                PRINT_HEADER_TYPE = 2;
                PRINT_HEADER_LENGTH = 4;
                PRINT_HEADER_OFFSET = 8;
                PRINT_HEADER_DECIMALS = 16;
                PRINT_HEADER_DEFAULT = 32;
                PRINT_HEADER_INTERNAL_LENGTH = 64;
                PRINT_HEADER_INTERNAL_OFFSET = 128;
                PRINT_HEADER_ALL = 63;
            }
            
            /// <summary>
            /// MetaData for non-top-level structures.
            /// </summary>
            [IKVM.Attributes.SourceFileAttribute("JCO.java")]
            [IKVM.Attributes.InnerClassAttribute((string) null, (IKVM.Attributes.Modifiers) 4)]
            [IKVM.Attributes.ImplementsAttribute(new string[] {
                            "java.lang.Cloneable", 
                            "java.io.Serializable"})]
            public class Type1Data : java.lang.Object, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface {
                // Adds a memory estimate to size: 2 bytes per name character, 16 bytes per field
                // for the four int arrays, and 3 bytes per field for the three byte arrays. For
                // two fields named "AB" and "C": 6 + 32 + 6 = 44.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                                (byte) 191, (byte) 140, (byte) 109, (byte) 54, (byte) 168, (byte) 113, 
                                (byte) 113})]
                protected internal virtual void internalSize(RemoteFunctions.DataSize size) {
                    // Walks every slot of the name array. After copy, that array can be longer
                    // than num_fields.
                    for(int index = name.Length - 1; index >= 0; index--) {
                        size.addMetaDataBytes(name[index].Length * 2);
                    }
                    size.addMetaDataBytes(num_fields * 4 * 4);
                    size.addMetaDataBytes(num_fields * 1 * 3);
                }
                
                /// <summary>
                /// Copies all data (clone doesn't work properly)
                /// </summary>
                /// <returns> A reference to the clone
                /// </returns>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                                (byte) 191, (byte) 0, (byte) 108, (byte) 103, (byte) 249, (byte) 69})]
                public override object clone() {
                    try {
                        // base.clone is shallow, so the copy would share every array with this
                        // object. Emptying name makes ensureCapacity, called inside copy, allocate
                        // new arrays for all eight, because it grows them all whenever name is
                        // shorter than needed. When num_fields is 0, nothing is reallocated.
                        RemoteFunctions.MetaData.Type1Data copyOfThis = (RemoteFunctions.MetaData.Type1Data) base.clone();
                        copyOfThis.name = new string[0];
                        copyOfThis.copy(this);
                        return copyOfThis;
                    } catch(java.lang.CloneNotSupportedException) {
                    }
                    return null;
                }
                
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                                (byte) 190, (byte) 245, (byte) 239, (byte) 36, (byte) 172, (byte) 172, 
                                (byte) 172, (byte) 172, (byte) 172, (byte) 172, (byte) 172, (byte) 172, 
                                (byte) 231, (byte) 69})]
                protected internal Type1Data(RemoteFunctions.MetaData metaData) {
                    // Starts with zero-length arrays and no fields. constructMetaData sizes the
                    // arrays later.
                    this.cv = metaData;
                    this.name = new string[0];
                    this.offset = new int[0];
                    this.length = new int[0];
                    this.boffset = new int[0];
                    this.blength = new int[0];
                    this.type = new byte[0];
                    this.decimals = new byte[0];
                    this.flags = new byte[0];
                    this.num_fields = 0;
                }
                
                /// <summary>
                /// Works out MetaData for non-top-level structures
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                                (byte) 191, (byte) 98, (byte) 115, (byte) 108, (byte) 148, (byte) 105, 
                                (byte) 103, (byte) 59, (byte) 143})]
                protected internal virtual void constructMetaData() {
                    // Order matters: the leaf count must size the arrays before the flattening
                    // pass writes into them by index.
                    this.num_fields = countNumFields(this.cv, 0);
                    ensureCapacity(this.num_fields);
                    constructMetaData(this.cv, 0, "", 0);
                    this.boffset[0] = 0;
                    // boffset packs the fields back to back in flattened order. blength {4, 10, 2}
                    // gives boffset {0, 4, 14}. Unlike offset, it ignores the source's nesting
                    // offsets.
                    for(int index = 0; index < this.num_fields - 1; index++) {
                        this.boffset[index + 1] = this.boffset[index] + this.blength[index];
                    }
                }
                
                /// <summary>
                /// Copies all data from the input Type1Data.
                /// </summary>
                /// <param name="type1Data">The Type1Data to copy from.
                /// </param>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                                (byte) 191, (byte) 17, (byte) 103, (byte) 108, (byte) 108, (byte) 121, 
                                (byte) 121, (byte) 121, (byte) 121, (byte) 121, (byte) 121, (byte) 121, 
                                (byte) 121})]
                protected internal virtual void copy(RemoteFunctions.MetaData.Type1Data type1Data) {
                    // A null source leaves this object unchanged.
                    if(type1Data == null) {
                        return;
                    }
                    // Grow first, then copy only the first num_fields entries. Slots beyond that
                    // keep whatever they already held.
                    ensureCapacity(type1Data.num_fields);
                    this.num_fields = type1Data.num_fields;
                    IKVM.Runtime.ByteCodeHelper.arraycopy_fast(type1Data.name, 0, this.name, 0, this.num_fields);
                    IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_4(type1Data.offset, 0, this.offset, 0, this.num_fields);
                    IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_4(type1Data.boffset, 0, this.boffset, 0, this.num_fields);
                    IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_4(type1Data.length, 0, this.length, 0, this.num_fields);
                    IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_4(type1Data.blength, 0, this.blength, 0, this.num_fields);
                    IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(type1Data.type, 0, this.type, 0, this.num_fields);
                    IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(type1Data.decimals, 0, this.decimals, 0, this.num_fields);
                    IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(type1Data.flags, 0, this.flags, 0, this.num_fields);
                }
                
                /// <summary>
                /// Make sure this object has room for at least a given number of entries in
                /// the arrays. Used internally mainly.
                /// </summary>
                /// <param name="num_fields">   The number of entries to have room for
                /// </param>
                [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                                (byte) 191, (byte) 37, (byte) 141, (byte) 103, (byte) 108, (byte) 144, 
                                (byte) 103, (byte) 108, (byte) 144, (byte) 103, (byte) 108, (byte) 144, 
                                (byte) 103, (byte) 108, (byte) 144, (byte) 104, (byte) 108, (byte) 146, 
                                (byte) 104, (byte) 108, (byte) 146, (byte) 104, (byte) 108, (byte) 146, 
                                (byte) 104, (byte) 108, (byte) 146})]
                private void ensureCapacity(int num_fields) {
                    // Growth is keyed on name alone, so all eight arrays must always have the same
                    // length. They grow to exactly num_fields, keep their existing entries, and
                    // never shrink.
                    if(this.name.Length < num_fields) {
                        string[] oldName = this.name;
                        this.name = new string[num_fields];
                        IKVM.Runtime.ByteCodeHelper.arraycopy_fast(oldName, 0, this.name, 0, oldName.Length);
                        int[] oldOffset = this.offset;
                        this.offset = new int[num_fields];
                        IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_4(oldOffset, 0, this.offset, 0, oldOffset.Length);
                        int[] oldBoffset = this.boffset;
                        this.boffset = new int[num_fields];
                        IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_4(oldBoffset, 0, this.boffset, 0, oldBoffset.Length);
                        int[] oldLength = this.length;
                        this.length = new int[num_fields];
                        IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_4(oldLength, 0, this.length, 0, oldLength.Length);
                        int[] oldBlength = this.blength;
                        this.blength = new int[num_fields];
                        IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_4(oldBlength, 0, this.blength, 0, oldBlength.Length);
                        byte[] oldType = this.type;
                        this.type = new byte[num_fields];
                        IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(oldType, 0, this.type, 0, oldType.Length);
                        byte[] oldDecimals = this.decimals;
                        this.decimals = new byte[num_fields];
                        IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(oldDecimals, 0, this.decimals, 0, oldDecimals.Length);
                        byte[] oldFlags = this.flags;
                        this.flags = new byte[num_fields];
                        IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(oldFlags, 0, this.flags, 0, oldFlags.Length);
                    }
                }
                
                /// <summary>
                /// Counts structure fields - used internally
                /// </summary>
                /// <param name="metaData">The MetaData.
                /// </param>
                /// <param name="numFields">   Current numfields.
                /// </param>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                                (byte) 191, (byte) 83, (byte) 103, (byte) 110, (byte) 154, (byte) 229, 
                                (byte) 60, (byte) 237, (byte) 69})]
                private int countNumFields(RemoteFunctions.MetaData metaData, int numFields) {
                    // Must count exactly the fields the flattening pass writes. A structure adds
                    // its own leaf count instead of 1, while tables and every other type count as
                    // one. If the two passes disagree, constructMetaData indexes past the arrays.
                    for(int index = 0; index < metaData.getNumFields(); index++) {
                        if(metaData.getType(index) == RemoteFunctions.TYPE_STRUCTURE) {
                            numFields = countNumFields((RemoteFunctions.MetaData) metaData.getMetaData(index), numFields);
                        } else {
                            numFields++;
                        }
                    }
                    return numFields;
                }
                
                /// <summary>
                /// Constructs the flat metaData.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                                (byte) 191, (byte) 119, (byte) 135, (byte) 110, (byte) 223, (byte) 47, 
                                (byte) 127, (byte) 11, (byte) 115, (byte) 112, (byte) 112, (byte) 112, 
                                (byte) 112, (byte) 112, (byte) 229, (byte) 50, (byte) 240, (byte) 81})]
                [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers) 18)]
                private int constructMetaData(RemoteFunctions.MetaData metaData, int count, string paramPrefix, int currentOffset) {
                    // Flattens depth-first. Structure fields are not written themselves, only
                    // their leaves. count is the next free slot, and the return value is the slot
                    // after the last one written.
                    for(int index = 0; index < metaData.getNumFields(); index++) {
                        if(metaData.getType(index) == RemoteFunctions.TYPE_STRUCTURE) {
                            RemoteFunctions.MetaData nested = (RemoteFunctions.MetaData) metaData.getMetaData(index);
                            int start = count;
                            // Nested names are prefixed with each enclosing structure's name and
                            // '-'. Field F inside S inside T becomes "T-S-F". The structure's own
                            // offset is added to the running base.
                            count = constructMetaData(nested, start, new java.lang.StringBuffer().append(paramPrefix).append(metaData.name[index]).append('-').toString(), currentOffset + metaData.offset[index]);
                        } else {
                            this.name[count] = new java.lang.StringBuffer().append(paramPrefix).append(metaData.name[index]).toString();
                            // Gives an absolute offset: a structure at offset 10 holding a field
                            // at offset 4 yields 14. Length, blength, type, decimals and flags are
                            // copied unchanged.
                            this.offset[count] = currentOffset + metaData.offset[index];
                            this.length[count] = metaData.length[index];
                            this.blength[count] = metaData.blength[index];
                            this.type[count] = metaData.type[index];
                            this.decimals[count] = metaData.decimals[index];
                            this.flags[count] = metaData.flags[index];
                            count++;
                        }
                    }
                    return count;
                }
                
                // Number of flattened leaf fields in use. The arrays can be longer than this.
                protected internal int num_fields;
                
                protected internal string[] name;
                
                protected internal byte[] type;
                
                protected internal int[] length;
                
                protected internal int[] offset;
                
                protected internal byte[] decimals;
                
                [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers) 18)]
                private RemoteFunctions.MetaData cv;
                
                /// <summary>
                /// Byte offset in char data record
                /// </summary>
                protected internal int[] boffset;
                
                /// <summary>
                /// Length of field in char data record, in bytes
                /// </summary>
                protected internal int[] blength;
                
                protected internal byte[] flags;
                
                // Part of the serialized form. Changing it stops instances serialized with the
                // current value from being read back.
                private const long serialVersionUID = 110011052001L;
            }
        }
    }
}
