/*
 * Implements the record behaviour of RemoteFunctions.Record: XML output and input through the
 * nested XMLWriter and XMLReader, equality and hashing, field registration, and copying values
 * between records. Primitive field values live in the char buffer data at row_length chars per
 * row, and object values (strings, byte arrays, nested records) in odata at num_odata slots per
 * row; equals, hashCode and copyFrom all walk num_rows rows of both. copyFrom either block-copies
 * when both records have matching field layouts or maps fields one by one, snapshotting buffers so
 * a RemoteFunctions.Exception leaves the target as it was. Name-based accessors resolve the name
 * with indexOf and delegate to the index overloads.
 */
using System;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		public partial class Record : RemoteFunctions.MetaData, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
		{
			public virtual void  writeXML(java.io.Writer writer, string namespace_urn, bool with_header)
			{
				// The bool is turned into an int flag and tested against zero; a true value emits
				// the XML prolog before the element.
				int with_header2 = (with_header ? 1 : 0);
				RemoteFunctions.Record.XMLWriter xmlWriter = new RemoteFunctions.Record.XMLWriter(writer);
				if (with_header2 != 0)
				{
					xmlWriter.prolog();
				}
				// The root element name is rec_name, plus ".Response" when the RESPONSE bit of
				// rec_type is set, so a record named X with that bit becomes X.Response; the XML
				// writer is flushed before the caller's writer so buffered output reaches it.
				xmlWriter.encode(this, new java.lang.StringBuffer().append(rec_name).append(((sbyte)rec_type & RESPONSE) == 0?"":".Response").toString(), "rfc", namespace_urn).flush();
				writer.flush();
			}
			
			public virtual void  writeXML(java.io.Writer writer)
			{
				// Uses the fixed rfc functions namespace and always writes the prolog.
				writeXML(writer, "urn:sap-com:document:sap:rfc:functions", true);
			}
			
			/// <summary>
			/// Delegates with a null second argument, so the record starts with no name or
			/// metadata.
			/// </summary>
			public Record(int type):this(type, (string) null)
			{
				GC.KeepAlive(this);
			}
			
			/// <summary>
			/// Builds a record of type PARAMETER from the given metadata.
			/// </summary>
			public Record(IMetaData meta_data):this(PARAMETER, meta_data)
			{
				GC.KeepAlive(this);
			}
			
			protected internal Record(RemoteFunctions.Record value):base(value.getMetaData())
			{
				// Every buffer is reset to an empty array before copyContent fills it from value,
				// so nothing from a default state can remain; rec_type is set to 1 here and not
				// taken from value in this constructor.
				this.rec_type = 1;
				this.data = new char[0];
				this.odata = new object[0];
				this.opcode = new byte[0];
				this.delta = null;
				this.type1_record = null;
				this.row_length = 0;
				this.num_rows = 0;
				this.row = 0;
				this.modified = false;
				copyContent(value, this);
				// Construction and finalization are traced only at trace level 10 or higher,
				// tagged with the hex object id so the two events can be paired.
				if (RemoteFunctions.trace_level > 9)
				{
					RemoteFunctions.fireTrace(10, new java.lang.StringBuffer().append("[JAV-LAYER] Record() [>>> ").append(java.lang.Integer.toHexString(getObjectId())).append("]").toString());
				}
				GC.KeepAlive(this);
			}
			
			protected internal override void finalize()
			{
				if (RemoteFunctions.trace_level > 9)
				{
					RemoteFunctions.fireTrace(10, new java.lang.StringBuffer().append("[JAV-LAYER] Record.finalize() [<<< ").append(java.lang.Integer.toHexString(getObjectId())).append("]").toString());
				}
			}
			
			public override bool equals(object obj)
			{
				// The base comparison runs first; after it, two records must match in num_rows,
				// num_odata and tab_length before any buffer is read.
				if (!base.equals(obj))
				{
					return false;
				}
				if (!(obj is RemoteFunctions.Record))
				{
					return false;
				}
				RemoteFunctions.Record other = (RemoteFunctions.Record) obj;
				if (num_rows != other.num_rows)
				{
					return false;
				}
				if (num_odata != other.num_odata)
				{
					return false;
				}
				if (tab_length != other.tab_length)
				{
					return false;
				}
				char[] this_data = data;
				char[] other_data = other.data;
				// Only the used part of data is compared, num_rows times row_length chars, so
				// spare capacity beyond the last row does not affect equality.
				int data_count = num_rows * row_length;
				for (int i = 0; i < data_count; i++)
				{
					if (this_data[i] != other_data[i])
					{
						return false;
					}
				}
				int odata_count = num_rows * num_odata;
				for (int i = 0; i < odata_count; i++)
				{
					object this_value = odata[i];
					object other_value = other.odata[i];
					// Slots where both sides are null are skipped; one null and one non-null makes
					// the records unequal.
					if (this_value != null || other_value != null)
					{
						if (this_value == null && other_value != null || this_value != null && other_value == null)
						{
							return false;
						}
						// Nested records and strings compare with their own equals, while byte
						// arrays compare by content through Arrays.equals rather than by
						// reference.
						if (this_value is RemoteFunctions.Record || this_value is string)
						{
							if (!java.lang.Object.instancehelper_equals(this_value, other_value))
							{
								return false;
							}
						}
						else if (this_value is byte[])
						{
							if (!(other_value is byte[]) || !java.util.Arrays.equals((byte[]) this_value, (byte[]) other_value))
							{
								return false;
							}
						}
					}
				}
				return true;
			}
			
			public override int hashCode()
			{
				// Starts from the base hash and folds each used char with the usual factor 31: for
				// data "AB" and base hash h the result is (31*h + 65)*31 + 66.
				int hash = base.hashCode();
				int count = num_rows * row_length;
				for (int i = 0; i < count; i++)
				{
					hash = 31 * hash + data[i];
				}
				count = num_rows * num_odata;
				for (int i = 0; i < count; i++)
				{
					if (odata[i] != null)
					{
						// Byte arrays hash by content to agree with the content comparison in
						// equals; null slots leave the hash unchanged.
						hash = 31 * hash + (odata[i] is byte[] ? java.util.Arrays.hashCode((byte[]) odata[i]) : java.lang.Object.instancehelper_hashCode(odata[i]));
					}
				}
				return hash;
			}
			
			public override void  addInfo(string name, int type, int length, int offset, int decimals, string sdefault, string description, int flags, object tab_meta, IExtendedFieldMetaData extended)
			{
				base.addInfo(name, type, length, offset, decimals, sdefault, description, flags, tab_meta, extended);
				// Buffers grow here only for records without the TABLE bit. A newly added field of
				// any type other than TYPE_TABLE ends up with bit 8 set in its flags, whether it
				// is a structure with IMetaData metadata or another type.
				if (((sbyte) rec_type & TABLE) == 0)
				{
					ensureBufferCapacity();
					if (type == RemoteFunctions.TYPE_STRUCTURE && tab_meta is IMetaData)
					{
						this.flags[num_fields - 1] |= 8;
					}
					else if (type != RemoteFunctions.TYPE_TABLE)
					{
						this.flags[num_fields - 1] |= 8;
					}
				}
			}
			
			public virtual int copyFrom(RemoteFunctions.Record source)
			{
				// Returns 0 without changing anything when there is no source, the source has no
				// fields or no rows.
				if (source == null || source.num_fields == 0 || source.num_rows == 0)
				{
					return 0;
				}
				if (source.num_fields == num_fields)
				{
					int all_fields_okay = 1;
					for (int i = 0; i < source.num_fields; i++)
					{
						// Fast path check: each field must match in type, name, buffer offset and
						// length. Names are compared by reference, so records whose names are
						// distinct string objects drop to the mapping path below.
						if ((((sbyte) source.type[i]) != ((sbyte) type[i]) || (object) source.name[i] != (object) name[i]) || source.boffset[i] != boffset[i] || source.blength[i] != blength[i])
						{
							all_fields_okay = 0;
							break;
						}
					}
					if (all_fields_okay != 0)
					{
						int istable = (((sbyte) rec_type & TABLE) == 0)?0:1;
						// A table grows to hold its current rows plus all source rows, and the
						// source is appended; a non-table record is overwritten in place.
						if (istable != 0)
						{
							((RemoteFunctions.Table) this).ensureBufferCapacity(num_rows + source.num_rows);
						}
						else
						{
							ensureBufferCapacity();
						}
						// For a table with boffset[0] 0, row_length 10 and 3 existing rows, source
						// chars land from index 30; for a non-table they land at boffset[0].
						int target_start = (istable == 0)?boffset[0]:boffset[0] + row_length * num_rows;
						java.lang.System.arraycopy(source.data, source.boffset[0], this.data, target_start, source.row_length * source.num_rows);
						target_start = (istable == 0)?0:num_odata * num_rows;
						// Strings are shared, while nested records and byte arrays are cloned so
						// the two records do not share mutable values; any other type is only
						// traced and its slot left as it was.
						for (int i = 0; i < source.num_rows * source.num_odata; i++)
						{
							if (source.odata[i] is string)
							{
								odata[target_start + i] = source.odata[i];
							}
							else if (source.odata[i] is RemoteFunctions.Record)
							{
								odata[target_start + i] = ((RemoteFunctions.Record) source.odata[i]).clone();
							}
							else if (source.odata[i] is byte[])
							{
								odata[target_start + i] = ((byte[]) source.odata[i]).Clone();
							}
							else
							{
								RemoteFunctions.fireTrace(0, new java.lang.StringBuffer().append("[JAV-LAYER] JCO.Record.copyFrom() unknown type in ").append(this.rec_name).toString());
							}
						}
						// A non-table record counts as one row after the copy; a table adds the
						// source row count.
						num_rows = (istable == 0)?1:num_rows + source.num_rows;
						for (int i = 0; i < num_fields; i++)
						{
							// Mirrors the source's UNINITIALIZED_PARAMETER bit into bit 8 of the
							// same field here.
							if ((((sbyte) source.flags[i]) & UNINITIALIZED_PARAMETER) != 0)
							{
								this.flags[i] |= 8;
							}
							else
							{
								this.flags[i] &= unchecked((byte) ~8);
							}
						}
						modified = true;
						// The fast path reports every field as copied.
						return num_fields;
					}
				}
				// Mapping path: source2this_mapping holds, per source field, the index of the
				// first target field with the same type and an equal name, or -1; the result is
				// how many source fields found a match.
				int[] source2this_mapping = new int[source.num_fields];
				int old_source_row = source.row;
				int old_this_row = row;
				int old_num_rows = num_rows;
				int old_modified = (modified?1:0);
				char[] old_data = null;
				object[] old_odata = null;
				byte[] old_opcode = null;
				byte[] old_flags = null;
				int mapped_fields_in_other = 0;
				try
				{
					for (int i = 0; i < source.num_fields; i++)
					{
						source2this_mapping[i] = - 1;
						for (int j = 0; j < num_fields; j++)
						{
							if ((sbyte) source.type[i] == (sbyte) type[j] && ((object) source.name[i]).Equals(name[j]))
							{
								source2this_mapping[i] = j;
								mapped_fields_in_other++;
								break;
							}
						}
					}
					if (mapped_fields_in_other == 0)
					{
						return 0;
					}
					// Copies of flags, data, odata and opcode are taken before anything changes,
					// so the catch block can put them back if a setter throws partway through.
					if (this.flags != null)
					{
						old_flags = new byte[this.flags.Length];
						java.lang.System.arraycopy(this.flags, 0, old_flags, 0, this.flags.Length);
					}
					if (this.data != null)
					{
						old_data = new char[this.data.Length];
						java.lang.System.arraycopy(this.data, 0, old_data, 0, this.data.Length);
					}
					if (this.odata != null)
					{
						old_odata = new object[this.odata.Length];
						java.lang.System.arraycopy(this.odata, 0, old_odata, 0, this.odata.Length);
					}
					if (this.opcode != null)
					{
						old_opcode = new byte[this.opcode.Length];
						java.lang.System.arraycopy(this.opcode, 0, old_opcode, 0, this.opcode.Length);
					}
					if (((sbyte) this.rec_type & TABLE) != 0)
					{
						// For a table, num_rows is raised before ensureBufferCapacity so the
						// buffers are sized for the appended rows.
						this.num_rows += source.num_rows;
					}
					ensureBufferCapacity();
					for (int i = 0; i < source.num_fields; i++)
					{
						int target_index;
						if ((target_index = source2this_mapping[i]) < 0)
						{
							continue;
						}
						// Each field restarts at the first row to write: row 0 for a non-table,
						// old_num_rows for a table, so every field of the source rows is appended
						// after existing rows.
						this.row = ((((sbyte) this.rec_type & TABLE) == 0)?0:old_num_rows);
						int source_type = (sbyte) source.type[i];
						int source_offset = source.boffset[i];
						int source_length = source.blength[i];
						int target_offset = this.boffset[target_index] + (this.row * this.row_length);
						int target_length = this.blength[target_index];
						// The copy is clamped to the shorter field: a 5-char source into an 8-char
						// target copies 5 chars and pads the remaining 3.
						source_length = java.lang.Math.min(source_length, target_length);
						if (((sbyte) source.flags[i] & UNINITIALIZED_PARAMETER) != 0)
						{
							this.flags[target_index] |= 8;
						}
						else
						{
							this.flags[target_index] &= unchecked((byte) ~8);
						}
						source.row = 0;
						while (source.row < source.num_rows)
						{
							// Type code 0 is padded with spaces and code 4 with '\0'; codes 2 and
							// 6 are decoded through getBigDecimal and decodeNUM and re-encoded
							// with setValue; structures and tables are cloned; other types are a
							// raw copy without padding.
							if (source_type == 0)
							{
								java.lang.System.arraycopy((System.Array) source.data, source_offset, (System.Array) this.data, target_offset, source_length);
								for (int target_index_ = source_length; target_index_ < target_length; target_index_++)
								{
									this.data[target_offset + target_index_] = ' ';
								}
							}
							else if (source_type == 2)
							{
								setValue((object) source.getBigDecimal(i), target_index);
							}
							else if (source_type == 6)
							{
								setValue(source.decodeNUM(i), target_index);
							}
							else if (source_type == 4)
							{
								java.lang.System.arraycopy((System.Array) source.data, source_offset, (System.Array) this.data, target_offset, source_length);
								for (int target_index_ = source_length; target_index_ < target_length; target_index_++)
								{
									this.data[target_offset + target_index_] = '\0';
								}
							}
							else if (source_type == RemoteFunctions.TYPE_STRUCTURE)
							{
								RemoteFunctions.Structure source_struct_field_copy = source.getStructure(i);
								setValue((RemoteFunctions.Structure) ((source_struct_field_copy == null)?(object) source_struct_field_copy:((RemoteFunctions.Record) source_struct_field_copy).clone()), target_index);
							}
							else if (source_type == RemoteFunctions.TYPE_TABLE)
							{
								RemoteFunctions.Table source_table_field_copy = source.getTable(i);
								setValue((RemoteFunctions.Table) ((source_table_field_copy == null)?(object) source_table_field_copy:((RemoteFunctions.Record) source_table_field_copy).clone()), target_index);
							}
							else if (source_type == RemoteFunctions.TYPE_STRING || source_type == RemoteFunctions.TYPE_XSTRING)
							{
								setValue(source.getValue(i), target_index);
							}
							else
							{
								java.lang.System.arraycopy((System.Array) source.data, source_offset, (System.Array) this.data, target_offset, source_length);
							}
							// Offsets and both row counters advance together so the index-based
							// getters and setters above run with row and source.row set to the row
							// being copied.
							source_offset += source.row_length;
							target_offset += row_length;
							row++;
							source.row++;
						}
					}
					this.modified = true;
				}
				catch (RemoteFunctions.Exception)
				{
					// On failure every saved buffer, the row count and the modified flag are
					// restored before rethrowing.
					this.row = old_this_row;
					this.num_rows = old_num_rows;
					this.data = old_data;
					this.odata = old_odata;
					this.opcode = old_opcode;
					this.flags = old_flags;
					this.modified = (old_modified != 0);
					source.row = old_source_row;
					throw;
				}
				finally
				{
					// Both row cursors are put back whether the copy succeeded or not, so callers
					// see the same current rows as before.
					source.row = old_source_row;
					this.row = old_this_row;
				}
				return mapped_fields_in_other;
			}
			
			public RemoteFunctions.Field getField(int index)
			{
				return new RemoteFunctions.Field(this, index);
			}
			
			/// <summary>
			/// The name overloads that follow all resolve the field with indexOf and pass the index
			/// to the matching index-based method, so a name unknown to indexOf fails there.
			/// </summary>
			public byte getByte(string field_name)
			{
				return (byte) getByte(indexOf(field_name));
			}
			
			public float getFloat(string field_name)
			{
				return getFloat(indexOf(field_name));
			}
			
			public virtual string toXML(string field_name)
			{
				return toXML(indexOf(field_name));
			}
			
			public virtual string toXML()
			{
				// Produces a complete document whose root element is rec_name, without the
				// RESPONSE suffix used by writeXML.
				return RemoteFunctions.Record.XMLWriter.createXMLDocument(this, this.rec_name);
			}
			
			public virtual void  fromXML(string data)
			{
				// Parsing writes values into this record through a reader bound to it.
				RemoteFunctions.Record.XMLReader xmlReader = new RemoteFunctions.Record.XMLReader(this);
				xmlReader.parse(data);
			}
			
			private void  fromCharArray(char[] data)
			{
				RemoteFunctions.Record.XMLReader xmlReader = new RemoteFunctions.Record.XMLReader(this);
				// Parses the whole array, from index 0 through its full length.
				xmlReader.parse(data, 0, data.Length);
			}
			
			public RemoteFunctions.Field getField(string field_name)
			{
				return new RemoteFunctions.Field(this, indexOf(field_name));
			}
			
			public string getClassNameOfValue(string field_name)
			{
				return getClassNameOfValue(indexOf(field_name));
			}
			
			public object getValue(string field_name)
			{
				return getValue(indexOf(field_name));
			}
			
			public string getString(string field_name)
			{
				return getString(indexOf(field_name));
			}
			
			public char getChar(string field_name)
			{
				return getChar(indexOf(field_name));
			}
			
			public short getShort(string field_name)
			{
				return getShort(indexOf(field_name));
			}
			
			public int getInt(string field_name)
			{
				return getInt(indexOf(field_name));
			}
			
			public long getLong(string field_name)
			{
				return getLong(indexOf(field_name));
			}
			
			public java.math.BigInteger getBigInteger(string field_name)
			{
				return getBigInteger(indexOf(field_name));
			}
			
			public double getDouble(string field_name)
			{
				return getDouble(indexOf(field_name));
			}
			
			public java.math.BigDecimal getBigDecimal(string field_name)
			{
				return getBigDecimal(indexOf(field_name));
			}
			
			public java.util.Date getDate(string field_name)
			{
				return getDate(indexOf(field_name));
			}
			
			public java.util.Date getTime(string field_name)
			{
				return getTime(indexOf(field_name));
			}
			
			public byte[] getByteArray(string field_name)
			{
				return getByteArray(indexOf(field_name));
			}
			
			public char[] getCharArray(string field_name)
			{
				return getCharArray(indexOf(field_name));
			}
			
			public java.io.InputStream getBinaryStream(string field_name)
			{
				return getBinaryStream(indexOf(field_name));
			}
			
			public java.io.Reader getCharacterStream(string field_name)
			{
				return getCharacterStream(indexOf(field_name));
			}
			
			public RemoteFunctions.Table getTable(string field_name)
			{
				return getTable(indexOf(field_name));
			}
			
			public RemoteFunctions.Structure getStructure(string field_name)
			{
				return getStructure(indexOf(field_name));
			}
			
			public virtual void  setValue(string value, string name)
			{
				setValue(value, indexOf(name));
			}
			
			public virtual void  setValue(char[] value, string name)
			{
				// Passes the entire array as the value, so a null array throws before indexOf is
				// called.
				setValue(value, 0, value.Length, indexOf(name));
			}
			
			public virtual void  setValue(char[] value, int from, int length, string name)
			{
				setValue(value, from, length, indexOf(name));
			}
			
			public virtual void  setValue(char value, string name)
			{
				int value2 = value;
				setValue((char) value2, indexOf(name));
			}
			
			public virtual void  setValue(short value, string name)
			{
				int value2 = (int) value;
				setValue((short) value2, indexOf(name));
			}
			
			public virtual void  setValue(int value, string name)
			{
				setValue(value, indexOf(name));
			}
		}
	}
}
