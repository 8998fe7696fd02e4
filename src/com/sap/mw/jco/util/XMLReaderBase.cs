/*
 * Fills a record from XML text by moving a cursor by hand through a character array. Each parse
 * overload ends in the one that sets m_xmldoc, m_pos and m_end, and the other instance methods
 * share and advance these. elements reads one nesting level and recurses into structures, table
 * rows and wrapper elements. content collects the text of a leaf field for the subclass's store,
 * and skipElement consumes whatever matches nothing. Because the cursor lives in fields, one
 * instance parses one document at a time.
 */
using System;
using com.sap.mw.jco;

namespace com.sap.mw.jco.util
{
	/// <summary>
	/// The counterpart of <c>XMLWriterBase</c>: reads the XML written for a record back into the record.
	/// An element named like a field sets that field (a structure's or a table's content goes into the nested record),
	/// any other element of a table is a row of it, the outermost element and one named like the record are looked
	/// into, and any other element is passed over. Field values are handed to <c>store</c>.
	/// </summary>
	public abstract class XMLReaderBase : java.lang.Object
	{
		protected internal RemoteFunctions.Record m_record;

		private char[] m_xmldoc;

		/// <summary>
		/// Index of the next unread character. It counts from the start of m_xmldoc, not from the
		/// offset passed to parse.
		/// </summary>
		private int m_pos;

		private int m_end;

		public XMLReaderBase(RemoteFunctions.Record record)
		{
			m_record = record;
		}

		/// <summary>
		/// Gets the text of a leaf field as the whole array, starting at offset 0, and index is the
		/// field's position in record. Empty text reaches this method only for CHAR and STRING
		/// fields.
		/// </summary>
		protected internal abstract void store(RemoteFunctions.Record record, char[] value, int offset, int length, int index);

		public virtual void parse(java.io.Reader reader)
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			char[] buf = new char[4096];
			for (int n; (n = reader.read(buf, 0, buf.Length)) > 0; )
				sb.append(buf, 0, n);
			parse(sb.toString());
		}

		public virtual void parse(string xmldoc)
		{
			char[] data = java.lang.String.instancehelper_toCharArray(xmldoc);
			parse(data, 0, data.Length);
		}

		public virtual void parse(char[] data, int offset, int length)
		{
			m_xmldoc = data;
			m_pos = offset;
			m_end = offset + length;
			elements(m_record, 0);
			// Only white space, comments, processing instructions and document types may follow.
			// An extra top-level end tag such as </a> stops elements early and is then reported
			// here as unexpected text.
			skipMisc();
			if (m_pos < m_end)
				throw error("unexpected text");
		}

		/// <summary>Reads the elements up to the end tag of the enclosing element.</summary>
		private void elements(RemoteFunctions.Record record, int depth)
		{
			while (true)
			{
				skipMisc();
				// An end tag is left for the caller, whose endTag checks that it matches.
				if (m_pos >= m_end || startsWith("</"))
					return;
				if (m_xmldoc[m_pos] != '<')
					throw error("unexpected text");
				bool empty;
				string tag = startTag(out empty);
				string name = localName(tag);
				int index = fieldIndex(record, name);
				if (index >= 0)
				{
					int type = record.getType(index);
					if (type == RemoteFunctions.TYPE_STRUCTURE)
					{
						if (!empty)
							elements(record.getStructure(index), depth + 1);
					}
					else if (type == RemoteFunctions.TYPE_TABLE)
					{
						RemoteFunctions.Table table = record.getTable(index);
						// Existing rows are dropped, so the XML replaces the table's rows. An
						// empty table element leaves the table with no rows.
						table.deleteAllRows();
						if (!empty)
							elements(table, depth + 1);
						table.firstRow();
					}
					else
					{
						java.lang.StringBuffer text = new java.lang.StringBuffer();
						if (!empty)
							content(text);
						char[] value = java.lang.String.instancehelper_toCharArray(text.toString());
						// For a field of any other type, an empty element such as <COUNT/> calls
						// no store and leaves the field as it was. In contrast, <NAME/> for a CHAR
						// field stores an empty value.
						if (value.Length > 0 || type == RemoteFunctions.TYPE_CHAR || type == RemoteFunctions.TYPE_STRING)
							store(record, value, 0, value.Length, index);
					}
				}
				else if (record is RemoteFunctions.Table)
				{
					((RemoteFunctions.Table)record).appendRow();
					// The row's children are read into the same table object, so children named
					// like its fields set them after appendRow.
					if (!empty)
						elements(record, depth + 1);
				}
				else if (!empty && (depth == 0 || isRecordTag(record, name)))
					elements(record, depth + 1);
				else if (!empty)
				{
					// skipElement also consumes the end tag, so continue passes over endTag. An
					// unmatched empty element needs no work.
					skipElement(tag);
					continue;
				}
				if (!empty)
					endTag(tag);
			}
		}

		/// <summary>The name a tag stands for, without its namespace prefix.</summary>
		private static string localName(string tag)
		{
			// IndexOf gives -1 when there is no colon, so "ns:NAME" and "NAME" both give "NAME".
			return unescape(tag.Substring(tag.IndexOf(':') + 1));
		}

		private static bool isRecordTag(RemoteFunctions.Record record, string name)
		{
			string record_name = record.getName();
			return record_name != null && (name == record_name || name == record_name + ".Response");
		}

		/// <summary>Passes over the content and the end tag of an element whose start tag has been read.</summary>
		private void skipElement(string tag)
		{
			// open counts the start tags not yet closed. For <a><b/><c></c></a>, entered after
			// <a>, the empty b leaves it at 1, c raises it to 2, and </c> and </a> bring it to 0.
			// End-tag names are not compared here.
			for (int open = 1; open > 0; )
			{
				java.lang.StringBuffer text = new java.lang.StringBuffer();
				content(text);
				if (m_pos >= m_end)
					throw error("missing end tag of '" + tag + "'");
				if (startsWith("</"))
				{
					m_pos = indexOf(">") + 1;
					open--;
				}
				else
				{
					bool empty;
					startTag(out empty);
					if (!empty)
						open++;
				}
			}
		}

		private static int fieldIndex(RemoteFunctions.Record record, string name)
		{
			for (int i = 0; i < record.getNumFields(); i++)
				if (java.lang.String.instancehelper_equals(name, record.getName(i)))
					return i;
			return -1;
		}

		/// <summary>Undoes the escaping of <c>XMLWriterBase.escape</c>: "_--hh" is the character hh, "_-" a slash.</summary>
		private static string unescape(string tag)
		{
			if (tag.IndexOf("_-", StringComparison.Ordinal) < 0)
				return tag;
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			for (int i = 0; i < tag.Length; i++)
			{
				// i + 4 < Length ensures both hex digits exist: "A_--41B" gives "AAB". "A_--4"
				// fails this test, so the branch below gives "A/-4".
				if (tag[i] == '_' && i + 4 < tag.Length && tag[i + 1] == '-' && tag[i + 2] == '-')
				{
					sb.append((char)Convert.ToInt32(tag.Substring(i + 3, 2), 16));
					i += 4;
				}
				else if (tag[i] == '_' && i + 1 < tag.Length && tag[i + 1] == '-')
				{
					sb.append('/');
					i++;
				}
				else
					sb.append(tag[i]);
			}
			return sb.toString();
		}

		private bool startsWith(string s)
		{
			return m_pos + s.Length <= m_end && new string(m_xmldoc, m_pos, s.Length) == s;
		}

		private int indexOf(string s)
		{
			for (int i = m_pos; i + s.Length <= m_end; i++)
				if (m_xmldoc[i] == s[0] && new string(m_xmldoc, i, s.Length) == s)
					return i;
			throw error("missing '" + s + "'");
		}

		/// <summary>Skips white space, the prolog, processing instructions, comments and document types.</summary>
		private void skipMisc()
		{
			while (m_pos < m_end)
			{
				if (char.IsWhiteSpace(m_xmldoc[m_pos]))
					m_pos++;
				else if (startsWith("<?"))
					m_pos = indexOf("?>") + 2;
				else if (startsWith("<!--"))
					m_pos = indexOf("-->") + 3;
				else if (startsWith("<!") && !startsWith("<![CDATA["))
					m_pos = indexOf(">") + 1;
				else
					return;
			}
		}

		private string startTag(out bool empty)
		{
			int close = indexOf(">");
			// The cursor starts on '<'. The name runs to the first white space or '/', and
			// attributes are ignored, so <a x="1"/> gives "a" with empty set.
			int start = ++m_pos;
			while (m_pos < close && !char.IsWhiteSpace(m_xmldoc[m_pos]) && m_xmldoc[m_pos] != '/')
				m_pos++;
			string name = new string(m_xmldoc, start, m_pos - start);
			empty = m_xmldoc[close - 1] == '/';
			m_pos = close + 1;
			return name;
		}

		private void endTag(string tag)
		{
			skipMisc();
			if (!startsWith("</"))
				throw error("missing end tag of '" + tag + "'");
			int close = indexOf(">");
			// The end tag is compared with the full start-tag name, prefix included, so <ns:A>
			// must close with </ns:A>.
			string name = new string(m_xmldoc, m_pos + 2, close - m_pos - 2).Trim();
			if (name != tag)
				throw error("end tag '" + name + "' does not match '" + tag + "'");
			m_pos = close + 1;
		}

		/// <summary>Reads character data, CDATA sections and references up to the next tag.</summary>
		private void content(java.lang.StringBuffer text)
		{
			while (m_pos < m_end)
			{
				char c = m_xmldoc[m_pos];
				// CDATA is tested before the '<' case because a CDATA section starts with '<'. The
				// 9 is the length of "<![CDATA[", and the section's text is kept without replacing
				// references. Comments are dropped, so a<!--x-->b gives "ab".
				if (startsWith("<![CDATA["))
				{
					int end = indexOf("]]>");
					text.append(m_xmldoc, m_pos + 9, end - m_pos - 9);
					m_pos = end + 3;
				}
				else if (startsWith("<!--"))
					m_pos = indexOf("-->") + 3;
				else if (c == '<')
					return;
				else if (c == '&')
				{
					int semi = indexOf(";");
					string entity = new string(m_xmldoc, m_pos + 1, semi - m_pos - 1);
					switch (entity)
					{
						case "lt": text.append('<'); break;
						case "gt": text.append('>'); break;
						case "amp": text.append('&'); break;
						case "quot": text.append('"'); break;
						case "apos": text.append('\''); break;
						default:
							if (entity.Length < 2 || entity[0] != '#')
								throw error("unknown entity '&" + entity + ";'");
							// "#x41" is read as hex and "#65" as decimal, and both give 'A'.
							// ConvertFromUtf32 gives a surrogate pair for codes above FFFF.
							int code = entity[1] == 'x' ? Convert.ToInt32(entity.Substring(2), 16) : java.lang.Integer.parseInt(entity.Substring(1));
							text.append(char.ConvertFromUtf32(code));
							break;
					}
					m_pos = semi + 1;
				}
				else
				{
					text.append(c);
					m_pos++;
				}
			}
		}

		private RemoteFunctions.Exception error(string what)
		{
			// m_pos is where reading stopped. When indexOf fails, this is the start of the
			// unfinished construct, such as the '<' of a tag that has no '>'.
			return new RemoteFunctions.Exception(RemoteFunctions.Exception.JCO_ERROR_XML_PARSER, "JCO_ERROR_XML_PARSER", new java.lang.StringBuffer().append("XML document of ").append(m_record.getName()).append(": ").append(what).append(" at position ").append(m_pos).toString());
		}
	}
}
