/*
 * Persists and renders a repository's two meta data caches. load replaces the repository's name,
 * function cache and structure cache by reading three serialized objects from a file. writeHTML
 * walks both caches to build one HTML table, using colors read from the RemoteFunctions
 * properties. Both methods work on the same name, function_cache and structure_cache fields, so a
 * load changes what a later writeHTML prints.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;

namespace com.sap.mw.jco
{
	public partial class RemoteFunctions
	{
		public abstract partial class BasicRepository : java.lang.Object, IRepository
		{
			/// <summary>
			/// Synchronized on this instance, so two loads on the same repository cannot interleave
			/// their field assignments.
			/// </summary>
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			[Throws(new string[] { "java.io.IOException" })]
			public virtual void load(string filename)
			{
				// The stream must hold a string, then a Hashtable of function meta data, then a
				// Hashtable of structure meta data, in that order; a different order or type ends
				// in a ClassCastException. Fields assigned before a failure keep their new values.
				ObjectInputStream objectInputStream = new ObjectInputStream(new FileInputStream(filename));
				try
				{
					this.name = (string)objectInputStream.readObject();
					this.function_cache = (Hashtable)objectInputStream.readObject();
					this.structure_cache = (Hashtable)objectInputStream.readObject();
				}
				catch (ClassNotFoundException ex)
				{
					// Only the message is carried over, so callers see a missing class as a plain
					// IOException.
					throw new IOException(ex.getMessage());
				}
				finally
				{
					// Runs on success and on failure, so the file is closed either way.
					objectInputStream.close();
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void writeHTML(string html_filename)
			{
				try
				{
					// Only opening the file can raise the IOException caught below, because
					// PrintWriter reports its own write errors through checkError instead of
					// throwing.
					PrintWriter printWriter = new PrintWriter(new FileWriter(html_filename));
					printWriter.println("<html><head></head>");
					printWriter.println(new StringBuffer().append("<body bgcolor='").append(RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_BACKGROUND)).append("'>").toString());
					string tableBackground = RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_TABLE_HEADER_BACKGROUND2);
					string headerBackground = RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_TABLE_HEADER_BACKGROUND3);
					printWriter.println(new StringBuffer().append("<table border='0' bgcolor='").append(tableBackground).append("' width='100%'>").append(RemoteFunctions.CRLF).toString());
					printWriter.println(new StringBuffer().append("<tr align='CENTER' bgcolor='").append(headerBackground).append("'><th align='left'>Name:</th>").toString());
					printWriter.println(new StringBuffer().append("<tr align='LEFT' bgcolor='").append(headerBackground).append("'>").append(this.function_cache.size()).append(" Function Cache Entries</tr>").append(RemoteFunctions.CRLF).toString());
					// Function entries are enumerated by value and titled with MetaData.getName();
					// structure entries below are enumerated by key and titled with the key
					// itself.
					Enumeration enumeration = this.function_cache.elements();
					while (enumeration.hasMoreElements())
					{
						MetaData metaData = (MetaData)enumeration.nextElement();
						printWriter.println(new StringBuffer().append("<tr align='LEFT' bgcolor='").append(headerBackground).append("'>").append(metaData.getName()).append("</tr><tr>").append(RemoteFunctions.CRLF).toString());
						metaData.printHTML(printWriter, metaData, 0);
						printWriter.println(new StringBuffer().append(RemoteFunctions.CRLF).append("</tr>").append(RemoteFunctions.CRLF).toString());
					}
					printWriter.println(new StringBuffer().append("<tr align='LEFT' bgcolor='").append(headerBackground).append("'>").append(this.structure_cache.size()).append(" Structure Cache Entries</tr>").append(RemoteFunctions.CRLF).toString());
					Enumeration keys = this.structure_cache.keys();
					while (keys.hasMoreElements())
					{
						string structureName = (string)keys.nextElement();
						MetaData metaData = (MetaData)this.structure_cache.get(structureName);
						printWriter.println(new StringBuffer().append("<tr align='LEFT' bgcolor='").append(headerBackground).append("'>").append(structureName).append("</tr><tr>").append(RemoteFunctions.CRLF).toString());
						metaData.printHTML(printWriter, metaData, 0);
						printWriter.println(new StringBuffer().append(RemoteFunctions.CRLF).append("</tr>").append(RemoteFunctions.CRLF).toString());
					}
					printWriter.println("</table></body></html>");
					printWriter.close();
				}
				catch (IOException)
				{
					// A file that cannot be opened becomes a ConversionException naming the
					// repository and the target path.
					throw new RemoteFunctions.ConversionException(new StringBuffer().append("Cannot write repository ").append(this.getName()).append(" to HTML file ").append(html_filename).toString());
				}
			}
		}
	}
}
