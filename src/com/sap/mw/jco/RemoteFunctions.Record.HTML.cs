/*
 * Renders a record's metadata and field values as an HTML page, estimates its memory footprint,
 * and hands XML reading off to a reader helper. writeHTML builds the page shell and calls
 * printHTML, which prints the header rows selected by print_flags and then the value rows.
 * printHTML moves the shared row cursor while it prints and puts it back before returning. Nested
 * tables and structures are printed after the main table and recursively, reached through anchors
 * named by field name and row. Every colour, border, font and row limit is read from
 * RemoteFunctions properties.
 */
using System;
namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		public partial class Record : RemoteFunctions.MetaData, java.lang.Cloneable.__Interface, java.io.Serializable.__Interface 
		{
			/// <summary>
			/// Adds this record's footprint to size after the metadata counted by the base call.
			/// data and odata must both be non-null here, because their lengths are read without a
			/// check.
			/// </summary>
			protected internal override void internalSize(RemoteFunctions.DataSize size) 
			{
				base.internalSize(size);
				// A nested type1 record is counted only when this is a type-1 nested structure and
				// the record exists.
				if (isNestedType1Structure() && type1_record != null)
				{
					type1_record.internalSize(size);
				}
				// Each element of data and odata is counted as two bytes, on top of the content
				// the loop below adds for odata entries.
				size.addDataBytes(1 * data.Length * 2);
				size.addDataBytes(1 * odata.Length * 2);
				{
					int i = 0;
					for (; i < odata.Length; i++)
					{
						if (odata[i] is string)
						{
							// String entries count two bytes per character, so a 10-character
							// string adds 20 bytes.
							size.addDataBytes(java.lang.String.instancehelper_length((string)odata[i]) * 2);
						}
						else if (odata[i] is RemoteFunctions.Record)
						{
							((RemoteFunctions.Record)odata[i]).internalSize(size);
						}
						else
						{
							// Entries that are neither strings nor records are not counted; they
							// only produce a trace message.
							RemoteFunctions.fireTrace(0, new java.lang.StringBuffer().append("[JAV-LAYER] Record.internalSize() unsupported type: ").append(java.lang.Object.instancehelper_toString(odata[i])).toString());
						}
					}
				}
			}

			/// <summary>
			/// Wraps printHTML's output in a minimal page whose background colour comes from a
			/// property. Closing the PrintWriter at the end also closes the writer passed in, so it
			/// cannot be written to afterwards.
			/// </summary>
			public override void writeHTML(java.io.Writer writer) 
			{
				java.io.PrintWriter os = new java.io.PrintWriter(writer);
				os.println("<html><head></head>");
				os.println(new java.lang.StringBuffer().append("<body bgcolor='").append(RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_BACKGROUND)).append("'>").toString());
				printHTML(os);
				os.println("</body></html>");
				os.close();
			}

			protected internal virtual void printHTML(java.io.PrintWriter os) 
			{
				// Top-level call: no caption prefix, level 0 and every header row enabled.
				printHTML(os, (string)null, 0, RemoteFunctions.MetaData.PRINT_HEADER_ALL);
			}

			/// <summary>
			/// Prints this record as one HTML table, then prints each nested table or structure
			/// field below it. text is a caption prefix and level only controls the width.
			/// print_flags picks which metadata rows appear and is passed unchanged to nested
			/// records.
			/// </summary>
			protected internal virtual void printHTML(java.io.PrintWriter os, string text, int level, int print_flags) 
			{
				// When both the flat data and the object data are empty, only the base metadata
				// listing is printed and no value table is built.
				if (data == null || data.Length == 0)
				{
					if (odata == null || odata.Length == 0)
					{
						base.printHTML(os, (IMetaData)this, 0, print_flags);
						return ;
					}
				}
				string[] bgcolor = new string[2];
				string header_bgcolor = RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_TABLE_HEADER_BACKGROUND2);
				string tr_header_bgcolor = RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_TABLE_HEADER_BACKGROUND3);
				bgcolor[0] = RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_TABLE_ROW_BACKGROUND1);
				bgcolor[1] = RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_TABLE_ROW_BACKGROUND2);
				string border = RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_TABLE_BORDER);
				string face = RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_FONT_FACE);
				string size = RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_FONT_SIZE);
				int maxRows;
				try
				{
					// A missing property or a non-numeric value falls back to a limit of 100 rows.
					maxRows = java.lang.Integer.parseInt(RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_TABLE_MAX_ROWS));
				}
				catch (RemoteFunctions.Exception)
				{
					maxRows = 100;
				}
				catch (java.lang.NumberFormatException)
				{
					maxRows = 100;
				}
				// iEnd is the end of the first block of rows shown. For example, num_rows 250 with
				// maxRows 100 gives 100.
				int iEnd = java.lang.Math.min(num_rows, maxRows);
				if (text == null)
				{
					// With no caption given, the record name is the caption. Otherwise the caption
					// becomes "text (rec_name)", and a null name becomes "".
					text = rec_name == null? "" : rec_name;
				}
				else
				{
					text = new java.lang.StringBuffer().append(text).append(" (").append(rec_name == null? "" : rec_name).append(")").toString();
				}
				os.println(new java.lang.StringBuffer().append("<font face='").append(face).append("' size='").append(size).append("'>").toString());
				// Nested calls with level above 0 stretch the table to full width. The nested
				// calls in this file pass level 0.
				os.println(new java.lang.StringBuffer().append("<table border='").append(border).append("' bgcolor='").append(header_bgcolor).append("'").append(level <= 0? "" : " width='100%'").append(">").toString());
				os.println("<tr align='LEFT'>");
				// The record-type bits are tested in this order, so a record with several bits set
				// gets the first matching caption. The colspan of num_fields + 1 spans the label
				// column plus one column per field.
				if (((int)rec_type & TABLE) != 0)
				{
					os.print(new java.lang.StringBuffer().append("<th colspan='").append(num_fields + 1).append("'>Table: ").append(text).append(" No. of Rows: ").append(num_rows).append(" Row-length: ").append(row_length).append(" (chars) ").append(tab_length).append(" (bytes)</th>").append(RemoteFunctions.CRLF).toString());
				}
				else if (((int)rec_type & STRUCTURE) != 0)
				{
					os.print(new java.lang.StringBuffer().append("<th colspan='").append(num_fields + 1).append("'>Structure: ").append(text).append("</th>").append(RemoteFunctions.CRLF).toString());
				}
				else if (((int)rec_type & REQUEST) != 0)
				{
					os.print(new java.lang.StringBuffer().append("<th colspan='").append(num_fields + 1).append("'>Request: ").append(text).append("</th>").append(RemoteFunctions.CRLF).toString());
				}
				else if (((int)rec_type & RESPONSE) != 0)
				{
					os.print(new java.lang.StringBuffer().append("<th colspan='").append(num_fields + 1).append("'>Response: ").append(text).append("</th>").append(RemoteFunctions.CRLF).toString());
				}
				else if (((int)rec_type & PARAMETER) != 0)
				{
					os.print(new java.lang.StringBuffer().append("<th colspan='").append(num_fields + 1).append("'>Parameters: ").append(text).append("</th>").append(RemoteFunctions.CRLF).toString());
				}
				else if (((int)rec_type & SEGMENT) != 0)
				{
					os.print(new java.lang.StringBuffer().append("<th colspan='").append(num_fields + 1).append("'>Segment: ").append(text).append("</th>").append(RemoteFunctions.CRLF).toString());
				}
				os.println(new java.lang.StringBuffer().append(RemoteFunctions.CRLF).append("</tr>").toString());
				os.println(new java.lang.StringBuffer().append("<tr align='CENTER' bgcolor='").append(tr_header_bgcolor).append("'><th align='left'>Index:</th>").toString());
				{
					int index = 0;
					for (; index < num_fields; index++)
					{
						os.print(new java.lang.StringBuffer().append("<th>").append(index + 1).append("</th>").toString());
					}
				}
				os.println(new java.lang.StringBuffer().append(RemoteFunctions.CRLF).append("</tr>").toString());
				// Each optional header row below is printed only when its print_flags bit is set.
				// Every one has a label cell followed by one cell per field.
				if ((print_flags & RemoteFunctions.MetaData.PRINT_HEADER_NAME) != 0)
				{
					os.println(new java.lang.StringBuffer().append("<tr align='CENTER' bgcolor='").append(tr_header_bgcolor).append("'><th align='left'>Name:</th>").toString());
					{
						int index = 0;
						for (; index < num_fields; index++)
						{
							os.print(new java.lang.StringBuffer().append("<th>").append(name[index]).append("</th>").toString());
						}
					}
					os.println(new java.lang.StringBuffer().append(RemoteFunctions.CRLF).append("</tr>").toString());
				}
				if ((print_flags & RemoteFunctions.MetaData.PRINT_HEADER_TYPE) != 0)
				{
					os.println(new java.lang.StringBuffer().append("<tr align='CENTER' bgcolor='").append(tr_header_bgcolor).append("'><th align='left'>Type:</th>").toString());
					{
						int index = 0;
						for (; index < num_fields; index++)
						{
							os.print(new java.lang.StringBuffer().append("<td>").append(RemoteFunctions.getJCOTypeString((sbyte)type[index])).append("</td>").toString());
						}
					}
					os.println(new java.lang.StringBuffer().append(RemoteFunctions.CRLF).append("</tr>").toString());
				}
				if ((print_flags & RemoteFunctions.MetaData.PRINT_HEADER_LENGTH) != 0)
				{
					os.println(new java.lang.StringBuffer().append("<tr align='CENTER' bgcolor='").append(tr_header_bgcolor).append("'><th align='left'>Size:</th>").toString());
					{
						int index = 0;
						for (; index < num_fields; index++)
						{
							os.print(new java.lang.StringBuffer().append("<td>").append(getLength(index)).append("</td>").toString());
						}
					}
					os.println(new java.lang.StringBuffer().append(RemoteFunctions.CRLF).append("</tr>").toString());
				}
				if ((print_flags & RemoteFunctions.MetaData.PRINT_HEADER_OFFSET) != 0)
				{
					os.println(new java.lang.StringBuffer().append("<tr align='CENTER' bgcolor='").append(tr_header_bgcolor).append("'><th align='left'>Offset:</th>").toString());
					{
						int index = 0;
						for (; index < num_fields; index++)
						{
							os.print(new java.lang.StringBuffer().append("<td>").append(offset[index]).append("</td>").toString());
						}
					}
					os.println(new java.lang.StringBuffer().append(RemoteFunctions.CRLF).append("</tr>").toString());
				}
				if ((print_flags & RemoteFunctions.MetaData.PRINT_HEADER_DECIMALS) != 0)
				{
					os.println(new java.lang.StringBuffer().append("<tr align='CENTER' bgcolor='").append(tr_header_bgcolor).append("'><th align='left'>Decimals:</th>").toString());
					{
						int index = 0;
						for (; index < num_fields; index++)
						{
							os.print(new java.lang.StringBuffer().append("<td>").append((int)decimals[index]).append("</td>").toString());
						}
					}
					os.println(new java.lang.StringBuffer().append(RemoteFunctions.CRLF).append("</tr>").toString());
				}
				// The Default row also needs a defaults array. Null entries show as a non-breaking
				// space so the cell keeps its shape.
				if ((print_flags & RemoteFunctions.MetaData.PRINT_HEADER_DEFAULT) != 0 && defaults != null)
				{
					os.println(new java.lang.StringBuffer().append("<tr align='CENTER' bgcolor='").append(tr_header_bgcolor).append("'><th align='left'>Default:</th>").toString());
					{
						int index = 0;
						for (; index < num_fields; index++)
						{
							os.print(new java.lang.StringBuffer().append("<td>").append(defaults[index] == null? "&nbsp;" : defaults[index]).append("</td>").toString());
						}
					}
					os.println(new java.lang.StringBuffer().append(RemoteFunctions.CRLF).append("</tr>").toString());
				}
				if ((print_flags & RemoteFunctions.MetaData.PRINT_HEADER_INTERNAL_LENGTH) != 0)
				{
					os.println(new java.lang.StringBuffer().append("<tr align='CENTER' bgcolor='").append(tr_header_bgcolor).append("'><th align='left'>Internal Size:</th>").toString());
					{
						int index = 0;
						for (; index < num_fields; index++)
						{
							os.print(new java.lang.StringBuffer().append("<td>").append(length[index]).append("</td>").toString());
						}
					}
					os.println(new java.lang.StringBuffer().append(RemoteFunctions.CRLF).append("</tr>").toString());
				}
				if ((print_flags & RemoteFunctions.MetaData.PRINT_HEADER_INTERNAL_OFFSET) != 0)
				{
					os.println(new java.lang.StringBuffer().append("<tr align='CENTER' bgcolor='").append(tr_header_bgcolor).append("'><th align='left'>Internal Offset:</th>").toString());
					{
						int index = 0;
						for (; index < num_fields; index++)
						{
							os.print(new java.lang.StringBuffer().append("<td>").append(boffset[index]).append("</td>").toString());
						}
					}
					os.println(new java.lang.StringBuffer().append(RemoteFunctions.CRLF).append("</tr>").toString());
				}
				// When only odata holds content, the table ends after the header rows and no value
				// rows or nested records are printed.
				if (data == null || data.Length == 0)
				{
					os.println("</table></font>");
					return ;
				}
				// The row loops below assign the row field, which other field accessors read. Its
				// value is saved here and put back at the end.
				int save = row;
				int iStart = 0;
				// Prints rows iStart to iEnd - 1. If rows were cut off, it adds a "..." row and
				// goes round once more to show only the last row. With 250 rows and a limit of
				// 100, rows 1 to 100 are shown, then "...", then row 250.
				for (; ; )
				{
					{
						for (row = iStart; row < iEnd; row++)
						{
							if (((int)rec_type & TABLE) != 0)
							{
								if (row < num_rows)
								{
									// Row colours alternate between the two configured backgrounds
									// by row parity.
									os.print(new java.lang.StringBuffer().append("<tr bgcolor='").append(bgcolor[row % 2]).append("' align='CENTER'><th align='left'>").toString());
									os.print(row + 1);
									// Table rows with a nonzero opcode entry get a letter after
									// their 1-based number: 1 gives A, 2 gives I, 4 gives U. Other
									// codes add nothing.
									if (opcode != null && row < opcode.Length && opcode[row] != 0)
									{
										switch ((int)opcode[row])
										{
											case 1: 
											{
												os.print("A");
												break;
											}

											case 2: 
											{
												os.print("I");
												break;
											}

											case 4: 
											{
												os.print("U");
												break;
											}

											default: 
											{
												break;
											}
										}
									}
									os.println("</th>");
								}
								else
								{
									os.println(new java.lang.StringBuffer().append("<tr bgcolor='").append(bgcolor[row % 2]).append("' align='CENTER'><th align='left'>").append("HDR").append("</th>").toString());
								}
							}
							else
							{
								// Records that are not tables have no row numbers, so each row is
								// labelled "Value:".
								os.println(new java.lang.StringBuffer().append("<tr bgcolor='").append(bgcolor[row % 2]).append("' align='CENTER'><th align='left'>Value:</th>").toString());
							}
							for (int index = 0; index < num_fields; index++)
							{
								int fieldType = (sbyte)type[index];
								// Optional parameters still flagged as uninitialized print as
								// blank cells, except table fields.
								if (fieldType != RemoteFunctions.TYPE_TABLE && (flags[index] & OPTIONAL_PARAMETER) != 0 && (flags[index] & UNINITIALIZED_PARAMETER) != 0)
								{
									os.print("<td align='left'>&nbsp;");
								}
								else if (fieldType == RemoteFunctions.TYPE_CHAR || fieldType == RemoteFunctions.TYPE_STRING)
								{
									// Character and string values are quoted, so leading or inner
									// spacing stays visible. getHTMLString has already escaped and
									// trimmed them.
									os.print(new java.lang.StringBuffer().append("<td align='left'>\"").append(getHTMLString(index)).append("\"").toString());
								}
								else if (fieldType == RemoteFunctions.TYPE_XSTRING || fieldType == RemoteFunctions.TYPE_NUM || fieldType == RemoteFunctions.TYPE_DATE || fieldType == RemoteFunctions.TYPE_TIME)
								{
									os.print(new java.lang.StringBuffer().append("<td align='left'>").append(getHTMLString(index)).toString());
								}
								else if (fieldType == RemoteFunctions.TYPE_INT || fieldType == RemoteFunctions.TYPE_INT1 || fieldType == RemoteFunctions.TYPE_INT2)
								{
									// Integer types are right-aligned and printed through getInt;
									// float, BCD and byte values are right-aligned and printed
									// through getString.
									os.print(new java.lang.StringBuffer().append("<td align='right'>").append(getInt(index)).toString());
								}
								else if (fieldType == RemoteFunctions.TYPE_FLOAT || fieldType == RemoteFunctions.TYPE_BCD || fieldType == RemoteFunctions.TYPE_BYTE)
								{
									os.print(new java.lang.StringBuffer().append("<td align='right'>").append(getString(index)).toString());
								}
								else if (fieldType == RemoteFunctions.TYPE_STRUCTURE)
								{
									// Structure and table fields print as links to the anchor
									// "name_row" that the second pass creates, labelled with the
									// nested record's name.
									os.print(new java.lang.StringBuffer().append("<td align='center'><a href='#").append(name[index]).append("_").append(row).append("'>").append(getStructure(index).getName()).toString());
								}
								else if (fieldType == RemoteFunctions.TYPE_TABLE)
								{
									os.print(new java.lang.StringBuffer().append("<td align='center'><a href='#").append(name[index]).append("_").append(row).append("'>").append(getTable(index).getName()).toString());
								}
								else if (fieldType == RemoteFunctions.TYPE_STRING || fieldType == RemoteFunctions.TYPE_XSTRING)
								{
									os.print(new java.lang.StringBuffer().append("<td align='center'><a href='#").append(name[index]).append("_").append(row).append("'>").append(getHTMLString(index)).toString());
								}
								else
								{
									// Any other type prints its type name between "??" markers.
									os.print(new java.lang.StringBuffer().append("<td align='center'>??").append(RemoteFunctions.getJCOTypeString((sbyte)type[index])).append("??").toString());
								}
								os.print("</td>");
							}
							os.println(new java.lang.StringBuffer().append(RemoteFunctions.CRLF).append("</tr>").toString());
						}
						// A break here means every row fit within the limit or the final row has
						// just been printed. Otherwise the window is narrowed to the last row.
						if (iEnd >= num_rows)
						{
							break;
						}
						os.println(new java.lang.StringBuffer().append("<tr align='CENTER' bgcolor='").append(tr_header_bgcolor).append("'><th align='left'>...</th>").toString());
						for (int index = 0; index < num_fields; index++)
						{
							os.print("<td>...</td>");
						}
						os.println(new java.lang.StringBuffer().append(RemoteFunctions.CRLF).append("</tr>").toString());
						iStart = num_rows - 1;
						iEnd = num_rows;
					}
				}
				os.println("</table></font>");
				// The second pass uses the same windowing as the first, so every link printed
				// above has a matching anchor below.
				iEnd = java.lang.Math.min(num_rows, maxRows);
				iStart = 0;
				for (; ; )
				{
					{
						for (row = iStart; row < iEnd; row++)
						{
							{
								int index = 0;
								for (; index < num_fields; index++)
								{
									// Inactive fields are skipped here, so no nested output is
									// printed for them.
									if (((int)flags[index] & INACTIVE_PARAMETER) != 0)
									{
										continue;
									}
									if ((sbyte)type[index] == RemoteFunctions.TYPE_TABLE)
									{
										os.print(new java.lang.StringBuffer().append("<a name='").append(name[index]).append("_").append(row).append("'>").toString());
										RemoteFunctions.Table table = (RemoteFunctions.Table)getValue(index);
										// Each nested table or structure is printed by its own
										// printHTML with the field name as caption. Nested records
										// inside it are handled the same way, recursively.
										table.printHTML(os, name[index], 0, print_flags);
									}
									else if ((sbyte)type[index] == RemoteFunctions.TYPE_STRUCTURE)
									{
										os.print(new java.lang.StringBuffer().append("<a name='").append(name[index]).append("_").append(row).append("'>").toString());
										RemoteFunctions.Structure structure = (RemoteFunctions.Structure)getValue(index);
										structure.printHTML(os, name[index], 0, print_flags);
									}
								}
							}
						}
						if (iEnd >= num_rows)
						{
							break;
						}
						iStart = num_rows - 1;
						iEnd = num_rows;
					}
				}
				// Restores the row cursor saved before printing, so callers see it unchanged.
				row = save;
			}

			/// <summary>
			/// Turns a field's string value into HTML cell text. A null value, or one that is empty
			/// after trimming, becomes a single non-breaking space so the cell is not collapsed.
			/// </summary>
			protected internal virtual string getHTMLString(int index) 
			{
				string s = getString(index);
				if (s == null)
				{
					return "&nbsp;";
				}
				s = java.lang.String.instancehelper_trim(s);
				if (java.lang.String.instancehelper_length(s) == 0)
				{
					return "&nbsp;";
				}
				java.lang.StringBuffer retStr = new java.lang.StringBuffer();
				for (int i = 0; i < java.lang.String.instancehelper_length(s); i++)
				{
					int c = java.lang.String.instancehelper_charAt(s, i);
					// After the trim only inner spaces are left, and each becomes &nbsp;. ASCII
					// characters other than '&' (38) and '<' (60) pass through unchanged.
					// Everything else becomes a numeric character reference, so "a<b é" turns into
					// "a&#60;b&nbsp;&#233;".
					if (c == ' ')
					{
						retStr.append("&nbsp;");
					}
					else
					{
						if (c < 128)
						{
							if (c != 38 && c != 60)
							{
								retStr.append((char)c);
								continue;
							}
						}
						retStr.append(new java.lang.StringBuffer().append("&#").append(c).append(";").toString());
					}
				}
				return retStr.toString();
			}

			/// <summary>
			/// Builds an uppercase hex dump of field i in the current row. The start is the field's
			/// byte offset plus row times row_length.
			/// </summary>
			private string decodeHEX(int i) 
			{
				char[] hex = new char[] {'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};
				int offset = boffset[i] + row * row_length;
				// len is the larger of the field's length and twice blength, and each step emits
				// two hex digits.
				int len = java.lang.Math.max(length[i], 2 * blength[i]);
				java.lang.StringBuffer columns = new java.lang.StringBuffer();
				for (int j = 0; j < len; j++)
				{
					// Each data element holds two bytes. An even j takes the high byte (shift by
					// 8) and an odd j takes the low byte, so an element 0x4142 gives "41" then
					// "42".
					int byte_ = data[offset + (j >> 1)] >> (1 - (j & 1) << 3) & 255;
					columns.append(hex[byte_ >> 4 & 15]);
					columns.append(hex[byte_ >> 0 & 15]);
				}
				return columns.toString();
			}

			public virtual void readXML(java.io.Reader reader) 
			{
				// Reads an XML document from reader into this record.
				RemoteFunctions.Record.XMLReader.readXMLDocument(this, reader);
			}
		}
	}
}
