using System;
using com.sap.mw.jco.util;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		/// <summary>
		/// The Record class.
		/// This class is the template for RemoteFunctions.ParameterList, RemoteFunctions.Structure,
		/// RemoteFunctions.Table. The Record has an internal Data with all data in a
		/// serialized form. All accesses are made to the Data of the record.
		/// </summary>
		[IKVM.Attributes.ImplementsAttribute(new string[] {
						"java.lang.Cloneable", 
						"java.io.Serializable"})]
		[IKVM.Attributes.SourceFileAttribute("JCO.java")]
		[IKVM.Attributes.InnerClassAttribute((string) null, (IKVM.Attributes.Modifiers) 9)]
		public partial class Record : RemoteFunctions.MetaData, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface {
			/// <summary>
			/// Clears the Record, basicall the same as calling
			/// initializeRow() and reinitializing all tables and structures. Table field values
			/// will only be correctly 'cleared' throughout all rows if the record is an
			/// independent instance (not part of a Table).
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
							(byte) 208, (byte) 44, (byte) 6, (byte) 103, (byte) 103, (byte) 111, 
							(byte) 145, (byte) 111, (byte) 236, (byte) 59, (byte) 237, (byte) 72})]
			public virtual void clear() {
				// Resets row 0 first, then recurses into nested tables and structures so their
				// contents are cleared too.
				initializeRow(0);
				for(int index = 0; index < this.num_fields; index++) {
					if((sbyte) type[index] == RemoteFunctions.TYPE_TABLE) {
						getTable(index).clear();
					} else if((sbyte) type[index] == RemoteFunctions.TYPE_STRUCTURE) {
						getStructure(index).clear();
					}
				}
			}

			/// <summary>
			/// Extracts a RemoteFunctions.Table object for a field in this record.
			/// 
			/// The specified field must be a Table type field, otherwise a conversion exception is thrown.
			/// 
			/// </summary>
			/// <param name="index"> Field number (indexed from 0) within the structure.
			/// </param>
			/// <returns> A reference to the table.
			/// </returns>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
							(byte) 208, (byte) 49, (byte) 53, (byte) 134, (byte) 233, (byte) 69, 
							(byte) 104, (byte) 234, (byte) 70})]
			public virtual RemoteFunctions.Table getTable(int index) {
				// Row storage must exist before decodeTABLE reads the current row.
				checkRowCapacity();
				int fieldType = (sbyte) type[index];
				if(fieldType == RemoteFunctions.TYPE_TABLE) {
					return decodeTABLE(index);
				}
				throw createConversionException(index, "JCO.Table");
			}

			// Object slots for variable-length values, num_odata slots per row.
			protected internal object[] odata;

			protected internal byte rec_type;

			// Fixed-width field storage for all rows; row r starts at r * row_length.
			protected internal char[] data;

			protected internal byte[] opcode;

			protected internal int[] delta;

			/// <summary>
			/// Extra data for IDoc type1 structures.
			/// </summary>
			protected internal RemoteFunctions.Record.Type1Record type1_record;

			// Chars per row in data. Field offsets from boffset are added to row * row_length.
			protected internal int row_length;

			protected internal int num_rows;

			/// <summary> 
			/// Used to scan through rows (position 0 is the current row, this doesn't change
			/// when "row" is changed)
			/// </summary>
			protected internal int row;

			/// <summary>
			/// Only used in instances of r/3 Change TableParameter
			/// </summary>
			protected internal bool modified;

			[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers) 26)]
			private static SyncDateFormat daterfc;

			[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers) 26)]
			private static SyncDateFormat dateiso;

			[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers) 26)]
			private static SyncDateFormat timeiso;

			// encodeCHAR substitutes this for a null input.
			[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers) 26)]
			private static string EMPTY_STRING;

			[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers) 26)]
			private static SyncDateFormat timerfc;

			// Fixes the Java serialization identity; changing it makes previously serialized
			// records unreadable.
			private const long serialVersionUID = 110011052001L;

			// Bit flags for rec_type. printHTML tests TABLE, STRUCTURE, REQUEST, RESPONSE,
			// PARAMETER and SEGMENT in that order, so the first set bit decides the heading.
			protected internal const byte PARAMETER = 1;

			protected internal const byte STRUCTURE = 2;

			protected internal const byte TABLE = 4;

			protected internal const byte SEGMENT = 8;

			protected internal const byte REQUEST = 16;

			protected internal const byte RESPONSE = 32;
		}
	}
}
