namespace com.sap.mw.jco
{
	using System;
	using com.sap.mw.jco.util;
	using IKVM.Attributes;

	public partial class RemoteFunctions
	{
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		public class Exception : java.lang.RuntimeException
		{
			private string key = null;
			private int group;
			public const int JCO_ERROR_PROGRAM = 101;
			public const int JCO_ERROR_COMMUNICATION = 102;
			public const int JCO_ERROR_LOGON_FAILURE = 103;
			public const int JCO_ERROR_SYSTEM_FAILURE = 104;
			public const int JCO_ERROR_APPLICATION_EXCEPTION = 105;
			public const int JCO_ERROR_RESOURCE = 106;
			public const int JCO_ERROR_PROTOCOL = 107;
			public const int JCO_ERROR_INTERNAL = 108;
			public const int JCO_ERROR_CANCELLED = 109;
			public const int JCO_ERROR_STATE_BUSY = 110;
			public const int JCO_ERROR_EXTENSION = 120;
			public const int JCO_ERROR_NULL_HANDLE = 121;
			public const int JCO_ERROR_CONVERSION = 122;
			public const int JCO_ERROR_FUNCTION_NOT_FOUND = 123;
			public const int JCO_ERROR_ILLEGAL_TID = 124;
			public const int JCO_ERROR_UNSUPPORTED_CODEPAGE = 125;
			public const int JCO_ERROR_ABAP_EXCEPTION = 126;
			public const int JCO_ERROR_FIELD_NOT_FOUND = 127;
			public const int JCO_ERROR_NOT_SUPPORTED = 128;
			public const int JCO_ERROR_SERVER_STARTUP = 129;
			public const int JCO_ERROR_XML_PARSER = 130;
			public const int JCO_ERROR_ILLEGAL_ARGUMENT = 131;
			public const int JCO_ERROR_CONCURRENT_CALL = 132;
			public const int JCO_ERROR_INVALID_HANDLE = 133;
			public const int JCO_ERROR_INITIALIZATION = 134;
			public const int JCO_ERROR_DSR_LOAD_ERROR = 150;
			public const int JCO_ERROR_DSR_PASSPORT_NOT_RECEIVED = 151;
			public const int JCO_ERROR_DSR_PASSPORT_NOT_VALID = 152;
			public const int JCO_ERROR_JARM_LOAD_ERROR = 155;

			public Exception(int group, string key, string message) : base(message)
			{
				this.key = key;
				this.group = group;
			}

			public override string toString()
			{
				return (new java.lang.StringBuilder()).append(java.lang.Object.instancehelper_getClass(this).getName()).append(": ").append("(").append(group).append(") ").append(key).append(": ").append(java.lang.Throwable.instancehelper_getMessage(this)).toString();
			}

			public int getGroup()
			{
				return this.group;
			}

			public string getKey()
			{
				return key;
			}
		}

		public partial class Record : RemoteFunctions.MetaData, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
		{
			public partial class XMLWriter : XMLWriterBase
			{
				public virtual XMLWriter element(int index)
				{
					int v;
					v = (sbyte)m_record.type[index];
					string name = m_tags == null?null:m_tags[index];
					stag(name);
					switch (v)
					{
						case 0:
						case 6:
							content(m_record.data, m_record.boffset[index] + m_record.row * m_record.row_length, m_record.blength[index]);
							break;
						case 1:
						case 3:
							if ((sbyte)m_escape_mode == 2 || (sbyte)m_escape_mode == 3)
								content(m_record.data, m_record.boffset[index] + m_record.row * m_record.row_length, m_record.blength[index]);
							else
								content(m_record.getString(index));
							break;
						case 4:
							content(m_record.getByteArray(index));
							break;
						default:
							if (v == RemoteFunctions.TYPE_STRUCTURE || v == RemoteFunctions.TYPE_TABLE)
							{
								XMLWriter child = new XMLWriter(this, null);
								child.encode((RemoteFunctions.Record)m_record.getValue(index), null, null, m_namespace_urn);
								child.close();
							}
							else if (v == RemoteFunctions.TYPE_XSTRING)
								content(m_record.getByteArray(index));
							else
								content(m_record.getString(index));
							break;
					}
					etag(name);
					return this;
				}

				public XMLWriter(java.io.Writer writer) : this((XMLWriter)(null), writer)
				{
				}

				public virtual XMLWriter encode(RemoteFunctions.Record record, string root_tag, string @namespace, string namespace_urn)
				{
					m_record = record;
					m_namespace_urn = namespace_urn;
					int num_fields;
					int index;
					num_fields = m_record.getNumFields();
					if (num_fields == 1 && java.lang.String.instancehelper_length(m_record.getName()) == 0)
						m_tags = null;
					else
					{
						m_tags = new string[num_fields];
						index = 0;
						while (index < num_fields)
						{
							m_tags[index] = escape(m_record.getName(index));
							index++;
						}
					}
					if (root_tag != null)
						root_tag = escape(root_tag);
					string name1;
					string name2;
					name1 = root_tag;
					name2 = root_tag;
					if (root_tag != null && @namespace != null)
					{
						java.lang.StringBuffer stringBuffer;
						stringBuffer = new java.lang.StringBuffer(java.lang.String.instancehelper_length(name1) + java.lang.String.instancehelper_length(@namespace));
						stringBuffer.append(@namespace);
						stringBuffer.append(':');
						stringBuffer.append(name1);
						name2 = stringBuffer.toString();
						if (namespace_urn != null)
						{
							stringBuffer.append(" xmlns:");
							stringBuffer.append(@namespace);
							stringBuffer.append("=\"");
							stringBuffer.append(namespace_urn);
							stringBuffer.append('"');
						}
						name1 = stringBuffer.toString();
					}
					int save_row;
					string array_tag;
					save_row = m_record.row;
					array_tag = m_namespace_urn != null && java.lang.String.instancehelper_equals(m_namespace_urn, NAMESPACE_URN_SOAP_UC) ? m_record.getLineTypeName() != null ? m_record.getLineTypeName() : "ITEM" : "item";
					try
					{
						if (name1 != null)
							stag(name1);
						m_record.row = 0;
						while (m_record.row < m_record.num_rows)
						{
							if (((sbyte)m_record.rec_type & 4) != 0)
								stag(array_tag);
							index = 0;
							while (index < num_fields)
							{
								element(index);
								index++;
							}
							if (((sbyte)m_record.rec_type & 4) != 0)
								etag(array_tag);
							m_record.row++;
						}
						if (name2 != null)
							etag(name2);
					}
					finally
					{
						m_record.row = save_row;
					}
					return this;
				}

				public static string createXMLDocument(RemoteFunctions.Record record, string root_tag, string @namespace, string namespace_urn)
				{
					XMLWriter writer;
					try
					{
						writer = new Record.XMLWriter();
						writer.encode(record, root_tag, @namespace, namespace_urn);
						string xml_document = writer.toString();
						if (RemoteFunctions.trace_level > 9)
						{
							java.lang.StringBuffer wrapped = new java.lang.StringBuffer(xml_document);
							for (int i = 0; i < wrapped.length(); i += 80)
								wrapped.insert(i, "\n");
							RemoteFunctions.fireTrace(RemoteFunctions.TYPE_INT1, new java.lang.StringBuffer().append("[JAV-LAYER] JCO.Record.XMLWriter.createXMLDocument(").append(record.getName()).append(") ").append((object)wrapped).toString());
						}
						return xml_document;
					}
					catch (java.io.IOException e)
					{
						string msg = java.lang.Throwable.instancehelper_getMessage(e);
						throw new RemoteFunctions.ConversionException(msg);
					}
				}

				public XMLWriter(XMLWriter parent, java.io.Writer writer) : base((XMLWriterBase)parent, writer)
				{
					m_tags = null;
					m_record = null;
				}

				public static void writeXMLDocument(RemoteFunctions.Record record, string root_tag, java.io.Writer writer)
				{
					Record.XMLWriter wrapper = new Record.XMLWriter(writer);
					wrapper.encode(record, root_tag, null, null);
					wrapper.flush();
				}

				public static void writeXMLDocument(RemoteFunctions.Record record, string root_tag, string @namespace, string namespace_urn, java.io.Writer writer)
				{
					Record.XMLWriter wrapper = new Record.XMLWriter(writer);
					wrapper.encode(record, root_tag, @namespace, namespace_urn);
					wrapper.flush();
				}

				public virtual XMLWriter encode(RemoteFunctions.Record record, string root_tag)
				{
					return this.encode(record, root_tag, (string)null, (string)null);
				}
			}
		}
	}

	public partial class RemoteFunctions
	{
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		[Implements(new string[] { "java.lang.Cloneable", "java.io.Serializable" })]
		public partial class Table : RemoteFunctions.Record, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
		{
			private int row_capacity;
			private int row_capacity_increment;
			private const long serialVersionUID = 110011052001L;
			protected internal const byte OP_NOOP = (byte)0;
			protected internal const byte OP_APPEND = (byte)1;
			protected internal const byte OP_INSERT = (byte)2;
			protected internal const byte OP_DELETE = (byte)3;
			protected internal const byte OP_UPDATE = (byte)4;
			protected internal const byte OP_CLEAR = (byte)5;
			protected internal const int OP_SHIFT = 29;
			protected internal const int OP_OPCODE_MASK = -536870912;
			protected internal const int OP_VALUE_MASK = 536870911;

			public virtual void appendRow()
			{
				insertRow(num_rows);
			}

			public Table(string name) : base(4, name)
			{
				row_capacity = 0;
				row_capacity_increment = 0;
			}

			public Table(IMetaData meta_data) : base(4, meta_data)
			{
				row_capacity = 0;
				row_capacity_increment = 0;
			}

			public override void clear()
			{
				if (num_rows == 0)
					return;
				data = new char[0];
				odata = new object[0];
				opcode = new byte[0];
				appendDelta(5, num_rows);
				row_capacity = 0;
				num_rows = 0;
				row = 0;
			}

			public virtual void ensureBufferCapacity(int required_rows)
			{
				int saved_num_rows;
				if (required_rows <= row_capacity)
					return;
				if (row_capacity <= 0)
					row_capacity = java.lang.Math.max(required_rows + 1, 2);
				else
				{
					row_capacity = row_capacity_increment > 0 ? row_capacity_increment + row_capacity + 1 : (int)(row_capacity * 1.2 + (double)10);
					row_capacity = java.lang.Math.max(required_rows + 1, row_capacity);
				}
				saved_num_rows = num_rows;
				num_rows = row_capacity;
				try
				{
					base.ensureBufferCapacity();
					for (int row = num_rows; row >= saved_num_rows; row += -1)
						initializeRow(row);
				}
				finally
				{
					num_rows = saved_num_rows;
				}
			}

			public void firstRow()
			{
				row = 0;
			}

			public override int copyFrom(RemoteFunctions.Record source)
			{
				int saved_num_rows = num_rows;
				int result = base.copyFrom(source);
				appendDelta(1, source.num_rows);
				for (int i = saved_num_rows; i < num_rows; i++)
					opcode[i] = (byte)1;
				return result;
			}

			public virtual void appendRows(int num_rows)
			{
				if (num_rows < 1)
					return;
				int first_new_row = this.num_rows;
				row = this.num_rows;
				ensureBufferCapacity(this.num_rows + num_rows);
				this.num_rows += num_rows;
				for (int i = this.num_rows; i >= first_new_row; i += -1)
				{
					if (i < this.num_rows)
						opcode[i] = (byte)1;
				}
				appendDelta(1, num_rows);
			}

			public virtual void trimToRows()
			{
				if (num_rows == 0 || num_rows == row_capacity)
					return;
				int data_length = (num_rows + 1) * row_length;
				char[] tmp_data = data;
				data = new char[data_length];
				java.lang.System.arraycopy((object)tmp_data, 0, (object)data, 0, java.lang.Math.min(tmp_data.Length, data.Length));
				int odata_length = num_rows * num_odata;
				object[] tmp_odata = odata;
				odata = new object[odata_length];
				java.lang.System.arraycopy((object)tmp_odata, 0, (object)odata, 0, java.lang.Math.min(tmp_odata.Length, odata.Length));
				byte[] tmp_opcode = opcode;
				opcode = new byte[num_rows];
				java.lang.System.arraycopy((object)tmp_opcode, 0, (object)opcode, 0, java.lang.Math.min(tmp_opcode.Length, opcode.Length));
				row_capacity = num_rows;
			}

			[Obsolete]
			protected internal override void copyContent(RemoteFunctions.Record rsrc, RemoteFunctions.Record rdest)
			{
				RemoteFunctions.Table source = (RemoteFunctions.Table)(object)rsrc;
				RemoteFunctions.Table destination = (RemoteFunctions.Table)(object)rdest;
				destination.row_capacity = source.row_capacity;
				destination.row_capacity_increment = source.row_capacity_increment;
				base.copyContent(source, destination);
			}

			[Obsolete]
			protected internal virtual void copyRaw(RemoteFunctions.Structure src)
			{
				copyRaw(src, 0);
			}

			[Obsolete]
			private void copyRaw(RemoteFunctions.Record src, int src_row)
			{
				int dest_offset = boffset[0] + row * row_length;
				int src_offset = src.boffset[0] + src_row * src.row_length;
				java.lang.System.arraycopy((object)src.data, src_offset, (object)data, dest_offset, row_length);
				if (src.odata != null)
				{
					int src_odata_offset = src.row * src.num_odata;
					for (int col = 0; col < src.num_odata; col++)
					{
						object obj = src.odata[col + src_odata_offset];
						if (obj != null)
						{
							if (obj is RemoteFunctions.Record)
								obj = ((RemoteFunctions.Record)obj).clone();
							else if (obj is string)
								obj = (string)obj;
							else if (obj is byte[])
								obj = ((byte[])obj).Clone();
						}
						odata[row * num_odata + col] = obj;
					}
				}
				setModified(row);
			}

			protected internal override void setModified(int row)
			{
				base.setModified(row);
				if ((int)opcode[row] == 0)
					opcode[row] = (byte)4;
			}

			public bool isEmpty()
			{
				return num_rows == 0;
			}

			protected internal virtual void appendDelta(byte opcode, int opvalue)
			{
				int op;
				op = (sbyte)opcode;
				base.setModified(0);
				if (op == 1 && delta != null && delta.Length > 0)
				{
					int lastdelta;
					int lastop;
					lastdelta = delta[delta.Length - 1];
					lastop = (sbyte)((uint)(lastdelta & -536870912) >> 29);
					if (lastop == op)
					{
						opvalue += lastdelta & 536870911;
						delta[delta.Length - 1] = op << 29 | opvalue & 536870911;
						return;
					}
				}
				int[] olddelta = delta;
				delta = new int[(olddelta != null ? olddelta.Length : 0) + 1];
				if (olddelta != null)
					java.lang.System.arraycopy((object)olddelta, 0, (object)delta, 0, olddelta.Length);
				delta[delta.Length - 1] = op << 29 | opvalue & 536870911;
			}

			public virtual void insertRow(int pos)
			{
				int op;
				op = pos >= num_rows ? 1 : 2;
				pos = java.lang.Math.min(java.lang.Math.max(pos, 0), num_rows);
				ensureBufferCapacity(num_rows + 1);
				row = pos;
				for (int i = num_rows; i > pos; i += -1)
				{
					java.lang.System.arraycopy((object)data, (i - 1) * row_length, (object)data, i * row_length, row_length);
					java.lang.System.arraycopy((object)odata, (i - 1) * num_odata, (object)odata, i * num_odata, num_odata);
					opcode[i] = opcode[i - 1];
				}
				num_rows++;
				initializeRow(pos);
				if (op == 1)
				{
					opcode[pos] = (byte)1;
					appendDelta(1, 1);
				}
				else
				{
					opcode[pos] = (byte)2;
					appendDelta(2, pos);
				}
			}

			public virtual void deleteRow(int pos)
			{
				if (pos < 0 || pos >= num_rows)
					return;
				for (int i = pos; i < num_rows; i++)
				{
					java.lang.System.arraycopy((object)data, (i + 1) * row_length, (object)data, i * row_length, row_length);
					java.lang.System.arraycopy((object)odata, (i + 1) * num_odata, (object)odata, i * num_odata, num_odata);
					if (i < num_rows - 1)
						opcode[i] = opcode[i + 1];
				}
				appendDelta(3, pos);
				num_rows--;
				if (odata != null)
				{
					for (int i = (num_rows + 1) * num_odata; i < odata.Length; i++)
						odata[i] = null;
				}
				int temp1 = java.lang.Math.min(java.lang.Math.max(row, 0), num_rows - 1);
				row = temp1;
			}
		}
	}
}
