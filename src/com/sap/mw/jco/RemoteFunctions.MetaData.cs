namespace com.sap.mw.jco
{
	public partial class RemoteFunctions : global::java.lang.Object
	{
		public partial class MetaData : global::java.lang.Object, global::com.sap.mw.jco.IMetaData, global::java.io.Serializable.__Interface, global::java.lang.Cloneable.__Interface
		{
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

			private void ensureCapacity(int a)
			{
				if (defaults != null && defaults.Length < a)
				{
					string[] b = defaults;
					this.defaults = new string[a];
					global::System.Array.Copy(b, 0, defaults, 0, num_fields);
				}
				if (description != null && description.Length < a)
				{
					string[] b = description;
					this.description = new string[a];
					global::System.Array.Copy(b, 0, description, 0, num_fields);
				}
				if (extended_field_meta_data != null && extended_field_meta_data.Length < a)
				{
					global::com.sap.mw.jco.IExtendedFieldMetaData[] b = extended_field_meta_data;
					this.extended_field_meta_data = new global::com.sap.mw.jco.IExtendedFieldMetaData[a];
					global::System.Array.Copy(b, 0, extended_field_meta_data, 0, num_fields);
				}

				if (name.Length < a)
				{
					string[] b = name;
					this.name = new string[a];
					global::System.Array.Copy(b, 0, name, 0, num_fields);
					object[] b2 = tab_meta;
					this.tab_meta = new object[a];
					global::System.Array.Copy(b2, 0, tab_meta, 0, num_fields);
					int[] c = offset;
					this.offset = new int[a];
					global::System.Array.Copy(c, 0, offset, 0, num_fields);
					int[] c2 = boffset;
					this.boffset = new int[a];
					global::System.Array.Copy(c2, 0, boffset, 0, num_fields);
					c = length;
					this.length = new int[a];
					global::System.Array.Copy(c, 0, length, 0, num_fields);
					c = blength;
					this.blength = new int[a];
					global::System.Array.Copy(c, 0, blength, 0, num_fields);
					byte[] d = type;
					this.type = new byte[a];
					global::System.Array.Copy(d, 0, type, 0, num_fields);
					byte[] d2 = decimals;
					this.decimals = new byte[a];
					global::System.Array.Copy(d2, 0, decimals, 0, num_fields);
					byte[] e = oindex;
					this.oindex = new byte[a];
					global::System.Array.Copy(e, 0, oindex, 0, num_fields);
					byte[] e2 = flags;
					this.flags = new byte[a];
					global::System.Array.Copy(e2, 0, flags, 0, num_fields);
				}
			}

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
					com.sap.mw.jco.RemoteFunctions.MetaData b = (com.sap.mw.jco.RemoteFunctions.MetaData)obj;
					this.num_fields = b.num_fields;
					this.num_odata = b.num_odata;
					this.type_handle = b.type_handle;
					global::System.Array.Copy(b.name, 0, name, 0, num_fields);
					global::System.Array.Copy(b.tab_meta, 0, tab_meta, 0, num_fields);
					global::System.Array.Copy(b.offset, 0, offset, 0, num_fields);
					global::System.Array.Copy(b.boffset, 0, boffset, 0, num_fields);
					global::System.Array.Copy(b.length, 0, length, 0, num_fields);
					global::System.Array.Copy(b.blength, 0, blength, 0, num_fields);
					global::System.Array.Copy(b.type, 0, type, 0, num_fields);
					global::System.Array.Copy(b.decimals, 0, decimals, 0, num_fields);
					global::System.Array.Copy(b.oindex, 0, oindex, 0, num_fields);
					global::System.Array.Copy(b.flags, 0, flags, 0, num_fields);
					if (b.defaults != null)
					{
						this.defaults = (string[])b.defaults.Clone();
					}
					if (b.description != null)
					{
						this.description = (string[])b.description.Clone();
					}
					if (b.extended_field_meta_data != null)
					{
						this.extended_field_meta_data = (com.sap.mw.jco.IExtendedFieldMetaData[])b.extended_field_meta_data.Clone();
					}
					if (b.type1_data != null)
					{
						this.type1_data = (com.sap.mw.jco.RemoteFunctions.MetaData.Type1Data)b.type1_data.clone();
					}
					this.type_name = b.type_name;
				}
				else
				{
					for (int i = obj.getFieldCount(), a = 0; a < i; a++)
					{
						int j = (obj.isOptional(a) ? 4 : 0) | (obj.isExport(a) ? 2 : 0) | (obj.isImport(a) ? 1 : 0) | (obj.isNestedType1Structure(a) ? 128 : 0);
						addInfo(obj.getName(a), obj.getType(a), obj.getLength(a), obj.getInternalLength(a), obj.getOffset(a), obj.getDecimals(a), obj.getDefault(a), obj.getDescription(a), j, obj.getTabName(a), obj.getExtendedFieldMetaData(a));
					}
					if (obj.isNestedType1Structure())
					{
						this.type1_data = new global::com.sap.mw.jco.RemoteFunctions.MetaData.Type1Data(this);
						type1_data.constructMetaData();
					}
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object clone()
			{
				try
				{
					com.sap.mw.jco.RemoteFunctions.MetaData g = (com.sap.mw.jco.RemoteFunctions.MetaData)base.clone();
					g.num_fields = 0;
					g.name = new string[0];
					g.copy(this);
					g.flags = (byte[])flags.Clone();
					return g;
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
							case 0:
							case 1:
							case 3:
							case 6:
							{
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
				oindex[num_fields] = unchecked((byte)-1);
				switch (type)
				{
					case 0:
					{
						this.length[num_fields] = length;
						this.offset[num_fields] = offset;
						blength[num_fields] = charlength;
						break;
					}

					case 1:
					{
						this.length[num_fields] = length;
						this.offset[num_fields] = offset;
						blength[num_fields] = 8;
						break;
					}

					case 2:
					{
						this.length[num_fields] = length;
						this.offset[num_fields] = offset;
						blength[num_fields] = length / 2 + length % 2;
						break;
					}

					case 3:
					{
						this.length[num_fields] = length;
						this.offset[num_fields] = offset;
						blength[num_fields] = 6;
						break;
					}

					case 4:
					{
						this.length[num_fields] = length;
						this.offset[num_fields] = offset;
						blength[num_fields] = length / 2 + length % 2;
						break;
					}

					case 5:
					{
						this.length[num_fields] = length;
						this.offset[num_fields] = offset;
						blength[num_fields] = charlength;
						break;
					}

					case 6:
					{
						this.length[num_fields] = length;
						this.offset[num_fields] = offset;
						blength[num_fields] = charlength;
						break;
					}

					case 7:
					{
						this.length[num_fields] = 8;
						this.offset[num_fields] = offset;
						blength[num_fields] = 4;
						break;
					}

					case 8:
					{
						this.length[num_fields] = 4;
						this.offset[num_fields] = offset;
						blength[num_fields] = 2;
						break;
					}

					case 9:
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
						throw new global::java.lang.IllegalArgumentException();
					}
				}
				this.name[num_fields] = name;
				this.tab_meta[num_fields] = tab_meta;
				this.type[num_fields] = unchecked((byte)type);
				this.decimals[num_fields] = unchecked((byte)(type == 2 || type == 7 ? decimals : 0));
				this.flags[num_fields] = unchecked((byte)flags);
				if (sdefault != null)
				{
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
				num_fields++;
				if (num_fields > 1)
				{
					boffset[num_fields - 1] = boffset[num_fields - 2] + blength[num_fields - 2];
				}
			}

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

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual void addInfo(string name, int type, int length, int offset, int decimals, string sdefault, string description, int flags, object tab_meta, global::com.sap.mw.jco.IExtendedFieldMetaData extended)
			{
				addInfo(name, type, length, length, offset, decimals, sdefault, description, flags, tab_meta, extended);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual void addInfo(string name, int type, int length, int offset, int decimals)
			{
				addInfo(name, type, length, offset, decimals, null, null, 0, null, null);
			}

			public virtual global::com.sap.mw.jco.IMetaData getMetaData(int index)
			{
				return tab_meta[index] is global::com.sap.mw.jco.IMetaData ? (global::com.sap.mw.jco.IMetaData)tab_meta[index] : null;
			}

			public virtual int getLength(int index)
			{
				int t = (sbyte)type[index];
				int s = length[index];
				switch (t)
				{
					case 0:
					case 1:
					case 3:
					case 6:
					{
						s = blength[index];
						break;
					}
				}
				return s;
			}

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
