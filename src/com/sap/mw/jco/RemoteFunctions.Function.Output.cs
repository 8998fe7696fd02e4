/*
 * Renders a function's name and its import, export and table parameter lists as an HTML page or a
 * UTF-8 XML document, and provides setters, exception lookup and a text dump. The file-name
 * overloads of writeHTML and writeXML open the file, delegate to the stream overloads and turn
 * failures into ConversionException. HTML colors and fonts are read from RemoteFunctions
 * properties on each call. Setting a parameter list gives it a default record name when it has
 * none.
 */
using System;
namespace com
{
	namespace sap
	{
		namespace mw
		{
			namespace jco
			{
				using Date = java.util.Date;
				using XMLWriterBase = com.sap.mw.jco.util.XMLWriterBase;
				public partial class RemoteFunctions : java.lang.Object
				{
					public partial class Function
					{
						/// <summary>
						/// Emits one bordered table: a header row with the name and the current
						/// date, then three section rows. A section whose list is null or has no
						/// fields shows None. Closing the PrintWriter at the end also closes the
						/// supplied writer.
						/// </summary>
						public virtual void  writeHTML(java.io.Writer writer)
						{
							System.String table_header_color = RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_TABLE_HEADER_BACKGROUND1);
							System.String table_foreground_color = RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_TABLE_HEADER_FOREGROUND1);
							System.String page_foreground_color = RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_FONT_FACE);
							System.String font_size = RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_FONT_SIZE);
							
							java.io.PrintWriter pw = new java.io.PrintWriter(writer);
							
							pw.println("<html><head></head>");
							pw.println("<body bgcolor='" + RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_BACKGROUND) + "'>");
							pw.println("<font face='" + page_foreground_color + "' size='" + font_size + "'>");
							
							pw.println("<table width='100%' border='1' bgcolor='" + table_header_color + "'>");
							
							pw.println("<tr align='left'><td><b><font color='" + table_foreground_color + "'>" + name + "&nbsp;&nbsp;&nbsp;Date: " + new Date() + "</font></b></td></tr>");
							
							
							pw.println("<tr align='left'><td><b><font color='" + table_foreground_color + "'>Input Parameters</font></b></td></tr>");
							pw.println("<tr align='left'><td>");
							if (import_parameters != null && import_parameters.getFieldCount() > 0)
								import_parameters.printHTML(pw);
							else
								pw.print("None");
							pw.println("</td></tr>");
							
							pw.println("<tr align='left'><td><b><font color='" + table_foreground_color + "'>Output Parameters</font></b></td></tr>");
							pw.println("<tr align='left'><td>");
							if (export_parameters != null && export_parameters.getFieldCount() > 0)
								export_parameters.printHTML(pw);
							else
								pw.print("None");
							pw.println("</td></tr>");
							
							pw.println("<tr align='left'><td><b><font color='" + table_foreground_color + "'>Table Parameters</font></b></td></tr>");
							pw.println("<tr align='left'><td>");
							if (table_parameters != null && table_parameters.getFieldCount() > 0)
								table_parameters.printHTML(pw);
							else
								pw.print("None");
							pw.println("</td></tr>");
							
							pw.println("</table></font></body></html>");
							pw.close();
						}
						
						/// <summary>
						/// Wraps the stream in a UTF-8 writer so the bytes match the declared
						/// encoding. The escaped function name becomes the root element, and each
						/// non-null list contributes its own XML. The writers are flushed but not
						/// closed, leaving the caller's stream open.
						/// </summary>
						protected internal virtual void  writeXML(java.io.OutputStream output_stream)
						{
							XMLWriterBase xlib = new XMLWriterBase();
							
							java.io.OutputStreamWriter osw = new java.io.OutputStreamWriter(output_stream, "UTF-8");
							java.io.PrintWriter writer = new java.io.PrintWriter(osw);
							
							writer.println("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
							writer.println("<" + xlib.escape(getName()) + ">");
							
							if (getImportParameterList() != null) writer.println(getImportParameterList().toXML());
							if (getExportParameterList() != null) writer.println(getExportParameterList().toXML());
							if (getTableParameterList() != null) writer.println(getTableParameterList().toXML());
							
							writer.println("</" + xlib.escape(getName()) + ">");
							
							writer.flush();
							osw.flush();
						}
						
						/// <summary>
						/// All three lists start null, and writeHTML, writeXML and toString each
						/// handle that case.
						/// </summary>
						public Function(string name) : this(name, (ParameterList) null, (ParameterList) null, (ParameterList) null)
						{
						}
						public virtual void  setName(string name)
						{
							this.name = name;
						}
						
						public virtual void  setImportParameterList(ParameterList import_parameters)
						{
							// The list must not be null, since its record name is read first. A
							// list without a record name is named INPUT, and an existing name is
							// kept.
							if (import_parameters.rec_name == null)
								import_parameters.rec_name = "INPUT";
							this.import_parameters = import_parameters;
						}
						
						public virtual void  setExportParameterList(ParameterList export_parameters)
						{
							if (export_parameters.rec_name == null)
								export_parameters.rec_name = "OUTPUT";
							this.export_parameters = export_parameters;
						}
						
						public virtual void  setTableParameterList(ParameterList table_parameters)
						{
							if (table_parameters.rec_name == null)
								table_parameters.rec_name = "OUTPUT";
							this.table_parameters = table_parameters;
						}
						public virtual void  setExceptionList(AbapException[] exception_list)
						{
							this.exception_list = exception_list;
						}
						
						/// <summary>
						/// Keys match case-insensitively. A new AbapException is returned instead
						/// of the stored one, and if the stored one has no message, its key is used
						/// as the message. The result is null when there is no list or no match.
						/// </summary>
						public virtual AbapException getException(string key)
						{
							if (exception_list == null)
								return null;
							
							for (int i = 0; i < exception_list.Length; i++)
								if (string.Equals(exception_list[i].getKey(), key, StringComparison.OrdinalIgnoreCase))
								{
									AbapException old_exc = exception_list[i];
									
									return new AbapException(old_exc.getKey(), old_exc.getMessage() != null?old_exc.getMessage():old_exc.getKey());
								}
							return null;
						}
						
						/// <summary>
						/// valueOf prints null for a missing list, so every section line appears
						/// even when empty. Exception keys are listed only when an exception list
						/// is set.
						/// </summary>
						public override string toString()
						{
							java.lang.StringBuffer result = new java.lang.StringBuffer();
							
							result.append("Name:   " + getName() + CRLF);
							result.append("Input:  \n" + java.lang.String.valueOf(import_parameters) + CRLF);
							result.append("Output: \n" + java.lang.String.valueOf(export_parameters) + CRLF);
							result.append("Tables: \n" + java.lang.String.valueOf(table_parameters) + CRLF);
							
							if (exception_list != null)
							{
								result.append("Exceptions: \n");
								
								for (int i = 0;i < exception_list.Length;i++)
									result.append(exception_list[i].getKey() + CRLF);
							}
							
							return result.ToString();
						}
						
						public virtual void  writeHTML(string html_filename)
						{
							java.io.FileWriter writer = null;
							try
							{
								// The assignment inside the call lets the catch close the file
								// writer if writing fails partway. On success the delegate has
								// already closed it through its PrintWriter. Any failure,
								// including failure to open the file, becomes a
								// ConversionException that does not carry the original cause.
								this.writeHTML(writer = new java.io.FileWriter(html_filename));
							}
							catch (System.Exception)
							{
								{
									if (writer != null)
										writer.close();
									throw new ConversionException("Cannot write function " + getName() + " to HTML file " + html_filename);
								}
							}
						}
						
						public virtual void  writeXML(string xml_filename)
						{
							java.io.FileOutputStream new_output_stream = null;
							try
							{
								// Only IOException is converted to ConversionException. The
								// finally block closes the file stream on success and on failure,
								// since the stream overload leaves it open.
								new_output_stream = new java.io.FileOutputStream(xml_filename);
								this.writeXML(new_output_stream);
							}
							catch (java.io.IOException)
							{
								{
									throw new ConversionException("Cannot write function " + getName() + " to XML file " + xml_filename);
								}
							}
							finally
							{
								if (new_output_stream != null)
									new_output_stream.close();
							}
						}
					}
				}
			}
		}
	}
}
