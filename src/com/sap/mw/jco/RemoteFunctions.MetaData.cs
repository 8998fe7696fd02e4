/*
 * Describes the fields of a record as parallel arrays indexed by field position: name, type code,
 * two lengths, two offsets, decimals, flags, nested metadata or its name, and an odata slot
 * number. Optional defaults, descriptions and extended metadata are kept in separate arrays.
 * addInfo appends one field at a time, growing every array through ensureCapacity and deriving
 * offsets and blength from the type code; num_fields counts the used slots. copy, clone and the
 * copying constructor fill an instance from another IMetaData. indexOf and getUnicodeType compute
 * their results on first use and cache them.
 */
namespace com.sap.mw.jco
{
	public partial class RemoteFunctions : global::java.lang.Object
	{
		public partial class MetaData : global::java.lang.Object, global::com.sap.mw.jco.IMetaData, global::java.io.Serializable.__Interface, global::java.lang.Cloneable.__Interface
		{
			/// <summary>
			/// Looks up a field position by name through a cached hashtable. The table is rebuilt
			/// when it does not exist yet, or when it holds fewer entries than num_fields, so
			/// fields appended after an earlier lookup are found. With duplicate names, put
			/// overwrites, so the last index wins. An unknown name throws error 127, naming both
			/// the field and rec_name.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public int indexOf(string field_name)
			{
				if (hash_of_indices == null || name != null && hash_of_indices.size() < num_fields)
				{
					this.hash_of_indices = new global::java.util.Hashtable(name.Length);
					for (int i = 0; (i < num_fields); i++)
						hash_of_indices.put(name[i], global::java.lang.Integer.valueOf(i));
				}
				global::java.lang.Integer index = (global::java.lang.Integer)hash_of_indices.get(field_name);
				if (index != null)
					return index.intValue();
				throw new global::com.sap.mw.jco.RemoteFunctions.Exception(127, "JCO_ERROR_FIELD_NOT_FOUND", new global::java.lang.StringBuffer().append("Field ").append(field_name).append(" not a member of ").append(rec_name).toString());
			}

			public virtual int getType(int index)
			{
				// Reads the stored byte as signed, so a negative type code given to addInfo comes
				// back unchanged. For example, -1 is stored as 255 and returned as -1.
				return (sbyte)type[index];
			}

			public virtual int getNumFields()
			{
				return num_fields;
			}

			public virtual string getName(int index)
			{
				return name[index];
			}

			public virtual bool isTable(int index)
			{
				return type[index] == global::com.sap.mw.jco.RemoteFunctions.TYPE_TABLE;
			}

			public virtual bool isStructure(int index)
			{
				return type[index] == global::com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE;
			}

			/// <summary>
			/// Every mandatory array starts empty, and ensureCapacity then sizes them to capacity.
			/// The optional arrays (defaults, description, extended metadata) stay null, because
			/// ensureCapacity only grows arrays that already exist. A unicode_type of 4 means the
			/// value has not been computed yet.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public MetaData(string rec_name, int capacity)
			{
				name = new string[0];
				tab_meta = new object[0];
				offset = new int[0];
				length = new int[0];
				boffset = new int[0];
				blength = new int[0];
				type = new byte[0];
				decimals = new byte[0];
				oindex = new byte[0];
				flags = new byte[0];
				defaults = null;
				description = null;
				extended_field_meta_data = null;
				num_fields = 0;
				num_odata = 0;
				tab_length = 0;
				type_handle = 0L;
				this.rec_name = null;
				type_name = null;
				type1_data = null;
				hash_of_indices = null;
				last_active_timestamp = 0L;
				this.unicode_type = 4;
				ensureCapacity(capacity);
				this.rec_name = rec_name;
			}

			/// <summary>
			/// Grows arrays to exactly capacity when they are shorter, copying only the first
			/// num_fields entries; it never shrinks them. All mandatory arrays are reallocated
			/// together, based only on name.Length, so they must always share one length. Any new
			/// parallel array has to be added to this block. Null optional arrays are left null for
			/// addInfo to create.
			/// </summary>
			private void ensureCapacity(int capacity)
			{
				if (defaults != null && defaults.Length < capacity)
				{
					string[] oldStrings = defaults;
					this.defaults = new string[capacity];
					global::System.Array.Copy(oldStrings, 0, defaults, 0, num_fields);
				}
				if (description != null && description.Length < capacity)
				{
					string[] oldStrings = description;
					this.description = new string[capacity];
					global::System.Array.Copy(oldStrings, 0, description, 0, num_fields);
				}
				if (extended_field_meta_data != null && extended_field_meta_data.Length < capacity)
				{
					global::com.sap.mw.jco.IExtendedFieldMetaData[] oldExtended = extended_field_meta_data;
					this.extended_field_meta_data = new global::com.sap.mw.jco.IExtendedFieldMetaData[capacity];
					global::System.Array.Copy(oldExtended, 0, extended_field_meta_data, 0, num_fields);
				}

				if (name.Length < capacity)
				{
					string[] oldStrings = name;
					this.name = new string[capacity];
					global::System.Array.Copy(oldStrings, 0, name, 0, num_fields);
					object[] oldObjects = tab_meta;
					this.tab_meta = new object[capacity];
					global::System.Array.Copy(oldObjects, 0, tab_meta, 0, num_fields);
					int[] oldInts = offset;
					this.offset = new int[capacity];
					global::System.Array.Copy(oldInts, 0, offset, 0, num_fields);
					int[] oldBoffset = boffset;
					this.boffset = new int[capacity];
					global::System.Array.Copy(oldBoffset, 0, boffset, 0, num_fields);
					oldInts = length;
					this.length = new int[capacity];
					global::System.Array.Copy(oldInts, 0, length, 0, num_fields);
					oldInts = blength;
					this.blength = new int[capacity];
					global::System.Array.Copy(oldInts, 0, blength, 0, num_fields);
					byte[] oldTypes = type;
					this.type = new byte[capacity];
					global::System.Array.Copy(oldTypes, 0, type, 0, num_fields);
					byte[] oldDecimals = decimals;
					this.decimals = new byte[capacity];
					global::System.Array.Copy(oldDecimals, 0, decimals, 0, num_fields);
					byte[] oldOindex = oindex;
					this.oindex = new byte[capacity];
					global::System.Array.Copy(oldOindex, 0, oindex, 0, num_fields);
					byte[] oldFlags = flags;
					this.flags = new byte[capacity];
					global::System.Array.Copy(oldFlags, 0, flags, 0, num_fields);
				}
			}

			/// <summary>
			/// A null source is ignored. When the source is a MetaData, its counts and arrays are
			/// copied directly. The nested entries in tab_meta are copied as references, while the
			/// optional arrays are cloned element-for-element. Any other IMetaData is replayed
			/// through addInfo, which appends after the current num_fields. That path therefore
			/// expects an empty target.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal virtual void copy(global::com.sap.mw.jco.IMetaData obj)
			{
				if (obj == null)
					return;
				ensureCapacity(obj.getFieldCount());
				setTabLength(obj.getTabLength());
				this.rec_name = obj.getName();
				if (obj is global::com.sap.mw.jco.RemoteFunctions.MetaData)
				{
					com.sap.mw.jco.RemoteFunctions.MetaData other = (com.sap.mw.jco.RemoteFunctions.MetaData)obj;
					this.num_fields = other.num_fields;
					this.num_odata = other.num_odata;
					this.type_handle = other.type_handle;
					global::System.Array.Copy(other.name, 0, name, 0, num_fields);
					global::System.Array.Copy(other.tab_meta, 0, tab_meta, 0, num_fields);
					global::System.Array.Copy(other.offset, 0, offset, 0, num_fields);
					global::System.Array.Copy(other.boffset, 0, boffset, 0, num_fields);
					global::System.Array.Copy(other.length, 0, length, 0, num_fields);
					global::System.Array.Copy(other.blength, 0, blength, 0, num_fields);
					global::System.Array.Copy(other.type, 0, type, 0, num_fields);
					global::System.Array.Copy(other.decimals, 0, decimals, 0, num_fields);
					global::System.Array.Copy(other.oindex, 0, oindex, 0, num_fields);
					global::System.Array.Copy(other.flags, 0, flags, 0, num_fields);
					if (other.defaults != null)
					{
						this.defaults = (string[])other.defaults.Clone();
					}
					if (other.description != null)
					{
						this.description = (string[])other.description.Clone();
					}
					if (other.extended_field_meta_data != null)
					{
						this.extended_field_meta_data = (com.sap.mw.jco.IExtendedFieldMetaData[])other.extended_field_meta_data.Clone();
					}
					if (other.type1_data != null)
					{
						this.type1_data = (com.sap.mw.jco.RemoteFunctions.MetaData.Type1Data)other.type1_data.clone();
					}
					this.type_name = other.type_name;
				}
				else
				{
					for (int count = obj.getFieldCount(), index = 0; index < count; index++)
					{
						// Rebuilds the flag byte from the source's boolean queries, because a
						// plain IMetaData exposes no raw flags.
						int fieldFlags = (obj.isOptional(index) ? OPTIONAL_PARAMETER : 0) | (obj.isExport(index) ? EXPORT_PARAMETER : 0) | (obj.isImport(index) ? IMPORT_PARAMETER : 0) | (obj.isNestedType1Structure(index) ? IMetaData.NESTED_TYPE1_STRUCTURE : 0);
						addInfo(obj.getName(index), obj.getType(index), obj.getLength(index), obj.getInternalLength(index), obj.getOffset(index), obj.getDecimals(index), obj.getDefault(index), obj.getDescription(index), fieldFlags, obj.getTabName(index), obj.getExtendedFieldMetaData(index));
					}
					// The Type1Data is created only after every field has been added, and it
					// receives this instance.
					if (obj.isNestedType1Structure())
					{
						this.type1_data = new global::com.sap.mw.jco.RemoteFunctions.MetaData.Type1Data(this);
						type1_data.constructMetaData();
					}
				}
			}

			/// <summary>
			/// base.clone shares the arrays of this instance. Resetting num_fields and name to
			/// empty makes ensureCapacity inside copy allocate fresh mandatory arrays, so the clone
			/// never writes into this instance's storage. The flags array is then replaced with a
			/// clone of this instance's flags array. If CloneNotSupportedException is raised, the
			/// method returns null.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object clone()
			{
				try
				{
					com.sap.mw.jco.RemoteFunctions.MetaData metaData = (com.sap.mw.jco.RemoteFunctions.MetaData)base.clone();
					metaData.num_fields = 0;
					metaData.name = new string[0];
					metaData.copy(this);
					metaData.flags = (byte[])flags.Clone();
					return metaData;
				}
				catch (global::java.lang.CloneNotSupportedException)
				{
				}
				return null;
			}

			public virtual bool isNestedType1Structure()
			{
				return type1_data != null;
			}

			/// <summary>
			/// Value 4 marks "not computed". On first call, the result is built as a bitmask over
			/// all fields and then cached. addInfo does not reset it, so fields added later are not
			/// counted.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal virtual byte getUnicodeType()
			{
				if (unicode_type == 4)
				{
					unicode_type = 0;
					for (int i = 0; i < num_fields; i++)
					{
						switch ((sbyte)type[i])
						{
							case com.sap.mw.jco.RemoteFunctions.TYPE_CHAR:
							case com.sap.mw.jco.RemoteFunctions.TYPE_DATE:
							case com.sap.mw.jco.RemoteFunctions.TYPE_TIME:
							case com.sap.mw.jco.RemoteFunctions.TYPE_NUM:
							{
								// For character-like fields, bit 1 means length equals blength,
								// and bit 2 means length is twice blength. Anything else sets both
								// bits. Example: a CHAR field added with charlength 10 and length
								// 20 sets bit 2.
								if (length[i] == blength[i])
									unicode_type |= unchecked((byte)1);
								else if (length[i] == blength[i] * 2)
									unicode_type |= unchecked((byte)2);
								else
									unicode_type |= unchecked((byte)3);
								break;
							}

							case com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE:
							case com.sap.mw.jco.RemoteFunctions.TYPE_TABLE:
							{
								try
								{
									// A nested structure or table contributes its own bitmask. It
									// comes from tab_meta, or, when that entry is null, from the
									// odata slot given by oindex. The odata route needs this
									// instance to be a Record. Otherwise the cast fails, the
									// exception is swallowed, and the field adds nothing. A null
									// reference is only traced.
									if (tab_meta[i] != null)
										unicode_type |= (byte)((com.sap.mw.jco.RemoteFunctions.MetaData)tab_meta[i]).getUnicodeType();
									else
										unicode_type |= (byte)((com.sap.mw.jco.RemoteFunctions.MetaData)((com.sap.mw.jco.RemoteFunctions.Record)(object)this).odata[(sbyte)oindex[i]]).getUnicodeType();
								}
								catch (global::System.InvalidCastException)
								{
								}
								catch (global::System.NullReferenceException)
								{
									com.sap.mw.jco.RemoteFunctions.fireTrace(1, new global::java.lang.StringBuffer().append("null in tab_meta/odata [").append(rec_name).append(" at field ").append(i).append(" type ").append(getTypeAsString(i)).append("]").toString());
								}
								break;
							}
						}
					}
				}
				return unicode_type;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual string getTypeAsString(int index)
			{
				return com.sap.mw.jco.RemoteFunctions.getJCOTypeString((sbyte)type[index]);
			}

			/// <summary>
			/// tab_meta holds either a nested type's name or its metadata object. Either way this
			/// returns the name, or null for anything else.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual string getTabName(int index)
			{
				if (tab_meta[index] is string)
					return (string)tab_meta[index];
				if (tab_meta[index] is global::com.sap.mw.jco.IMetaData)
					return ((global::com.sap.mw.jco.IMetaData)tab_meta[index]).getName();
				return null;
			}

			public virtual void setTabLength(int tab_length)
			{
				this.tab_length = tab_length;
			}

			/// <summary>
			/// Appends one field. A negative offset places the field right after the previous one:
			/// with the previous field at 10 and length 4, the offset becomes 14. A negative length
			/// is made positive, and if charlength is not positive it becomes half of that: -20
			/// gives length 20 and charlength 10. Otherwise a missing charlength defaults to
			/// length.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual void addInfo(string name, int type, int charlength, int length, int offset, int decimals, string sdefault, string description, int flags, object tab_meta, global::com.sap.mw.jco.IExtendedFieldMetaData extended)
			{
				ensureCapacity(num_fields + 1);
				if (offset < 0)
				{
					offset = num_fields <= 0 ? 0 : (this.offset[num_fields - 1] + this.length[num_fields - 1]);
				}
				if (length < 0)
				{
					length = -length;
					if (charlength <= 0)
					{
						charlength = length / 2;
					}
				}
				else if (charlength <= 0)
				{
					charlength = length;
				}
				// Every field starts with oindex 255, read as -1, meaning no odata slot. STRING,
				// XSTRING, STRUCTURE and TABLE each take the next num_odata value instead, stored
				// as a byte.
				oindex[num_fields] = unchecked((byte)-1);
				switch (type)
				{
					case com.sap.mw.jco.RemoteFunctions.TYPE_CHAR:
					{
						this.length[num_fields] = length;
						this.offset[num_fields] = offset;
						blength[num_fields] = charlength;
						break;
					}

					case com.sap.mw.jco.RemoteFunctions.TYPE_DATE:
					{
						this.length[num_fields] = length;
						this.offset[num_fields] = offset;
						blength[num_fields] = 8;
						break;
					}

					// Packed lengths round up: length 7 gives blength 7/2 + 7%2 = 4.
					case com.sap.mw.jco.RemoteFunctions.TYPE_BCD:
					{
						this.length[num_fields] = length;
						this.offset[num_fields] = offset;
						blength[num_fields] = length / 2 + length % 2;
						break;
					}

					case com.sap.mw.jco.RemoteFunctions.TYPE_TIME:
					{
						this.length[num_fields] = length;
						this.offset[num_fields] = offset;
						blength[num_fields] = 6;
						break;
					}

					case com.sap.mw.jco.RemoteFunctions.TYPE_BYTE:
					{
						this.length[num_fields] = length;
						this.offset[num_fields] = offset;
						blength[num_fields] = length / 2 + length % 2;
						break;
					}

					case com.sap.mw.jco.RemoteFunctions.TYPE_ITAB:
					{
						this.length[num_fields] = length;
						this.offset[num_fields] = offset;
						blength[num_fields] = charlength;
						break;
					}

					case com.sap.mw.jco.RemoteFunctions.TYPE_NUM:
					{
						this.length[num_fields] = length;
						this.offset[num_fields] = offset;
						blength[num_fields] = charlength;
						break;
					}

					// FLOAT and the integer types ignore the given length and use fixed length and
					// blength pairs.
					case com.sap.mw.jco.RemoteFunctions.TYPE_FLOAT:
					{
						this.length[num_fields] = 8;
						this.offset[num_fields] = offset;
						blength[num_fields] = 4;
						break;
					}

					case com.sap.mw.jco.RemoteFunctions.TYPE_INT:
					{
						this.length[num_fields] = 4;
						this.offset[num_fields] = offset;
						blength[num_fields] = 2;
						break;
					}

					case com.sap.mw.jco.RemoteFunctions.TYPE_INT2:
					{
						this.length[num_fields] = 2;
						this.offset[num_fields] = offset;
						blength[num_fields] = 1;
						break;
					}

					case com.sap.mw.jco.RemoteFunctions.TYPE_INT1:
					{
						this.length[num_fields] = 1;
						this.offset[num_fields] = offset;
						blength[num_fields] = 1;
						break;
					}

					case com.sap.mw.jco.RemoteFunctions.TYPE_STRING:
					{
						this.length[num_fields] = 8;
						this.offset[num_fields] = offset;
						blength[num_fields] = name.Length;
						oindex[num_fields] = unchecked((byte)num_odata++);
						break;
					}

					case com.sap.mw.jco.RemoteFunctions.TYPE_XSTRING:
					{
						this.length[num_fields] = 8;
						this.offset[num_fields] = offset;
						blength[num_fields] = name.Length;
						oindex[num_fields] = unchecked((byte)num_odata++);
						break;
					}

					case com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE:
					{
						this.length[num_fields] = length;
						this.offset[num_fields] = offset;
						blength[num_fields] = name.Length;
						oindex[num_fields] = unchecked((byte)num_odata++);
						break;
					}

					// EXCEPTION entries store no length or offset, so those slots keep their
					// previous contents.
					case com.sap.mw.jco.RemoteFunctions.TYPE_EXCEPTION:
					{
						break;
					}

					case com.sap.mw.jco.RemoteFunctions.TYPE_TABLE:
					{
						this.length[num_fields] = length;
						this.offset[num_fields] = offset;
						blength[num_fields] = name.Length;
						oindex[num_fields] = unchecked((byte)num_odata++);
						break;
					}

					default:
					{
						// An unknown type code throws before anything is written and before
						// num_fields changes. The slot is reused by the next call.
						throw new global::java.lang.IllegalArgumentException();
					}
				}
				this.name[num_fields] = name;
				this.tab_meta[num_fields] = tab_meta;
				this.type[num_fields] = unchecked((byte)type);
				// Decimals are kept only for BCD and FLOAT; every other type stores 0.
				this.decimals[num_fields] = unchecked((byte)(type == TYPE_BCD || type == TYPE_FLOAT ? decimals : 0));
				this.flags[num_fields] = unchecked((byte)flags);
				if (sdefault != null)
				{
					// An optional array is created on first use, sized num_fields + 1. Earlier
					// fields read as null, and later ensureCapacity calls grow the array along
					// with the others.
					if (defaults == null)
					{
						defaults = new string[num_fields + 1];
					}
					defaults[num_fields] = sdefault;
				}
				if (description != null)
				{
					if (this.description == null)
					{
						this.description = new string[num_fields + 1];
					}
					this.description[num_fields] = description;
				}
				if (extended != null)
				{
					if (extended_field_meta_data == null)
					{
						extended_field_meta_data = new com.sap.mw.jco.IExtendedFieldMetaData[num_fields + 1];
					}
					extended_field_meta_data[num_fields] = extended;
				}
				// boffset is a running sum of blength. The first field keeps 0 from the fresh
				// array. Example: blengths 4 and 8 put the second field at 4 and the third at 12.
				num_fields++;
				if (num_fields > 1)
				{
					boffset[num_fields - 1] = boffset[num_fields - 2] + blength[num_fields - 2];
				}
			}

			/// <summary>
			/// Resets the fields the same way as the other constructor, then copies from obj.
			/// Afterwards, nested metadata in tab_meta is replaced with clones so the new instance
			/// does not share nested structures. Name strings are kept, and entries of any other
			/// type become null. A null obj leaves an empty instance with no rec_name.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public MetaData(global::com.sap.mw.jco.IMetaData obj)
			{
				name = new string[0];
				tab_meta = new object[0];
				offset = new int[0];
				length = new int[0];
				boffset = new int[0];
				blength = new int[0];
				type = new byte[0];
				decimals = new byte[0];
				oindex = new byte[0];
				flags = new byte[0];
				defaults = null;
				description = null;
				extended_field_meta_data = null;
				num_fields = 0;
				num_odata = 0;
				tab_length = 0;
				type_handle = 0L;
				rec_name = null;
				type_name = null;
				type1_data = null;
				hash_of_indices = null;
				last_active_timestamp = 0L;
				this.unicode_type = 4;
				if (obj != null)
				{
					ensureCapacity(obj.getFieldCount());
					copy(obj);
					for (int i = 0; i < num_fields; i++)
					{
						if (tab_meta[i] != null)
						{
							if (tab_meta[i] is string)
							{
								tab_meta[i] = (string)tab_meta[i];
							}
							else if (tab_meta[i] is global::com.sap.mw.jco.RemoteFunctions.MetaData)
							{
								tab_meta[i] = ((global::com.sap.mw.jco.RemoteFunctions.MetaData)tab_meta[i]).clone();
							}
							else if (tab_meta[i] is global::com.sap.mw.jco.IMetaData)
							{
								tab_meta[i] = ((global::com.sap.mw.jco.IMetaData)tab_meta[i]).clone();
							}
							else
							{
								tab_meta[i] = null;
							}
						}
					}
				}
			}

			/// <summary>
			/// Uses length as both the character length and the internal length.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual void addInfo(string name, int type, int length, int offset, int decimals, string sdefault, string description, int flags, object tab_meta, global::com.sap.mw.jco.IExtendedFieldMetaData extended)
			{
				addInfo(name, type, length, length, offset, decimals, sdefault, description, flags, tab_meta, extended);
			}

			/// <summary>
			/// Adds a field with no default, description, flags, nested type or extended metadata.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual void addInfo(string name, int type, int length, int offset, int decimals)
			{
				addInfo(name, type, length, offset, decimals, null, null, 0, null, null);
			}

			public virtual global::com.sap.mw.jco.IMetaData getMetaData(int index)
			{
				// Returns null when the field holds only a nested type name or nothing.
				return tab_meta[index] is global::com.sap.mw.jco.IMetaData ? (global::com.sap.mw.jco.IMetaData)tab_meta[index] : null;
			}

			/// <summary>
			/// Character-like types report blength, the length given as charlength to addInfo.
			/// Other types report the stored length. Example: a CHAR field added with charlength 10
			/// and length 20 returns 10.
			/// </summary>
			public virtual int getLength(int index)
			{
				int fieldType = (sbyte)type[index];
				int result = length[index];
				switch (fieldType)
				{
					case com.sap.mw.jco.RemoteFunctions.TYPE_CHAR:
					case com.sap.mw.jco.RemoteFunctions.TYPE_DATE:
					case com.sap.mw.jco.RemoteFunctions.TYPE_TIME:
					case com.sap.mw.jco.RemoteFunctions.TYPE_NUM:
					{
						result = blength[index];
						break;
					}
				}
				return result;
			}

			/// <summary>
			/// When no extended array exists yet, one is created sized num_fields + 1, so an index
			/// beyond the current field count then throws.
			/// </summary>
			public virtual void setExtendedFieldMetaData(global::com.sap.mw.jco.IExtendedFieldMetaData extended_field_meta_data, int index)
			{
				if (this.extended_field_meta_data == null)
				{
					this.extended_field_meta_data = new com.sap.mw.jco.IExtendedFieldMetaData[num_fields + 1];
				}
				this.extended_field_meta_data[index] = extended_field_meta_data;
			}
		}
	}
}
