/*
 * Writes a Record as XML. encode prepares one escaped tag name per field and can open a root tag
 * with a namespace prefix and an xmlns declaration. It then walks every row, writing each field
 * through element, and wraps each row in an item tag when the record is a table. Structure and
 * table fields are written recursively by a child writer. The record's row cursor is restored
 * afterwards. Static helpers return the XML as a string or write it to a caller's Writer.
 */
using System;
using com.sap.mw.jco.util;
using IKVM.Attributes;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		public partial class Record : RemoteFunctions.MetaData, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface
		{
			public partial class XMLWriter : XMLWriterBase
			{
				public virtual XMLWriter element(int index)
				{
					int v;
					// The type byte is read as signed so that it compares correctly with the TYPE_
					// constants.
					v = (sbyte)m_record.type[index];
					// m_tags is null when encode has decided that fields carry no tag names.
					string name = m_tags == null?null:m_tags[index];
					stag(name);
					switch (v)
					{
						case RemoteFunctions.TYPE_CHAR:
						case RemoteFunctions.TYPE_NUM:
							// Char and numeric fields are written straight from this row's slice
							// of the record's char buffer, with no string conversion.
							content(m_record.data, m_record.boffset[index] + m_record.row * m_record.row_length, m_record.blength[index]);
							break;
						case RemoteFunctions.TYPE_DATE:
						case RemoteFunctions.TYPE_TIME:
							// In escape modes 2 and 3, date and time fields are written as raw
							// chars. In every other mode they go through getString.
							if ((sbyte)m_escape_mode == 2 || (sbyte)m_escape_mode == 3)
								content(m_record.data, m_record.boffset[index] + m_record.row * m_record.row_length, m_record.blength[index]);
							else
								content(m_record.getString(index));
							break;
						case RemoteFunctions.TYPE_BYTE:
							content(m_record.getByteArray(index));
							break;
						default:
							if (v == RemoteFunctions.TYPE_STRUCTURE || v == RemoteFunctions.TYPE_TABLE)
							{
								// A nested structure or table is written by a child writer that
								// has this writer as its parent. The child gets no root tag and
								// inherits this writer's namespace URN. Closing the child finishes
								// its part of the output.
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
					// A record with one field and an empty name writes that field without a tag
					// name.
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
						// Worked example: namespace "ns", root "Rec" and URN "urn:x" give the
						// start tag text ns:Rec xmlns:ns="urn:x" and the end tag ns:Rec. name2 is
						// taken before the xmlns part is appended, so the end tag never carries
						// the declaration.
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
					// The per-row tag is the line type name, or "ITEM" if there is none, when the
					// SOAP URN is in use. Otherwise it is "item".
					array_tag = m_namespace_urn != null && java.lang.String.instancehelper_equals(m_namespace_urn, NAMESPACE_URN_SOAP_UC) ? m_record.getLineTypeName() != null ? m_record.getLineTypeName() : "ITEM" : "item";
					try
					{
						if (name1 != null)
							stag(name1);
						// element reads m_record.row, so the record's own cursor is used to step
						// through the rows. The finally block restores the caller's row even if
						// writing throws.
						m_record.row = 0;
						while (m_record.row < m_record.num_rows)
						{
							// Only records whose rec_type has the TABLE bit set wrap each row in
							// the item tag.
							if (((sbyte)m_record.rec_type & TABLE) != 0)
								stag(array_tag);
							index = 0;
							while (index < num_fields)
							{
								element(index);
								index++;
							}
							if (((sbyte)m_record.rec_type & TABLE) != 0)
								etag(array_tag);
							m_record.row++;
						}
						// name2 is null exactly when root_tag is null, so without a root tag no
						// enclosing tags are written.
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
							// For tracing only: a newline is inserted at the start of the text and
							// then every 80 positions, so the logged text is broken into lines.
							for (int i = 0; i < wrapped.length(); i += 80)
								wrapped.insert(i, "\n");
							RemoteFunctions.fireTrace(10, new java.lang.StringBuffer().append("[JAV-LAYER] JCO.Record.XMLWriter.createXMLDocument(").append(record.getName()).append(") ").append((object)wrapped).toString());
						}
						return xml_document;
					}
					catch (java.io.IOException e)
					{
						// An IOException is rethrown as a ConversionException with the same
						// message.
						string msg = java.lang.Throwable.instancehelper_getMessage(e);
						throw new RemoteFunctions.ConversionException(msg);
					}
				}

				public XMLWriter(XMLWriter parent, java.io.Writer writer) : base((XMLWriterBase)parent, writer)
				{
					// The record and tag names stay null until encode sets them.
					m_tags = null;
					m_record = null;
				}

				public static void writeXMLDocument(RemoteFunctions.Record record, string root_tag, java.io.Writer writer)
				{
					Record.XMLWriter wrapper = new Record.XMLWriter(writer);
					wrapper.encode(record, root_tag, null, null);
					// The output is flushed but not closed, so the caller's Writer stays open.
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
					// Encodes the record with no namespace prefix and no URN.
					return this.encode(record, root_tag, (string)null, (string)null);
				}
			}
		}
	}
}
