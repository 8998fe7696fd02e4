/*
 * Stores the field values of a record as rows in two flat arrays: a char buffer `data`, where each
 * row takes `row_length` chars and each field sits at `boffset`, and an object buffer `odata`,
 * where each row takes `num_odata` slots and each field sits at `oindex`. The constructors set the
 * row count and call `ensureBufferCapacity`, which sizes both buffers and fills new rows through
 * `initializeRow`. The encoders and decoders all locate a field in the current `row`, so
 * `initializeRow` switches `row` temporarily while it writes defaults. `clone` and `copyContent`
 * give a copy its own buffers and nested records. `getValue` and `getStructure` read a field of
 * the current row back as an object, choosing the decoder by field type.
 */
using System;
namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		public partial class Record : global::com.sap.mw.jco.RemoteFunctions.MetaData, global::java.lang.Cloneable.__Interface, global::java.io.Serializable.__Interface
		{
			/// <summary>
			/// Returns the field of the current row as an object, choosing the decoder by the
			/// field's type code. The three integer kinds come back boxed as a Java Integer and
			/// FLOAT as a Java Double. STRING, XSTRING, STRUCTURE and TABLE are checked after the
			/// switch. Any other type code throws a conversion exception for target "object".
			/// </summary>
			public virtual global::System.Object getValue(global::System.Int32 index)
			{
				this.checkRowCapacity();
				int fieldType = global::System.Convert.ToInt32(this.type[index]);
				switch (fieldType)
				{
					case global::com.sap.mw.jco.RemoteFunctions.TYPE_CHAR:
					{
						return this.decodeCHAR(index);

					}

					case global::com.sap.mw.jco.RemoteFunctions.TYPE_INT:
					case global::com.sap.mw.jco.RemoteFunctions.TYPE_INT2:
					case global::com.sap.mw.jco.RemoteFunctions.TYPE_INT1:
					{
						return new global::java.lang.Integer(this.decodeINT(index));

					}

					case global::com.sap.mw.jco.RemoteFunctions.TYPE_FLOAT:
					{
						return new global::java.lang.Double(this.decodeFLOAT(index));

					}

					case global::com.sap.mw.jco.RemoteFunctions.TYPE_NUM:
					{
						return this.decodeNUM(index);

					}

					case global::com.sap.mw.jco.RemoteFunctions.TYPE_BCD:
					{
						return this.decodeBCD(index);

					}

					case global::com.sap.mw.jco.RemoteFunctions.TYPE_DATE:
					{
						return this.decodeDATE(index);

					}

					case global::com.sap.mw.jco.RemoteFunctions.TYPE_TIME:
					{
						return this.decodeTIME(index);

					}

					case global::com.sap.mw.jco.RemoteFunctions.TYPE_BYTE:
					{
						return this.decodeBYTE(index);

					}
				}

				if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRING)
				{
					return this.decodeSTRING(index);
				}

				if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_XSTRING)
				{
					return this.decodeXSTRING(index);
				}

				if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE)
				{
					return this.decodeSTRUCTURE(index);
				}

				if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE)
				{
					return this.decodeTABLE(index);
				}

				throw this.createConversionException(index, "object");
			}

			/// <summary>
			/// Reads the object slot `row * num_odata + oindex[index]` of the current row and casts
			/// it; it does not check the field type, so callers such as `getStructure` check it
			/// first.
			/// </summary>
			private global::com.sap.mw.jco.RemoteFunctions.Structure decodeSTRUCTURE(global::System.Int32 index)
			{
				return (global::com.sap.mw.jco.RemoteFunctions.Structure)this.odata[this.row * this.num_odata + global::System.Convert.ToInt32(this.oindex[index])];
			}

			/// <summary>
			/// Builds a record from a type and a name only. It does not call
			/// `ensureBufferCapacity`, so `data`, `odata` and `opcode` stay zero-length until
			/// something else sizes them.
			/// </summary>
			protected internal Record(global::System.Int32 rec_type, global::System.String rec_name) : base()
			{
				this.rec_type = 1;
				this.data = new global::System.Char[0];
				this.odata = new global::System.Object[0];
				this.opcode = new global::System.Byte[0];
				this.delta = null;
				this.type1_record = null;
				this.row_length = 0;
				this.num_rows = 0;
				this.row = 0;
				this.modified = false;
				// The constant 1 assigned above is replaced here by the caller's type bits, which
				// decide the row count on the next line.
				this.rec_type = (global::System.Byte)rec_type;
				// A table starts with no rows; any other record always has exactly one row.
				this.num_rows = (global::System.Convert.ToInt32(this.rec_type) & TABLE) != 0 ? 0 : 1;
				this.rec_name = rec_name;
				// Tracing happens only above level 9 and logs this object's id in hex.
				if (global::com.sap.mw.jco.RemoteFunctions.trace_level > 9)
				{
					global::com.sap.mw.jco.RemoteFunctions.fireTrace(10, (new global::java.lang.StringBuffer()).append("[JAV-LAYER] Record() [>>> ").append(global::java.lang.Integer.toHexString(this.getObjectId())).append
					(
						"]"
					).toString());
				}

				// Keeps this instance reachable until the constructor has finished, including the
				// trace call.
				global::System.GC.KeepAlive(this);
			}

			/// <summary>
			/// Builds a record from metadata and, unlike the name-only constructor, allocates its
			/// buffers right away, so a non-table record's single row is filled with defaults
			/// before this returns.
			/// </summary>
			public Record(global::System.Int32 rec_type, global::com.sap.mw.jco.IMetaData meta_data) : base(meta_data)
			{
				this.rec_type = 1;
				this.data = new global::System.Char[0];
				this.odata = new global::System.Object[0];
				this.opcode = new global::System.Byte[0];
				this.delta = null;
				this.type1_record = null;
				this.row_length = 0;
				this.num_rows = 0;
				this.row = 0;
				this.modified = false;
				this.rec_type = (global::System.Byte)rec_type;
				this.num_rows = (global::System.Convert.ToInt32(this.rec_type) & TABLE) != 0 ? 0 : 1;
				this.ensureBufferCapacity();
				// Parameter and structure records mark every field as not yet set;
				// `checkIfInitialized` later clears these flags.
				if ((rec_type & PARAMETER) != 0 || (rec_type & STRUCTURE) != 0)
				{
					for (int fieldIndex = 0; fieldIndex < this.num_fields; fieldIndex++)
					{
						this.flags[fieldIndex] = global::System.Convert.ToByte(global::System.Convert.ToInt32(this.flags[fieldIndex]) | UNINITIALIZED_PARAMETER);
					}

					// A companion Type1Record is created only when the metadata reports a nested
					// type-1 structure; `copyContent` clones it along with the record.
					if (meta_data != null && meta_data.isNestedType1Structure())
					{
						this.type1_record = new global::com.sap.mw.jco.RemoteFunctions.Record.Type1Record(this);
					}
				}

				if (global::com.sap.mw.jco.RemoteFunctions.trace_level > 9)
				{
					global::com.sap.mw.jco.RemoteFunctions.fireTrace(10, (new global::java.lang.StringBuffer()).append("[JAV-LAYER] Record() [>>> ").append(global::java.lang.Integer.toHexString(this.getObjectId())).
					append(
						"]"
					).toString());
				}

				global::System.GC.KeepAlive(this);
			}

			/// <summary>
			/// Recomputes `row_length` from the last field, since fields are laid out in offset
			/// order, and grows `data`, `odata` and `opcode` when they are too small for the
			/// current row count. The arrays are never shrunk.
			/// </summary>
			protected internal virtual void ensureBufferCapacity()
			{
				global::System.Object[] oldObjectData = null;
				global::System.Char[] oldData = null;
				global::System.Int32 needsGrowth = 0;
				if (this.num_fields > 0)
				{
					this.row_length = global::System.Convert.ToInt32(this.boffset[this.num_fields - 1]) + global::System.Convert.ToInt32(this.blength[this.num_fields - 1]);
				}

				// A table reserves one extra row beyond max(num_rows, 1), which `initializeRow`
				// uses as the template for table rows. Example: table, 3 rows, num_odata 2 gives
				// (3+1)*2 = 8 slots; a non-table with 1 row and row_length 10 needs (1+0)*10 = 10
				// chars.
				int objectCapacity = (global::java.lang.Math.max(this.num_rows, 1) + ((global::System.Convert.ToInt32(this.rec_type) & TABLE) == 0 ? 0 : 1)) * this.num_odata;
				if (this.odata == null || this.odata.Length < objectCapacity)
				{
					needsGrowth = 1;
				}

				int dataCapacity = (global::java.lang.Math.max(this.num_rows, 1) + ((global::System.Convert.ToInt32(this.rec_type) & TABLE) == 0 ? 0 : 1)) * this.row_length;
				if (this.data == null || this.data.Length < dataCapacity)
				{
					needsGrowth = 1;
				}

				// When either buffer is too small, both are reallocated together so the row
				// layouts of `data` and `odata` stay in step.
				if (needsGrowth != 0)
				{
					if (this.data != null && this.data.Length > 0)
					{
						oldData = this.data;
					}

					this.data = new global::System.Char[dataCapacity];
					if (this.odata != null && this.odata.Length > 0)
					{
						oldObjectData = this.odata;
					}

					this.odata = new global::System.Object[objectCapacity];
					// Only non-table rows get defaults here; table rows are filled later through
					// `initializeRow`.
					if ((global::System.Convert.ToInt32(this.rec_type) & TABLE) == 0)
					{
						for (int rowIndex = 0; rowIndex < this.num_rows; rowIndex++)
						{
							this.initializeRow(rowIndex);
						}
					}

					// The old contents are copied after `initializeRow`, so existing values
					// overwrite the freshly written defaults and only the newly grown tail keeps
					// them.
					if (oldData != null && oldData.Length > 0)
					{
						global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_2(oldData, 0, this.data, 0, oldData.Length);
					}

					if (oldObjectData != null && oldObjectData.Length > 0)
					{
						global::IKVM.Runtime.ByteCodeHelper.arraycopy(oldObjectData, 0, this.odata, 0, oldObjectData.Length);
					}
				}

				// `opcode` holds one byte per row and is grown on its own, keeping the old bytes
				// at the front.
				if (this.opcode == null || this.opcode.Length < this.num_rows)
				{
					global::System.Byte[] oldOpcode = this.opcode;
					this.opcode = new global::System.Byte[this.num_rows];
					if (oldOpcode != null)
					{
						global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(oldOpcode, 0, this.opcode, 0, oldOpcode.Length);
					}
				}
			}

			/// <summary>
			/// Copies the row state and buffers from `src` into `dest` so that the two records
			/// share no mutable arrays. Nested Records in `odata` are cloned and byte arrays are
			/// copied, but other objects, such as strings, are shared.
			/// </summary>
			protected internal virtual void copyContent(global::com.sap.mw.jco.RemoteFunctions.Record src, global::com.sap.mw.jco.RemoteFunctions.Record dest)
			{
				dest.rec_type = src.rec_type;
				dest.row_length = src.row_length;
				dest.num_rows = src.num_rows;
				dest.row = src.row;
				dest.modified = src.modified;
				if (src.type1_record != null)
				{
					// The companion record is cloned only when the source has one; otherwise
					// `dest` keeps its own value.
					dest.type1_record = (global::com.sap.mw.jco.RemoteFunctions.Record.Type1Record)src.type1_record.clone();
				}

				if (src.data != null)
				{
					dest.data = (global::System.Char[])src.data.Clone();
				}

				if (src.delta != null)
				{
					dest.delta = (global::System.Int32[])src.delta.Clone();
				}

				if (src.opcode != null)
				{
					dest.opcode = (global::System.Byte[])src.opcode.Clone();
				}

				if (src.odata != null)
				{
					dest.odata = (global::System.Object[])src.odata.Clone();
					// `Array.Clone` copies only the array of references, so this loop replaces
					// each nested record and byte array with its own copy.
					for (int index = 0; index < dest.odata.Length; index++)
					{
						global::System.Object element = dest.odata[index];
						if (element != null)
						{
							if (element is global::com.sap.mw.jco.RemoteFunctions.Record)
							{
								element = ((global::com.sap.mw.jco.RemoteFunctions.Record)element).clone();
							}

							else if (element is global::System.Byte[])
							{
								element = ((global::System.Byte[])element).Clone();
							}
						}

						dest.odata[index] = element;
					}
				}
			}

			/// <summary>
			/// `base.clone()` gives a shallow copy that still points at this record's arrays.
			/// `copyContent` then gives the copy its own buffers, so changing one record cannot
			/// change the other.
			/// </summary>
			public override global::System.Object clone()
			{
				global::com.sap.mw.jco.RemoteFunctions.Record record = (global::com.sap.mw.jco.RemoteFunctions.Record)base.clone();
				this.copyContent(this, record);
				if (global::com.sap.mw.jco.RemoteFunctions.trace_level > 9)
				{
					global::com.sap.mw.jco.RemoteFunctions.fireTrace(10, (new global::java.lang.StringBuffer()).append("[JAV-LAYER] Record.clone() [>>> ").append(global::java.lang.Integer.toHexString(record.getObjectId
					(
					))).append("]").toString());
				}

				return record;
			}

			/// <summary>
			/// Returns true if at least one field no longer carries the UNINITIALIZED_PARAMETER
			/// flag, and updates those flags as it goes. Nested structures are read from the row-0
			/// object slot.
			/// </summary>
			protected internal global::System.Boolean checkIfInitialized()
			{
				bool initialized = false;
				for (int fieldIndex = 0; fieldIndex < this.num_fields; fieldIndex++)
				{
					int fieldType = global::System.Convert.ToInt32(this.type[fieldIndex]);
					if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRING || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_XSTRING)
					{
						// A structure field counts as set only if its nested structure reports a
						// set field; then its flag is cleared and the result is already true.
						if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE && ((global::com.sap.mw.jco.RemoteFunctions.Structure)this.odata[global::System.Convert.ToInt32(this.oindex[fieldIndex])]).checkIfInitialized())
						{
							this.flags[fieldIndex] = global::System.Convert.ToByte(global::System.Convert.ToInt32(this.flags[fieldIndex]) & ~UNINITIALIZED_PARAMETER);
							initialized = true;
						}

						else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE)
						{
							// Table fields are always marked set. As a result, any record with a
							// table field returns true from the second loop.
							this.flags[fieldIndex] = global::System.Convert.ToByte(global::System.Convert.ToInt32(this.flags[fieldIndex]) & ~UNINITIALIZED_PARAMETER);
						}
					}
				}

				// The loop stops at the first field without the flag, so the result is true if any
				// field is set.
				for (int fieldIndex = 0; fieldIndex < this.num_fields && !initialized; fieldIndex++)
				{
					initialized = (global::System.Convert.ToInt32(this.flags[fieldIndex]) & UNINITIALIZED_PARAMETER) == 0;
				}

				return initialized;
			}

			/// <summary>
			/// Writes an integer into the current row's field. INT1 takes 0..255 in the high byte
			/// of a single char, for example 200 becomes 0xC800. INT2 takes -32768..32767 in one
			/// char. Any other integer field is stored big-endian across its chars, 16 bits each.
			/// </summary>
			private void encodeINT(global::System.Int32 value, global::System.Int32 index, global::System.Boolean ensureCapacity)
			{
				int start = global::System.Convert.ToInt32(this.boffset[index]) + this.row * this.row_length;
				int end = start + global::System.Convert.ToInt32(this.blength[index]);
				int fieldType = global::System.Convert.ToInt32(this.type[index]);
				// The start and end offsets are computed before any growth, using the current
				// `row_length`.
				if (ensureCapacity)
				{
					this.ensureBufferCapacity();
				}

				if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_INT1)
				{
					if (value < 0 || value > 255)
					{
						throw this.createConversionException(index, "int", global::java.lang.Integer.toString(value));
					}

					// INT1 fills only the high 8 bits of the char.
					this.data[start] = (char)((value & 255) << 8);
				}

				else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_INT2)
				{
					if (value < -32768 || value > 32767)
					{
						throw this.createConversionException(index, "int", global::java.lang.Integer.toString(value));
					}

					// The cast keeps the low 16 bits, so -1 is stored as 0xFFFF.
					this.data[start] = (char)value;
				}

				else
				{
					// Writes from the last char backwards. Example: 2 chars and 0x12345678 give
					// data[start+1] = 0x5678 and data[start] = 0x1234.
					while (end > start)
					{
						end--;
						this.data[end] = (char)(value & 65535);
						value >>= 16;
					}
				}
			}

			/// <summary>
			/// Packs a decimal string into the field as packed BCD: 4-bit digits, four to a char,
			/// with nibble 0 as the high nibble of the first char. `length` is in bytes, so there
			/// are length*2-1 digit nibbles followed by one sign nibble.
			/// </summary>
			private void encodeBCD(global::System.String value, global::System.Int32 index, global::System.Boolean ensureCapacity)
			{
				int start = global::System.Convert.ToInt32(this.boffset[index]) + this.row * this.row_length;
				int end = start + global::System.Convert.ToInt32(this.blength[index]);
				int digits = global::System.Convert.ToInt32(this.length[index]) * 2 - 1;
				int decimalPlaces = global::System.Convert.ToInt32(this.decimals[index]);
				string text = value;
				if (ensureCapacity)
				{
					this.ensureBufferCapacity();
				}

				// The field is cleared first because every digit and the sign are ORed into place.
				int position = start;
				for (; position < end; position++)
				{
					this.data[position] = (char)0;
				}

				text = global::java.lang.String.instancehelper_trim(text);
				// Blank or empty input is encoded as zero.
				if (global::java.lang.String.instancehelper_length(text) == 0)
				{
					text = "0";
				}

				if (global::java.lang.String.instancehelper_charAt(text, 0) == '-')
				{
					text = global::java.lang.String.instancehelper_substring(text, 1);
					// The sign nibble sits at index `digits`: char `digits >> 2`, shifted by (3 -
					// (digits & 3)) * 4 bits. 13 (0xD) marks a negative value and 12 (0xC) a
					// positive one. With length 4, digits = 7, so the sign is the low nibble of
					// the second char.
					int signPosition = start + (digits >> 2);
					this.data[signPosition] = (char)(this.data[signPosition] | 13 << (3 - (digits & 3) << 2));
				}

				else
				{
					if (global::java.lang.String.instancehelper_charAt(text, 0) == '+')
					{
						text = global::java.lang.String.instancehelper_substring(text, 1);
					}

					int signPosition = start + (digits >> 2);
					this.data[signPosition] = (char)(this.data[signPosition] | 12 << (3 - (digits & 3) << 2));
				}

				// 46 is '.'. Without a point, every character is an integer digit and
				// `fractionDigits` becomes -1.
				int pointIndex = global::java.lang.String.instancehelper_indexOf(text, 46);
				int integerDigits = pointIndex >= 0 ? pointIndex : global::java.lang.String.instancehelper_length(text);
				int fractionDigits = global::java.lang.String.instancehelper_length(text) - integerDigits - 1;
				// The integer part plus the reserved decimal places must fit in the digit nibbles,
				// or a ConversionException naming the field is thrown. The message shows the
				// untrimmed input.
				if (integerDigits + decimalPlaces > digits)
				{
					string message = (new global::java.lang.StringBuffer()).append("Number ").append(value).append(" cannot be encoded as a BCD of length ").append(digits).append(" with ").append(decimalPlaces).append
					(
						" decimal places at field "
					).append(this.name[index]).toString();
					throw new global::com.sap.mw.jco.RemoteFunctions.ConversionException(message);
				}

				position = 0;
				// Integer digits are right-aligned before the decimal places. Example: digits 7,
				// decimals 2, text "123.4" start at nibble 7-3-2 = 2, giving nibbles 0 0 1 2 3 4 0
				// C, which is chars 0x0012 and 0x340C.
				int nibble = digits - integerDigits - decimalPlaces;
				while (position < integerDigits)
				{
					int target = start + (nibble >> 2);
					// Each character's code minus '0' is masked to 4 bits before it is shifted
					// into its nibble.
					this.data[target] = (char)(this.data[target] | (global::java.lang.String.instancehelper_charAt(text, position) - 48 & 15) << (3 - (nibble & 3) <<
					2));
					position++;
					nibble++;
				}

				if (fractionDigits <= 0)
				{
					return ;
				}

				// Turns the fraction count into an end index. Fraction digits beyond `decimals`
				// are dropped, not rounded, and missing ones stay zero.
				fractionDigits = pointIndex + global::java.lang.Math.min(fractionDigits, decimalPlaces) + 1;
				for (position = pointIndex + 1; position < fractionDigits; position++)
				{
					int target = start + (nibble >> 2);
					this.data[target] = (char)(this.data[target] | (global::java.lang.String.instancehelper_charAt(text, position) - 48 & 15) << (3 - (nibble & 3) << 2));
					nibble++;
				}
			}

			/// <summary>
			/// Fills row `irow` with initial values. `row` is switched to `irow` because the
			/// encoders and the offset math use `this.row`, and it is restored at the end.
			/// </summary>
			protected internal virtual void initializeRow(global::System.Int32 irow)
			{
				int savedRow = this.row;
				this.row = irow;
				int fieldIndex = 0;
				int fieldType = 0;
				// Table rows below `num_rows` are copied from the row at index `num_rows`, the
				// extra row that `ensureBufferCapacity` reserves for tables.
				if ((global::System.Convert.ToInt32(this.rec_type) & TABLE) != 0 && this.row < this.num_rows)
				{
					global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_2(this.data, this.num_rows * this.row_length, this.data, this.row * this.row_length, this.row_length);
					if (this.odata != null && this.odata.Length > 0)
					{
						for (fieldIndex = 0; fieldIndex < this.num_fields; fieldIndex++)
						{
							fieldType = global::System.Convert.ToInt32(this.type[fieldIndex]);
							global::System.Object template = this.odata[this.num_rows * this.num_odata + global::System.Convert.ToInt32(this.oindex[fieldIndex])];
							// Template objects are copied so rows do not share mutable objects:
							// nested records are cloned and byte arrays are copied. Strings keep
							// the same reference, and other object types are not copied.
							if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE)
							{
								if (template is global::com.sap.mw.jco.RemoteFunctions.Record)
								{
									this.odata[this.row * this.num_odata + global::System.Convert.ToInt32(this.oindex[fieldIndex])] = ((global::com.sap.mw.jco.RemoteFunctions.Record)template).clone();
									continue;
								}
							}

							if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_XSTRING && template is global::System.Byte[])
							{
								byte[] copy = new global::System.Byte[((global::System.Byte[])template).Length];
								global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1((global::System.Byte[])template, 0, copy, 0, ((global::System.Byte[])template).Length);
								this.odata[this.row * this.num_odata + global::System.Convert.ToInt32(this.oindex[fieldIndex])] = copy;
							}

							else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRING)
							{
								this.odata[this.row * this.num_odata + global::System.Convert.ToInt32(this.oindex[fieldIndex])] = template;
							}
						}
					}
				}

				else
				{
					// Non-table records, and table rows at or beyond `num_rows`, are built field
					// by field from type-based blanks plus any default.
					for (fieldIndex = 0; fieldIndex < this.num_fields; fieldIndex++)
					{
						fieldType = global::System.Convert.ToInt32(this.type[fieldIndex]);
						string defaultValue = null;
						// Defaults apply only to parameter records and only to row 0.
						if ((global::System.Convert.ToInt32(this.rec_type) & PARAMETER) != 0 && irow == 0 && this.defaults != null && this.defaults[fieldIndex] != null)
						{
							defaultValue = this.defaults[fieldIndex];
							// Three keywords are handled: "SY-DATUM" becomes today's date
							// formatted with `daterfc`, "SY-LANGU" becomes "EN", and "SPACE" means
							// no value.
							if (global::java.lang.String.instancehelper_equalsIgnoreCase(defaultValue, "SY-DATUM"))
							{
								global::com.sap.mw.jco.util.SyncDateFormat dateFormat = global::com.sap.mw.jco.RemoteFunctions.Record.daterfc;
								defaultValue = ((global::java.text.DateFormat)dateFormat).format(new global::java.util.Date());
							}

							else if (global::java.lang.String.instancehelper_equalsIgnoreCase(defaultValue, "SY-LANGU"))
							{
								defaultValue = "EN";
							}

							else if (global::java.lang.String.instancehelper_equalsIgnoreCase(defaultValue, "SPACE"))
							{
								defaultValue = null;
							}

							else if (global::java.lang.String.instancehelper_indexOf(defaultValue, "\'") >= 0 && global::java.lang.String.instancehelper_lastIndexOf(defaultValue, "\'") > 0)
							{
								// A quoted default keeps the text between the first and last
								// quote, so 'ABC' gives ABC, while '' gives null.
								int quoteStart = global::java.lang.String.instancehelper_indexOf(defaultValue, "\'") + 1;
								int quoteEnd = global::java.lang.String.instancehelper_lastIndexOf(defaultValue, "\'");
								defaultValue = quoteStart > 0 && quoteEnd > quoteStart ? global::java.lang.String.instancehelper_substring(defaultValue, quoteStart, quoteEnd) : null;
							}
						}

						// These types are blanked with spaces (32) in the char buffer. For
						// STRUCTURE and TABLE the span is overwritten below with the metadata
						// name.
						if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_CHAR || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRING || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_XSTRING)
						{
							int start = global::System.Convert.ToInt32(this.boffset[fieldIndex]) + this.row * this.row_length;
							int end = start + global::System.Convert.ToInt32(this.blength[fieldIndex]);
							for (int position = start; position < end; position++)
							{
								this.data[position] = (char)32;
							}

							if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_CHAR && defaultValue != null)
							{
								int offset = global::System.Convert.ToInt32(this.boffset[fieldIndex]) + this.row * this.row_length;
								int count = global::java.lang.Math.min(global::System.Convert.ToInt32(this.blength[fieldIndex]), global::java.lang.String.instancehelper_length(defaultValue));
								// A CHAR default longer than the field is cut to the field length.
								global::java.lang.String.instancehelper_getChars(defaultValue, 0, count, this.data, offset);
							}

							else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRING && this.odata != null)
							{
								this.odata[this.row * this.num_odata + global::System.Convert.ToInt32(this.oindex[fieldIndex])] = defaultValue;
							}

							else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_XSTRING)
							{
								if (defaultValue == null)
								{
									this.odata[this.row * this.num_odata + global::System.Convert.ToInt32(this.oindex[fieldIndex])] = null;
								}

								else
								{
									this.odata[this.row * this.num_odata + global::System.Convert.ToInt32(this.oindex[fieldIndex])] = global::com.sap.mw.jco.util.Codecs.Hex.decode(defaultValue);
								}
							}
						}

						else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_DATE || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_TIME || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_NUM)
						{
							int start = global::System.Convert.ToInt32(this.boffset[fieldIndex]) + this.row * this.row_length;
							int end = start + global::System.Convert.ToInt32(this.blength[fieldIndex]);
							// DATE, TIME and NUM fields are filled with '0' (48) before any
							// default is copied over the front.
							for (int position = start; position < end; position++)
							{
								this.data[position] = (char)48;
							}

							if (defaultValue != null)
							{
								int offset = global::System.Convert.ToInt32(this.boffset[fieldIndex]) + this.row * this.row_length;
								int count = global::java.lang.Math.min(global::System.Convert.ToInt32(this.blength[fieldIndex]), global::java.lang.String.instancehelper_length(defaultValue));
								global::java.lang.String.instancehelper_getChars(defaultValue, 0, count, this.data, offset);
							}
						}

						else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_INT || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_INT2 || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_INT1)
						{
							if (defaultValue != null)
							{
								// If the encoder throws a RemoteFunctions.Exception, such as an
								// out-of-range INT1, it is swallowed and the field keeps its
								// previous chars.
								try
								{
									this.encodeINT(global::java.lang.Integer.parseInt(defaultValue), fieldIndex, false);
								}

								catch (global::com.sap.mw.jco.RemoteFunctions.Exception)
								{
								}
							}
						}

						else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_FLOAT && defaultValue != null)
						{
							try
							{
								this.encodeFLOAT(global::java.lang.Double.valueOf(defaultValue).doubleValue(), fieldIndex, false);
							}

							catch (global::com.sap.mw.jco.RemoteFunctions.Exception)
							{
							}
						}

						else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_BCD)
						{
							if (defaultValue != null)
							{
								try
								{
									this.encodeBCD(defaultValue, fieldIndex, false);
								}

								catch (global::com.sap.mw.jco.RemoteFunctions.Exception)
								{
								}
							}

							else
							{
								// With no default, only the positive sign nibble is ORed in, at
								// the same position `encodeBCD` uses.
								int digits = global::System.Convert.ToInt32(this.length[fieldIndex]) * 2 - 1;
								int signPosition = global::System.Convert.ToInt32(this.boffset[fieldIndex]) + this.row * this.row_length + (digits >> 2);
								this.data[signPosition] = (char)(this.data[signPosition] | 12 << (3 - (digits & 3) << 2));
							}
						}

						if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE || fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE)
						{
							// The char span of a STRUCTURE or TABLE field receives its metadata
							// name, cut to the field length.
							if (this.tab_meta[fieldIndex] is global::com.sap.mw.jco.IMetaData)
							{
								int offset = global::System.Convert.ToInt32(this.boffset[fieldIndex]) + this.row * this.row_length;
								int count = global::System.Convert.ToInt32(this.blength[fieldIndex]);
								string metaName = ((global::com.sap.mw.jco.IMetaData)this.tab_meta[fieldIndex]).getName();
								count = global::java.lang.Math.min(global::java.lang.String.instancehelper_length(metaName), count);
								global::java.lang.String.instancehelper_getChars(metaName, 0, count, this.data, offset);
							}
						}

						// Nested containers are created only when an object buffer exists. Each
						// new Structure or Table sizes its own buffers, so a nested structure's
						// single row is filled with defaults as well.
						if (this.odata != null && this.odata.Length > 0)
						{
							if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE && this.tab_meta[fieldIndex] is global::com.sap.mw.jco.IMetaData)
							{
								global::com.sap.mw.jco.RemoteFunctions.Structure.NoOp();
								global::com.sap.mw.jco.RemoteFunctions.Structure structure = new global::com.sap.mw.jco.RemoteFunctions.Structure((global::com.sap.mw.jco.IMetaData)this.tab_meta[fieldIndex]);
								this.odata[this.row * this.num_odata + global::System.Convert.ToInt32(this.oindex[fieldIndex])] = structure;
								structure.ensureBufferCapacity();
							}

							else if (fieldType == global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE && this.tab_meta[fieldIndex] is global::com.sap.mw.jco.IMetaData)
							{
								global::com.sap.mw.jco.RemoteFunctions.Table table = new global::com.sap.mw.jco.RemoteFunctions.Table((global::com.sap.mw.jco.IMetaData)this.tab_meta[fieldIndex]);
								this.odata[this.row * this.num_odata + global::System.Convert.ToInt32(this.oindex[fieldIndex])] = table;
								table.ensureBufferCapacity();
							}
						}
					}
				}

				// Restores the caller's current row, which every encoder and decoder depends on.
				this.row = savedRow;
			}

			/// <summary>
			/// Returns the structure in the current row for a field of type STRUCTURE, and throws a
			/// conversion exception for target "JCO.Structure" for any other type.
			/// </summary>
			public virtual global::com.sap.mw.jco.RemoteFunctions.Structure getStructure(global::System.Int32 index)
			{
				this.checkRowCapacity();
				if (global::System.Convert.ToInt32(this.type[index]) == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE)
				{
					return this.decodeSTRUCTURE(index);
				}

				throw this.createConversionException(index, "JCO.Structure");
			}
		}
	}
}
