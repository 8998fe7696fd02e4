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
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			[Throws(new string[] { "java.io.IOException" })]
			public virtual void load(string filename)
			{
				ObjectInputStream objectInputStream = new ObjectInputStream((InputStream)new FileInputStream(filename));
				try
				{
					this.name = (string)objectInputStream.readObject();
					this.function_cache = (Hashtable)objectInputStream.readObject();
					this.structure_cache = (Hashtable)objectInputStream.readObject();
				}
				catch (ClassNotFoundException ex)
				{
					throw new IOException(ex.getMessage());
				}
				finally
				{
					objectInputStream.close();
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void writeHTML(string html_filename)
			{
				try
				{
					PrintWriter printWriter = new PrintWriter((Writer)new FileWriter(html_filename));
					printWriter.println("<html><head></head>");
					PrintWriter printWriter2 = printWriter;
					printWriter2.println(new StringBuffer().append("<body bgcolor='").append(RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_BACKGROUND)).append("'>").toString());
					string property2 = RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_TABLE_HEADER_BACKGROUND2);
					string property3 = RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_TABLE_HEADER_BACKGROUND3);
					RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_TABLE_BORDER);
					RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_FONT_FACE);
					RemoteFunctions.getProperty(RemoteFunctions.JCO_HTML_FONT_SIZE);
					PrintWriter printWriter3 = printWriter;
					printWriter3.println(new StringBuffer().append("<table border='0' bgcolor='").append(property2).append("' width='100%'>").append(RemoteFunctions.CRLF).toString());
					PrintWriter printWriter4 = printWriter;
					printWriter4.println(new StringBuffer().append("<tr align='CENTER' bgcolor='").append(property3).append("'><th align='left'>Name:</th>").toString());
					PrintWriter printWriter5 = printWriter;
					printWriter5.println(new StringBuffer().append("<tr align='LEFT' bgcolor='").append(property3).append("'>").append(this.function_cache.size()).append(" Function Cache Entries</tr>").append(RemoteFunctions.CRLF).toString());
					Enumeration enumeration = this.function_cache.elements();
					while (enumeration.hasMoreElements())
					{
						MetaData metaData = (MetaData)enumeration.nextElement();
						PrintWriter printWriter6 = printWriter;
						printWriter6.println(new StringBuffer().append("<tr align='LEFT' bgcolor='").append(property3).append("'>").append(metaData.getName()).append("</tr><tr>").append(RemoteFunctions.CRLF).toString());
						metaData.printHTML(printWriter, (IMetaData)metaData, 0);
						PrintWriter printWriter7 = printWriter;
						printWriter7.println(new StringBuffer().append(RemoteFunctions.CRLF).append("</tr>").append(RemoteFunctions.CRLF).toString());
					}
					PrintWriter printWriter8 = printWriter;
					printWriter8.println(new StringBuffer().append("<tr align='LEFT' bgcolor='").append(property3).append("'>").append(this.structure_cache.size()).append(" Structure Cache Entries</tr>").append(RemoteFunctions.CRLF).toString());
					Enumeration enumeration2 = this.structure_cache.keys();
					while (enumeration2.hasMoreElements())
					{
						string text = (string)enumeration2.nextElement();
						MetaData metaData = (MetaData)this.structure_cache.get((object)text);
						PrintWriter printWriter9 = printWriter;
						printWriter9.println(new StringBuffer().append("<tr align='LEFT' bgcolor='").append(property3).append("'>").append(text).append("</tr><tr>").append(RemoteFunctions.CRLF).toString());
						metaData.printHTML(printWriter, (IMetaData)metaData, 0);
						PrintWriter printWriter10 = printWriter;
						printWriter10.println(new StringBuffer().append(RemoteFunctions.CRLF).append("</tr>").append(RemoteFunctions.CRLF).toString());
					}
					printWriter.println("</table></body></html>");
					printWriter.close();
				}
				catch (IOException)
				{
					throw new RemoteFunctions.ConversionException(new StringBuffer().append("Cannot write repository ").append(this.getName()).append(" to HTML file ").append(html_filename).toString());
				}
			}
		}
	}
}
