using System;
using System.Text;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions : java.lang.Object
	{
		/// <summary> The MetaData class is a container for runtime type information about a table.
		/// 
		/// This information is the names and value representation types of each of the fields
		/// in this type. One MetaData can also hold sub-type information called structures. These 
		/// structures can include the same name/type info about fields as the overall MetaData, and
		/// it may even have further nested structures and multi-dimensional tables as part of it.
		/// 
		/// The two primary key pieces of information in a MetaData object are name and type.
		/// </summary>
		/// <seealso cref="com.sap.mw.jco.RemoteFunctions.Table">
		/// </seealso>
		public partial class MetaData : java.lang.Object, com.sap.mw.jco.IMetaData, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
		{
			/// <summary> toString - Return all type info as a string.
			/// 
			/// </summary>
			/// <returns> metadata in string format
			/// 
			/// </returns>
			protected internal virtual System.String toString(int level)
			{
				// Builds one CRLF-terminated line per field: indent, name, table name, type char,
				// char length, byte offset and decimals, then the optional columns. A type with no
				// fields yields an empty string.
				int field_count = getFieldCount();
				System.Text.StringBuilder str = new System.Text.StringBuilder();
				for (int i = 0; i < field_count; i++)
				{
					int k = 0;
					
					// The indent is 10 spaces per nesting level, so level 2 gives 20 spaces.
					for (; k < level * 10; k++)
						str.Append(' ');
					
					str.Append(name[i]);
					int j = name[i].Length;
					
					// The name is padded to 32 columns. A name of 32 chars or more gets no
					// padding, which shifts every later column of that line.
					for (k = j; k < 32; k++)
						str.Append(' ');
					
					str.Append(',');
					if (tab_meta[i] != null && tab_meta[i] is System.String)
					{
						str.Append((System.String) tab_meta[i]);
						j = ((System.String) tab_meta[i]).Length;
						
						for (k = j; k < 32; k++)
							str.Append(' ');
					}
					else
					{
						// Without a string table name, 32 blanks keep the following columns lined
						// up with rows that have one.
						for (k = 0; k < 32; k++)
							str.Append(' ');
					}
					
					str.Append(',');
					str.Append(com.sap.mw.jco.RemoteFunctions.getJCOTypeChar((sbyte) type[i]));
					str.Append(',');
					str.Append(blength[i]);
					str.Append(',');
					str.Append(boffset[i]);
					str.Append(',');
					// decimals is stored as a byte, so the cast prints it signed.
					str.Append((int) (sbyte) decimals[i]);
					// The defaults and description columns appear only when those arrays exist. A
					// field without a value prints a single space, so every field has the same
					// column count.
					if (defaults != null)
					{
						str.Append(',');
						str.Append(getDefault(i) == null?" ":getDefault(i));
					}
					
					if (description != null)
					{
						str.Append(',');
						str.Append(getDescription(i) == null?" ":getDescription(i));
					}
					
					if (isImport(i))
					{
						str.Append(',');
						str.Append("IMPORT");
					}
					
					if (isExport(i))
					{
						str.Append(',');
						str.Append("EXPORT");
					}
					
					if (isOptional(i))
					{
						str.Append(',');
						str.Append("OPTIONAL");
					}
					
					if (isActive(i) == false)
					{
						str.Append(',');
						str.Append("INACTIVE");
					}
					
					// Nested metadata starts on the next line and ends each of its own fields with
					// a CRLF. A string table name is repeated as the last column.
					if (tab_meta[i] != null && tab_meta[i] is com.sap.mw.jco.RemoteFunctions.MetaData)
					{
						str.Append(com.sap.mw.jco.RemoteFunctions.CRLF);
						str.Append(((com.sap.mw.jco.RemoteFunctions.MetaData) tab_meta[i]).toString(level + 1));
					}
					else if (tab_meta[i] != null && tab_meta[i] is System.String)
					{
						str.Append(',');
						str.Append((System.String) tab_meta[i]);
						str.Append(com.sap.mw.jco.RemoteFunctions.CRLF);
					}
					else
						str.Append(com.sap.mw.jco.RemoteFunctions.CRLF);
				}
				
				return str.ToString();
			}
			
			/// <summary> Get the number of fields that this type contains.
			/// 
			/// </summary>
			/// <returns> Field count of this type.
			/// 
			/// </returns>
			public virtual int getFieldCount()
			{
				return num_fields;
			}
			
			/// <summary> Return the defaults value of one field in this type.
			/// 
			/// </summary>
			/// <param name="index"> Index of the field
			/// 
			/// </param>
			/// <returns> The default value of the field, or null if none are known.
			/// 
			/// </returns>
			public virtual System.String getDefault(int index)
			{
				// Returns null for every index when no field has a default. Otherwise the array is
				// indexed directly.
				return (defaults == null)?null:defaults[index];
			}
			
			/// <summary> Return the description of one field in this type.
			/// 
			/// </summary>
			/// <param name="index"> Index of the field
			/// 
			/// </param>
			/// <returns> The description of the field, or null if none are known.
			/// 
			/// </returns>
			public virtual System.String getDescription(int index)
			{
				return (description == null)?null:description[index];
			}
			
			/// <summary> Is the field an import parameter?
			/// 
			/// </summary>
			/// <param name="index"> Field index
			/// 
			/// </param>
			/// <returns> True = the field is an import parameter, False otherwise.
			/// </returns>
			public virtual bool isImport(int index)
			{
				return (flags[index] & IMPORT_PARAMETER) != 0;
			}
			
			/// <summary> Is the field an export parameter?
			/// 
			/// </summary>
			/// <param name="index"> Field index
			/// 
			/// </param>
			/// <returns> True = the field is an export parameter, False otherwise.
			/// </returns>
			public virtual bool isExport(int index)
			{
				return (flags[index] & EXPORT_PARAMETER) != 0;
			}
			
			/// <summary> Is the field an optional parameter?
			/// 
			/// </summary>
			/// <param name="index"> Field index
			/// 
			/// </param>
			/// <returns> True = the field is an optional parameter, False otherwise.
			/// </returns>
			public virtual bool isOptional(int index)
			{
				return (flags[index] & OPTIONAL_PARAMETER) != 0;
			}
			
			/// <summary> Is the field active?
			/// 
			/// </summary>
			/// <param name="index"> Field index
			/// 
			/// </param>
			/// <returns> True = the field is active, False otherwise.
			/// </returns>
			public virtual bool isActive(int index)
			{
				// The test is inverted: the bit marks a field as inactive, so a field with no
				// flags is active.
				return (flags[index] & INACTIVE_PARAMETER) == 0;
			}
			
			
			public virtual void  writeHTML(java.io.Writer writer)
			{
				// Closing the PrintWriter also closes the writer passed in, so the caller cannot
				// write to it afterwards.
				java.io.PrintWriter os = new java.io.PrintWriter(writer);
				os.println("<html><head></head>");
                os.println(new StringBuilder().Append("<body bgcolor='").Append(com.sap.mw.jco.RemoteFunctions.getProperty(com.sap.mw.jco.RemoteFunctions.JCO_HTML_BACKGROUND)).Append("'>").ToString());
				// Starts at level 0, so the outer table gets no forced width.
				printHTML(os, (com.sap.mw.jco.IMetaData) this, 0);
				os.println("</body></html>");
				os.close();
			}
			
			protected internal virtual void printHTML(java.io.PrintWriter os, com.sap.mw.jco.IMetaData m, int level)
			{
				// The default prints every header row.
				printHTML(os, m, level, PRINT_HEADER_ALL);
			}
			
			protected internal virtual void  printHTML(java.io.PrintWriter os, com.sap.mw.jco.IMetaData m, int level, int print_flags)
			{
				// Colours, border and font come from global properties and are read again on every
				// recursive call.
				System.String table_header_bg1 = com.sap.mw.jco.RemoteFunctions.getProperty(com.sap.mw.jco.RemoteFunctions.JCO_HTML_TABLE_HEADER_BACKGROUND2);
				System.String table_header_bg2 = com.sap.mw.jco.RemoteFunctions.getProperty(com.sap.mw.jco.RemoteFunctions.JCO_HTML_TABLE_HEADER_BACKGROUND3);
				System.String table_border = com.sap.mw.jco.RemoteFunctions.getProperty(com.sap.mw.jco.RemoteFunctions.JCO_HTML_TABLE_BORDER);
				System.String font_face = com.sap.mw.jco.RemoteFunctions.getProperty(com.sap.mw.jco.RemoteFunctions.JCO_HTML_FONT_FACE);
				System.String font_size = com.sap.mw.jco.RemoteFunctions.getProperty(com.sap.mw.jco.RemoteFunctions.JCO_HTML_FONT_SIZE);
				int fields = m.getFieldCount();
				System.String meta_name = m.getName();
				
				// The byte length goes into the caption only when it is known, e.g.
				// "ITEM&nbsp;&nbsp;[120&nbsp;bytes]".
				if (m.getTabLength() > 0)
                    meta_name = new StringBuilder().Append(meta_name).Append("&nbsp;&nbsp;[").Append(System.Convert.ToString(m.getTabLength())).Append("&nbsp;bytes]").ToString();
				
                // One font element is opened per call and closed together with the last table at
                // the end of the method.
                os.println(new StringBuilder().Append("<font face='").Append(font_face).Append("' size='").Append(font_size).Append("'>").ToString());

                // Nested tables (level > 0) stretch to the width of the cell that holds them.
                os.println(new StringBuilder().Append("<table border='").Append(table_border).Append("' bgcolor='").Append(table_header_bg1).Append("'").Append(level <= 0 ? "" : " width='100%'").Append(">").ToString());
				
				os.println("<tr align='LEFT'>");
                // colspan is fields + 1, one label column plus one column per field: 5 fields span
                // 6 columns.
                os.print(new StringBuilder().Append("<th colspan='").Append(fields + 1).Append("'>").Append(meta_name == null ? "" : meta_name).Append("</th>").Append(com.sap.mw.jco.RemoteFunctions.CRLF).ToString());
                os.println(new StringBuilder().Append(com.sap.mw.jco.RemoteFunctions.CRLF).Append("</tr>").ToString());
				
				// First row of the table - the index of the fields in this record
                os.println(new StringBuilder().Append("<tr align='CENTER' bgcolor='").Append(table_header_bg2).Append("'><th align='left'>Index:</th>").ToString());
				// Indexes are shown 1-based.
				for (int i = 0; i < fields; i++)
                    os.print(new StringBuilder().Append("<th>").Append(i + 1).Append("</th>").ToString());
                os.println(new StringBuilder().Append(com.sap.mw.jco.RemoteFunctions.CRLF).Append("</tr>").ToString());
				
				if ((print_flags & PRINT_HEADER_NAME) != 0)
				{
					// Second row of the table - the name of each field
                    os.println(new StringBuilder().Append("<tr align='CENTER' bgcolor='").Append(table_header_bg2).Append("'><th align='left'>Name:</th>").ToString());
					for (int i = 0; i < fields; i++)
                        os.print(new StringBuilder().Append("<th>").Append(m.getName(i)).Append("</th>").ToString());
                    os.println(new StringBuilder().Append(com.sap.mw.jco.RemoteFunctions.CRLF).Append("</tr>").ToString());
				}
				
				if ((print_flags & PRINT_HEADER_TYPE) != 0)
				{
					// Third row of the table - the types of each field
                    os.println(new StringBuilder().Append("<tr align='CENTER' bgcolor='").Append(table_header_bg2).Append("'><th align='left'>Type:</th>").ToString());
					for (int i = 0; i < fields; i++)
                        os.print(new StringBuilder().Append("<td>").Append(com.sap.mw.jco.RemoteFunctions.getJCOTypeString(m.getType(i))).Append("</td>").ToString());
                    os.println(new StringBuilder().Append(com.sap.mw.jco.RemoteFunctions.CRLF).Append("</tr>").ToString());
				}
				
				if ((print_flags & PRINT_HEADER_LENGTH) != 0)
				{
					// Fourth row of the table - the size of each field
                    os.println(new StringBuilder().Append("<tr align='CENTER' bgcolor='").Append(table_header_bg2).Append("'><th align='left'>Size:</th>").ToString());
					for (int i = 0; i < fields; i++)
                        os.print(new StringBuilder().Append("<td>").Append(m.getLength(i)).Append("</td>").ToString());
                    os.println(new StringBuilder().Append(com.sap.mw.jco.RemoteFunctions.CRLF).Append("</tr>").ToString());
				}
				
				if ((print_flags & PRINT_HEADER_OFFSET) != 0)
				{
					// Field byte offset
                    os.println(new StringBuilder().Append("<tr align='CENTER' bgcolor='").Append(table_header_bg2).Append("'><th align='left'>Offset:</th>").ToString());
					for (int i = 0; i < fields; i++)
                        os.print(new StringBuilder().Append("<td>").Append(m.getOffset(i)).Append("</td>").ToString());
                    os.println(new StringBuilder().Append(com.sap.mw.jco.RemoteFunctions.CRLF).Append("</tr>").ToString());
				}
				
				if ((print_flags & PRINT_HEADER_DECIMALS) != 0)
				{
					// Field decimal precision
                    os.println(new StringBuilder().Append("<tr align='CENTER' bgcolor='").Append(table_header_bg2).Append("'><th align='left'>Decimals:</th>").ToString());
					for (int i = 0; i < fields; i++)
                        os.print(new StringBuilder().Append("<td>").Append(m.getDecimals(i)).Append("</td>").ToString());
                    os.println(new StringBuilder().Append(com.sap.mw.jco.RemoteFunctions.CRLF).Append("</tr>").ToString());
				}
				
				if ((print_flags & PRINT_HEADER_DEFAULT) != 0)
				{
					// default values
                    os.println(new StringBuilder().Append("<tr align='CENTER' bgcolor='").Append(table_header_bg2).Append("'><th align='left'>Default:</th>").ToString());
					for (int i = 0; i < fields; i++)
                        os.print(new StringBuilder().Append("<td>").Append(m.getDefault(i) == null ? "&nbsp;" : m.getDefault(i)).Append("</td>").ToString());
                    os.println(new StringBuilder().Append(com.sap.mw.jco.RemoteFunctions.CRLF).Append("</tr>").ToString());
				}
				
				// Finds the first field with nested metadata. The extra row is written only if at
				// least one exists, so flat types get no empty row.
				int j = 0;
				
				for (; j < fields; j++)
				{
					if (m.getMetaData(j) != null)
						break;
				}
				
				if (j < fields)
				{
					// table names
                    os.println(new StringBuilder().Append("<tr align='CENTER' bgcolor='").Append(table_header_bg2).Append("'><th align='left'>&nbsp;</th>").ToString());
					
					for (int i = 0; i < fields; i++)
					{
						if (m.getMetaData(i) != null)
						{
							os.println("<td align='center' valign='top'>");
							// Recurses with the same flags, so nested tables show the same header
							// rows.
							printHTML(os, m.getMetaData(i), level + 1, print_flags);
							os.println("</td>");
						}
						else
							os.println("<td align='left'>&nbsp;</td>");
					}
                    os.println(new StringBuilder().Append(com.sap.mw.jco.RemoteFunctions.CRLF).Append("</tr>").ToString());
				}
				
				// Type1 data goes into a second table after the main one. The main table is closed
				// here, and the final "</table></font>" then closes this second table.
				if ((object) m is com.sap.mw.jco.RemoteFunctions.MetaData && ((com.sap.mw.jco.RemoteFunctions.MetaData) m).type1_data != null)
				{
					os.println("</table>");
					com.sap.mw.jco.RemoteFunctions.MetaData.Type1Data type1_data = ((com.sap.mw.jco.RemoteFunctions.MetaData) m).type1_data;
					
                    os.println(new StringBuilder().Append("<table border='").Append(table_border).Append("' bgcolor='").Append(table_header_bg1).Append("'").Append(level <= 0 ? "" : " width='100%'").Append(">").ToString());
					
					os.println("<tr align='LEFT'>");
                    // The caption repeats the outer name, with colspan taken from the type1 field
                    // count.
                    os.print(new StringBuilder().Append("<th colspan='").Append(type1_data.num_fields + 1).Append("'>").Append(meta_name == null ? "" : meta_name).Append("</th>").Append(com.sap.mw.jco.RemoteFunctions.CRLF).ToString());
                    os.println(new StringBuilder().Append(com.sap.mw.jco.RemoteFunctions.CRLF).Append("</tr>").ToString());
					
					// First row of the table - the index of each field
                    os.println(new StringBuilder().Append("<tr align='CENTER' bgcolor='").Append(table_header_bg2).Append("'><th align='left'>Index:</th>").ToString());
					for (int i = 0; i < type1_data.num_fields; i++)
                        os.print(new StringBuilder().Append("<th>").Append(i + 1).Append("</th>").ToString());
                    os.println(new StringBuilder().Append(com.sap.mw.jco.RemoteFunctions.CRLF).Append("</tr>").ToString());
					
					if ((print_flags & PRINT_HEADER_NAME) != 0)
					{
						// Second row of the table - the name of each field
                        os.println(new StringBuilder().Append("<tr align='CENTER' bgcolor='").Append(table_header_bg2).Append("'><th align='left'>Name:</th>").ToString());
						for (int i = 0; i < type1_data.num_fields; i++)
                            os.print(new StringBuilder().Append("<th>").Append(type1_data.name[i]).Append("</th>").ToString());
                        os.println(new StringBuilder().Append(com.sap.mw.jco.RemoteFunctions.CRLF).Append("</tr>").ToString());
					}
					
					if ((print_flags & PRINT_HEADER_TYPE) != 0)
					{
						// Third row of the table - the types of each field
                        os.println(new StringBuilder().Append("<tr align='CENTER' bgcolor='").Append(table_header_bg2).Append("'><th align='left'>Type:</th>").ToString());
						for (int i = 0; i < type1_data.num_fields; i++)
                            os.print(new StringBuilder().Append("<td>").Append(com.sap.mw.jco.RemoteFunctions.getJCOTypeString((sbyte) type1_data.type[i])).Append("</td>").ToString());
                        os.println(new StringBuilder().Append(com.sap.mw.jco.RemoteFunctions.CRLF).Append("</tr>").ToString());
					}
					
					if ((print_flags & PRINT_HEADER_LENGTH) != 0)
					{
						// Fourth row of the table - the actual size value of each field
                        os.println(new StringBuilder().Append("<tr align='CENTER' bgcolor='").Append(table_header_bg2).Append("'><th align='left'>Size:</th>").ToString());
						for (int i = 0; i < type1_data.num_fields; i++)
                            os.print(new StringBuilder().Append("<td>").Append(type1_data.length[i]).Append("</td>").ToString());
                        os.println(new StringBuilder().Append(com.sap.mw.jco.RemoteFunctions.CRLF).Append("</tr>").ToString());
					}
					
					if ((print_flags & PRINT_HEADER_OFFSET) != 0)
					{
						// Fifth row of the table - field offsets
                        os.println(new StringBuilder().Append("<tr align='CENTER' bgcolor='").Append(table_header_bg2).Append("'><th align='left'>Offset:</th>").ToString());
						for (int i = 0; i < type1_data.num_fields; i++)
                            os.print(new StringBuilder().Append("<td>").Append(type1_data.offset[i]).Append("</td>").ToString());
                        os.println(new StringBuilder().Append(com.sap.mw.jco.RemoteFunctions.CRLF).Append("</tr>").ToString());
					}
					
					if ((print_flags & PRINT_HEADER_DECIMALS) != 0)
					{
						// Sixth row - the decimal precision of each field (0 if regular text)
                        os.println(new StringBuilder().Append("<tr align='CENTER' bgcolor='").Append(table_header_bg2).Append("'><th align='left'>Decimals:</th>").ToString());
						for (int i = 0; i < type1_data.num_fields; i++)
                            os.print(new StringBuilder().Append("<td>").Append((int)(sbyte)type1_data.decimals[i]).Append("</td>").ToString());
                        os.println(new StringBuilder().Append(com.sap.mw.jco.RemoteFunctions.CRLF).Append("</tr>").ToString());
					}
				}
				
				os.println("</table></font>");
			}
			
			/// <summary> Default empty MetaData constructor</summary>
			protected internal MetaData():this((System.String) null, 0)
			{
			}
			
			/// <summary> Standard MetaData constructor</summary>
			public MetaData(System.String rec_name):this(rec_name, 0)
			{
			}
			
			/// <summary>
			/// Adds an estimate of this object's memory to size: names at 2 bytes per UTF-16 char,
			/// plus the per-field arrays. Type1 data is counted first when present.
			/// </summary>
			protected internal virtual void  internalSize(com.sap.mw.jco.RemoteFunctions.DataSize size)
			{
				if (isNestedType1Structure() && type1_data != null)
				{
					type1_data.internalSize(size);
				}
				
				// Counts every slot of the name array, that is the capacity, not only num_fields.
				for (int i = name.Length; --i >= 0; )
					size.addMetaDataBytes(name[i].Length * 2);
				
				// four int arrays of num_fields 4-byte elements each
				// three byte arrays of num_fields 1-byte elements each
				size.addMetaDataBytes(num_fields * 4 * 4);
				// For example, 10 fields add 160 + 30 = 190 bytes besides the names.
				size.addMetaDataBytes(num_fields * 1 * 3);
			}
			
			protected internal virtual int getObjectId()
			{
				// base.hashCode is the inherited object hash, not the value-based hashCode below,
				// so two equal MetaData objects still get different ids.
				return base.hashCode();
			}
			
			protected internal virtual System.String getUnicodeTypeAsString()
			{
				// getUnicodeType ORs 1 and 2 per field, so 3 means both kinds were seen and 0
				// means no character-like field. Values outside 0..3 print "error".
				switch ((sbyte) getUnicodeType())
				{
					
					case 0: 
						return "nuc/uc compatible";
					
					case 1: 
						return "nuc";
					
					case 2: 
						return "uc";
					
					case 3: 
						return "mixed";
					
					default: 
						return "error";
					
				}
			}
			
			/// <summary> Determine if this object is equal to another Metadata object.
			/// 
			/// </summary>
			/// <param name="obj">The object to compare to
			/// 
			/// </param>
			/// <returns> true = yes, false = no
			/// </returns>
			public override bool equals(System.Object obj)
			{
				// Only the field layout is compared: type, internal length, name, decimals and
				// nested table name. Record name, offsets, flags, defaults and descriptions are
				// ignored. obj may be any IMetaData.
				if (obj == null || !(obj is com.sap.mw.jco.IMetaData))
				{
					return false;
				}
				com.sap.mw.jco.IMetaData meta = (com.sap.mw.jco.IMetaData) obj;
				// Check field counts
				if (num_fields != meta.getFieldCount())
				{
					return false;
				}
				// Check each field's type and internal size
				for (int idx = 0; idx < num_fields; idx++)
				{
					// The type MUST match
					if ((sbyte) type[idx] != meta.getType(idx))
					{
						return false;
					}
					
					if (length[idx] != meta.getInternalLength(idx))
					{
						return false;
					}
					
					// This is an ordinal, case-sensitive comparison, and two null names compare as
					// equal.
					if (String.CompareOrdinal(name[idx], meta.getName(idx)) != 0)
					{
						return false;
					}
					
					if ((sbyte) decimals[idx] != meta.getDecimals(idx))
					{
						return false;
					}
					
					// Table names are compared only for structure and table fields. Two null names
					// are equal; a null name against a real one is not.
					if ((sbyte) type[idx] == com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE || (sbyte) type[idx] == com.sap.mw.jco.RemoteFunctions.TYPE_TABLE)
					{
						System.String tab1 = getTabName(idx);
						System.String tab2 = meta.getTabName(idx);
						
						if (tab1 != null && tab2 != null && !tab1.Equals(tab2))
							return false;
						
						if (tab1 != null && tab2 == null)
							return false;
						
						if (tab1 == null && tab2 != null)
							return false;
					}
				}
				
				return true;
			}
			
			public override int hashCode()
			{
				// Combines the values that equals compares, each step multiplying by 31. Overflow
				// wraps silently.
				int ret = 1;
				for (int idx = 0; idx < num_fields; idx++)
				{
					ret = 31 * ret + (sbyte) type[idx];
					ret = 31 * ret + length[idx];
					// Uses the Java string hash of the name; a null name adds 0.
					ret = 31 * ret + (name[idx] != null?java.lang.String.instancehelper_hashCode(name[idx]):0);
					ret = 31 * ret + (sbyte) decimals[idx];
					
					if ((sbyte) type[idx] == com.sap.mw.jco.RemoteFunctions.TYPE_STRUCTURE || (sbyte) type[idx] == com.sap.mw.jco.RemoteFunctions.TYPE_TABLE)
					{
						System.String tab = getTabName(idx);
						ret = 31 * ret + (tab != null?java.lang.String.instancehelper_hashCode(tab):0);
					}
				}
				return ret;
			}
			
			/// <summary> Does this metadata contain a field with this name?</summary>
			/// <param name="field_name">The field name we are looking for
			/// 
			/// </param>
			/// <returns> true = yes, false = no
			/// </returns>
			public bool hasField(System.String field_name)
			{
				if (field_name == null)
				{
					return false;
				}
				
				// The index map is rebuilt when missing or when it holds fewer entries than the
				// name array. Duplicate names collapse into one key, so a type with duplicates
				// rebuilds the map on every call, and the last index wins.
				if (hash_of_indices == null || name != null && hash_of_indices.size() < name.Length)
				{
                    hash_of_indices = new java.util.Hashtable(name.Length);
					for (int i = 0; i < name.Length; i++)
						hash_of_indices.put(name[i], new java.lang.Integer(i));
				}
				
				// Only presence is checked; the stored index is not used.
				return hash_of_indices.get(field_name) == null?false:true;
			}
			
			public virtual int getCapacity()
			{
				// Capacity is the length of the parallel arrays, which can be larger than
				// getFieldCount after ensureCapacity.
				if (name == null)
					return 0;
				return name.Length;
			}
		}
	}
}
