/*
 * Gathers version information into titled sections of name/value pairs and renders them as
 * fixed-width text or as an AWT window. The constructor reads the manifest of the jar or class
 * directory that holds this object's class and adds a Java runtime section. Callers can append
 * more sections with addSection before calling show or printTo. show prints text when its first
 * argument is "-stdout" and otherwise builds the window, falling back to text if building it
 * throws. The window's two pictures are unpacked at run time from long arrays set up in the static
 * constructor.
 */
using System;
namespace com.sap.mw.jco.util
{
	public class AboutDialog : global::System.Object
	{
		/// <summary>
		/// Sections in display order. The Java runtime section comes first because the constructor
		/// adds it, and addSection appends after it.
		/// </summary>
		private global::java.util.Vector m_sections;

		private string m_product_name;

		private string m_copyright;

		/// <summary>
		/// Kept apart from m_sections. It is drawn after them, is not counted when aligning entry
		/// names, and is skipped when it has no entries.
		/// </summary>
		private global::com.sap.mw.jco.util.AboutDialog.Section m_manifest;

		/// <summary>
		/// Colors are set once in the static constructor and shared by all instances, for labels,
		/// panels and picture backgrounds.
		/// </summary>
		internal static global::java.awt.Color m_white;

		private static long[] father_son_gif;

		internal static global::java.awt.Color m_grey;

		private static long[] slogan_gif;

		internal static global::java.awt.Color m_orange;

		internal static global::java.awt.Color m_lightgrey;

		/// <summary>
		/// Rule line around each text block. center pads a title to exactly this length when the
		/// title fits.
		/// </summary>
		internal const string HR = "--------------------------------------------------------------------------------------";

		/// <summary>
		/// Returns a "Manifest" section. It is empty when the class location is unknown, when no
		/// manifest entry exists, or when an exception occurs before any line is read. An exception
		/// later keeps the entries added so far.
		/// </summary>
		protected internal virtual global::com.sap.mw.jco.util.AboutDialog.Section getManifest()
		{
			global::com.sap.mw.jco.util.AboutDialog.Section section = new global::com.sap.mw.jco.util.AboutDialog.Section("Manifest");
			global::java.io.FileInputStream file = null;
			try
			{
				string text = this.getOwnFilePath();
				if (text == null)
				{
					return section;
				}
				// For a class loaded from a directory, this path names a directory; opening it as
				// a FileInputStream throws, which leaves the section empty.
				global::java.util.zip.ZipInputStream zipInputStream = new global::java.util.zip.ZipInputStream(file = new global::java.io.FileInputStream(text));
				global::java.util.zip.ZipEntry nextEntry;
				// Scans entries for the manifest, matched ignoring case. Each skipped entry is
				// closed so the next getNextEntry moves on.
				while ((nextEntry = zipInputStream.getNextEntry()) != null)
				{
					if (global::java.lang.String.instancehelper_equalsIgnoreCase(nextEntry.getName(), "META-INF/MANIFEST.MF"))
					{
						break;
					}
					zipInputStream.closeEntry();
				}
				// The loop ran out of entries without finding the manifest.
				if (nextEntry == null)
				{
					return section;
				}
				// The zip stream is now positioned on the manifest entry, so the reader sees only
				// that entry's lines.
				global::java.io.LineNumberReader lineNumberReader = new global::java.io.LineNumberReader(new global::java.io.InputStreamReader(zipInputStream));
				string line;
				while ((line = lineNumberReader.readLine()) != null)
				{
					// Only lines with a colon after the first character become entries.
					// "Main-Class: app.Main" gives key "Main-Class" and value "app.Main", and
					// "Key:" gives an empty value. Lines without a colon, or with one at position
					// 0, are dropped.
					int colon = global::java.lang.String.instancehelper_indexOf(line, ":");
					if (colon > 0)
					{
						string key = global::java.lang.String.instancehelper_trim(global::java.lang.String.instancehelper_substring(line, 0, colon));
						string value;
						if (colon < global::java.lang.String.instancehelper_length(line))
						{
							value = global::java.lang.String.instancehelper_trim(global::java.lang.String.instancehelper_substring(line, colon + 1));
						}
						else
						{
							value = "";
						}
						section.addEntry(key, value);
					}
				}
			}
			catch (global::System.Exception)
			{
			}
			finally
			{
				// Closes the file whether the scan finished, returned early or threw.
				if (file != null)
					file.close();
			}
			return section;
		}

		/// <summary>
		/// Builds the "Java Runtime" section from system properties, in the forms "&lt;os.name&gt;
		/// &lt;os.version&gt; for &lt;os.arch&gt;" and "&lt;java.version&gt; &lt;java.vendor&gt;".
		/// </summary>
		private global::com.sap.mw.jco.util.AboutDialog.Section getJavaVersion()
		{
			global::com.sap.mw.jco.util.AboutDialog.Section section = new global::com.sap.mw.jco.util.AboutDialog.Section("Java Runtime");
			string text = new global::java.lang.StringBuffer().append(global::java.lang.System.getProperty("os.name")).append(" ").append(global::java.lang.System.getProperty("os.version")).append(" for ").append(global::java.lang.System.getProperty("os.arch")).toString();
			string javaVm = new global::java.lang.StringBuffer().append(global::java.lang.System.getProperty("java.version")).append(" ").append(global::java.lang.System.getProperty("java.vendor")).toString();
			// A reader over an empty stream is created only to ask it for the default character
			// encoding's name.
			string encoding = new global::java.io.InputStreamReader(new global::java.io.ByteArrayInputStream(new byte[0])).getEncoding();
			section.addEntry("Operating System", text);
			section.addEntry("Java VM", javaVm);
			section.addEntry("Java Codepage", encoding);
			return section;
		}

		public virtual void addSection(global::com.sap.mw.jco.util.AboutDialog.Section section)
		{
			this.m_sections.addElement(section);
		}

		/// <summary>
		/// Uses the runtime class of this object, so a subclass reports where its own class was
		/// loaded from.
		/// </summary>
		protected internal virtual string getOwnFilePath()
		{
			return global::com.sap.mw.jco.util.AboutDialog.getFilePathToClass(global::ikvm.runtime.Util.getClassFromObject(this));
		}

		/// <summary>
		/// Returns the jar file or class directory that cls was loaded from, as a canonical path.
		/// It returns null when the resource is missing, when the protocol is neither "jar" nor
		/// "file", or when an exception occurs before the URL's file part is taken. After that
		/// point, result keeps its last value, so a later exception returns the partly processed
		/// path.
		/// </summary>
		protected internal static string getFilePathToClass(global::java.lang.Class cls)
		{
			string result = null;
			try
			{
				// Turns the class name into its resource name, so a.b.C becomes "a/b/C.class". Its
				// length is what gets cut from the end of the URL's file part.
				string text = global::java.lang.String.instancehelper_replace(cls.getName(), '.', '/') + ".class";
				global::java.net.URL uri = cls.getClassLoader().getResource(text);
				// A null URL gives a null protocol, which matches neither branch, so null is
				// returned.
				string protocol = (uri == null) ? null : uri.getProtocol();
				if (global::java.lang.String.instancehelper_equals("jar", protocol) || global::java.lang.String.instancehelper_equals("file", protocol))
				{
					result = uri.getFile();
					// A jar URL's file part ends with "!/" plus the resource, so two extra
					// characters go; a file URL loses one "/". For example,
					// "file:/opt/x.jar!/a/b/C.class" loses 11+2 characters and becomes
					// "file:/opt/x.jar", while "/opt/classes/a/b/C.class" loses 11+1 and becomes
					// "/opt/classes".
					result = global::java.lang.String.instancehelper_substring(result, 0, global::java.lang.String.instancehelper_length(result) - global::java.lang.String.instancehelper_length(text) - ((!global::java.lang.String.instancehelper_equals("jar", protocol)) ? 1 : 2));
					if (global::java.lang.String.instancehelper_startsWith(result, "jar:"))
					{
						result = global::java.lang.String.instancehelper_substring(result, 4);
					}
					if (global::java.lang.String.instancehelper_startsWith(result, "file:"))
					{
						// Removes the scheme left over from the jar form, so "file:/opt/x.jar"
						// becomes "/opt/x.jar".
						result = global::java.lang.String.instancehelper_substring(result, 5);
					}
					result = new global::java.io.File(result).getCanonicalPath();
				}
			}
			catch (global::System.Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Writes the text form to standard output with the same layout as printTo, so a change to
		/// one layout needs the same change in the other.
		/// </summary>
		private void printToStdout()
		{
			global::java.lang.System.@out.println(global::com.sap.mw.jco.util.AboutDialog.HR);
			// Headings are centered between '|' borders by center and framed by HR lines.
			global::java.lang.System.@out.println(this.center(this.m_product_name));
			global::java.lang.System.@out.println(this.center(this.m_copyright));
			global::java.lang.System.@out.println(this.center("Version Information"));
			global::java.lang.System.@out.println(global::com.sap.mw.jco.util.AboutDialog.HR);
			// First pass: find the longest entry name over all sections. The manifest is not
			// included because it is not in m_sections.
			int width = 0;
			global::java.util.Enumeration enumeration = this.m_sections.elements();
			while (enumeration.hasMoreElements())
			{
				global::com.sap.mw.jco.util.AboutDialog.Section section = (global::com.sap.mw.jco.util.AboutDialog.Section)enumeration.nextElement();
				for (int i = 0; i < section.getNumEntries(); i++)
				{
					width = global::System.Math.Max(width, global::java.lang.String.instancehelper_length(section.getEntryName(i)));
				}
			}
			// Adding 4 leaves at least four spaces after the colon of the longest name. If
			// "Operating System" (16 characters) is the longest, width is 20 and every value
			// starts at column 22.
			width += 4;
			enumeration = this.m_sections.elements();
			while (enumeration.hasMoreElements())
			{
				global::com.sap.mw.jco.util.AboutDialog.Section section2 = (global::com.sap.mw.jco.util.AboutDialog.Section)enumeration.nextElement();
				global::java.lang.System.@out.println(new global::java.lang.StringBuffer().append(section2.getTitle()).append(":").toString());
				for (int j = 0; j < section2.getNumEntries(); j++)
				{
					string entryName = section2.getEntryName(j);
					int padding = width - global::java.lang.String.instancehelper_length(entryName);
					// The prefix is " name:" and padding fills to width, so " Java VM:" (9
					// characters) gets 20-7 = 13 spaces and its value also starts at column 22.
					global::java.lang.System.@out.print(new global::java.lang.StringBuffer().append(" ").append(entryName).append(":").toString());
					for (int k = 0; k < padding; k++)
					{
						global::java.lang.System.@out.print(" ");
					}
					global::java.lang.System.@out.println(section2.getEntryValue(j));
				}
			}
			global::java.lang.System.@out.println(global::com.sap.mw.jco.util.AboutDialog.HR);
			// The manifest block appears only when it has entries. Its lines are "name: value"
			// without column alignment.
			if (this.m_manifest == null || this.m_manifest.getNumEntries() == 0)
			{
				return;
			}
			global::java.lang.System.@out.println(this.center(this.m_manifest.getTitle()));
			global::java.lang.System.@out.println(global::com.sap.mw.jco.util.AboutDialog.HR);
			for (int l = 0; l < this.m_manifest.getNumEntries(); l++)
			{
				global::java.lang.System.@out.println(new global::java.lang.StringBuffer().append(this.m_manifest.getEntryName(l)).append(": ").append(this.m_manifest.getEntryValue(l)).toString());
			}
			global::java.lang.System.@out.println(global::com.sap.mw.jco.util.AboutDialog.HR);
		}

		/// <summary>
		/// Builds a frame with a GridBagLayout panel of two-column rows and a button bar. If
		/// anything throws, for example when no display is available, the text form is printed
		/// instead.
		/// </summary>
		private void printToWindow()
		{
			try
			{
				// Style 1 is Font.BOLD and style 0 is Font.PLAIN.
				global::java.awt.Font font = new global::java.awt.Font("Helvetica", 1, 16);
				global::java.awt.Font headingFont = new global::java.awt.Font("Helvetica", 1, 14);
				global::java.awt.Font textFont = new global::java.awt.Font("Helvetica", 0, 12);
				global::java.awt.Frame frame = new global::java.awt.Frame(this.m_product_name);
				// Closing this frame ends the process through AboutWindowCloseListener.
				frame.addWindowListener(new global::com.sap.mw.jco.util.AboutWindowCloseListener(this));
				frame.setBackground(global::com.sap.mw.jco.util.AboutDialog.m_white);
				frame.setFont(font);
				global::java.awt.GridBagConstraints gridBagConstraints = new global::java.awt.GridBagConstraints();
				gridBagConstraints.fill = 1;
				gridBagConstraints.weightx = 0f;
				gridBagConstraints.gridwidth = 0;
				gridBagConstraints.gridheight = 1;
				gridBagConstraints.insets = new global::java.awt.Insets(0, 0, 0, 0);
				// Left-column cell: it does not end the row, so the next component, set with
				// gridBagConstraints3, completes it.
				global::java.awt.GridBagConstraints gridBagConstraints2 = new global::java.awt.GridBagConstraints();
				gridBagConstraints2.fill = 1;
				gridBagConstraints2.weightx = 1f;
				gridBagConstraints2.anchor = 17;
				gridBagConstraints2.gridwidth = 17;
				gridBagConstraints2.gridheight = 1;
				gridBagConstraints2.insets = new global::java.awt.Insets(0, 0, 0, 0);
				// gridwidth 0 is GridBagConstraints.REMAINDER, so a cell with these constraints
				// ends its row. Each left cell followed by one of these forms a two-column row.
				global::java.awt.GridBagConstraints gridBagConstraints3 = new global::java.awt.GridBagConstraints();
				gridBagConstraints3.fill = 1;
				gridBagConstraints3.weightx = 1f;
				gridBagConstraints3.gridwidth = 0;
				gridBagConstraints3.anchor = 17;
				gridBagConstraints3.gridheight = 1;
				gridBagConstraints3.insets = new global::java.awt.Insets(0, 0, 0, 0);
				global::java.awt.GridBagLayout layout = new global::java.awt.GridBagLayout();
				// The content panel is added first, so getComponent(0) on the frame returns it.
				frame.add(new global::java.awt.Panel(layout), "Center");
				global::java.awt.Panel panel = (global::java.awt.Panel)frame.getComponent(0);
				// Components are fetched back by position, so indices 0 to 5 below depend on the
				// exact order of these add calls. Later code takes the one just added with
				// countComponents()-1.
				panel.add(new global::com.sap.mw.jco.util.AboutDialog.Picture(global::com.sap.mw.jco.util.AboutDialog.father_son_gif, 1));
				global::com.sap.mw.jco.util.AboutDialog.Picture picture = (global::com.sap.mw.jco.util.AboutDialog.Picture)panel.getComponent(0);
				picture.setBackground(global::com.sap.mw.jco.util.AboutDialog.m_grey);
				layout.setConstraints(picture, gridBagConstraints2);
				// The anchor is changed only for the slogan picture, then set back to 17 so later
				// right-hand cells use the earlier anchor.
				gridBagConstraints3.anchor = 11;
				panel.add(new global::com.sap.mw.jco.util.AboutDialog.Picture(global::com.sap.mw.jco.util.AboutDialog.slogan_gif, 1));
				global::com.sap.mw.jco.util.AboutDialog.Picture picture2 = (global::com.sap.mw.jco.util.AboutDialog.Picture)panel.getComponent(1);
				layout.setConstraints(picture2, gridBagConstraints3);
				gridBagConstraints3.anchor = 17;
				// The second Label argument is the text alignment: 1 is Label.CENTER and 0 is
				// Label.LEFT.
				panel.add(new global::java.awt.Label("   ", 1));
				global::java.awt.Label label = (global::java.awt.Label)panel.getComponent(2);
				label.setFont(headingFont);
				label.setBackground(global::com.sap.mw.jco.util.AboutDialog.m_orange);
				layout.setConstraints(label, gridBagConstraints2);
				panel.add(new global::java.awt.Label(this.m_product_name, 1));
				label = (global::java.awt.Label)panel.getComponent(3);
				label.setFont(font);
				label.setForeground(global::com.sap.mw.jco.util.AboutDialog.m_grey);
				label.setBackground(global::com.sap.mw.jco.util.AboutDialog.m_orange);
				layout.setConstraints(label, gridBagConstraints3);
				panel.add(new global::java.awt.Label("   ", 0));
				label = (global::java.awt.Label)panel.getComponent(4);
				label.setBackground(global::com.sap.mw.jco.util.AboutDialog.m_grey);
				layout.setConstraints(label, gridBagConstraints2);
				panel.add(new global::java.awt.Label(this.m_copyright, 1));
				label = (global::java.awt.Label)panel.getComponent(5);
				label.setFont(textFont);
				label.setForeground(global::com.sap.mw.jco.util.AboutDialog.m_grey);
				layout.setConstraints(label, gridBagConstraints3);
				// Each section adds a title row (title on the left, blank cell on the right), then
				// one row per entry with the name on the left and the value on the right.
				global::java.util.Enumeration enumeration = this.m_sections.elements();
				while (enumeration.hasMoreElements())
				{
					global::com.sap.mw.jco.util.AboutDialog.Section section = (global::com.sap.mw.jco.util.AboutDialog.Section)enumeration.nextElement();
					panel.add(new global::java.awt.Label(new global::java.lang.StringBuffer().append(" ").append(section.getTitle()).toString(), 0));
					label = (global::java.awt.Label)panel.getComponent(panel.countComponents() - 1);
					label.setFont(headingFont);
					label.setBackground(global::com.sap.mw.jco.util.AboutDialog.m_grey);
					label.setForeground(global::com.sap.mw.jco.util.AboutDialog.m_white);
					layout.setConstraints(label, gridBagConstraints2);
					panel.add(new global::java.awt.Label(" ", 0));
					label = (global::java.awt.Label)panel.getComponent(panel.countComponents() - 1);
					layout.setConstraints(label, gridBagConstraints3);
					label.setBackground(global::com.sap.mw.jco.util.AboutDialog.m_white);
					label.setForeground(global::com.sap.mw.jco.util.AboutDialog.m_grey);
					for (int i = 0; i < section.getNumEntries(); i++)
					{
						string entryName = section.getEntryName(i);
						string entryValue = section.getEntryValue(i);
						panel.add(new global::java.awt.Label(new global::java.lang.StringBuffer().append("   ").append(entryName).append(":").toString(), 0));
						label = (global::java.awt.Label)panel.getComponent(panel.countComponents() - 1);
						label.setFont(textFont);
						label.setBackground(global::com.sap.mw.jco.util.AboutDialog.m_grey);
						label.setForeground(global::com.sap.mw.jco.util.AboutDialog.m_white);
						layout.setConstraints(label, gridBagConstraints2);
						panel.add(new global::java.awt.Label(entryValue, 0));
						label = (global::java.awt.Label)panel.getComponent(panel.countComponents() - 1);
						label.setFont(textFont);
						label.setBackground(global::com.sap.mw.jco.util.AboutDialog.m_white);
						label.setForeground(global::com.sap.mw.jco.util.AboutDialog.m_grey);
						layout.setConstraints(label, gridBagConstraints3);
					}
				}
				// The manifest becomes one read-only TextArea with one "name: value" line per
				// entry. It follows a title row and a row whose left cell is blank.
				if (this.m_manifest != null && this.m_manifest.getNumEntries() > 0)
				{
					global::java.lang.StringBuffer manifestText = new global::java.lang.StringBuffer();
					for (int j = 0; j < this.m_manifest.getNumEntries(); j++)
					{
						manifestText.append(this.m_manifest.getEntryName(j));
						manifestText.append(": ");
						manifestText.append(this.m_manifest.getEntryValue(j));
						manifestText.append('\n');
					}
					panel.add(new global::java.awt.Label(new global::java.lang.StringBuffer().append(" ").append(this.m_manifest.getTitle()).toString(), 0));
					label = (global::java.awt.Label)panel.getComponent(panel.countComponents() - 1);
					label.setFont(headingFont);
					label.setBackground(global::com.sap.mw.jco.util.AboutDialog.m_grey);
					label.setForeground(global::com.sap.mw.jco.util.AboutDialog.m_white);
					layout.setConstraints(label, gridBagConstraints2);
					panel.add(new global::java.awt.Label(" ", 0));
					label = (global::java.awt.Label)panel.getComponent(panel.countComponents() - 1);
					label.setBackground(global::com.sap.mw.jco.util.AboutDialog.m_white);
					label.setForeground(global::com.sap.mw.jco.util.AboutDialog.m_grey);
					layout.setConstraints(label, gridBagConstraints3);
					panel.add(new global::java.awt.Label("   ", 0));
					label = (global::java.awt.Label)panel.getComponent(panel.countComponents() - 1);
					label.setFont(headingFont);
					label.setBackground(global::com.sap.mw.jco.util.AboutDialog.m_grey);
					label.setForeground(global::com.sap.mw.jco.util.AboutDialog.m_white);
					layout.setConstraints(label, gridBagConstraints2);
					panel.add(new global::java.awt.TextArea(manifestText.toString()));
					global::java.awt.TextArea textArea = (global::java.awt.TextArea)panel.getComponent(panel.countComponents() - 1);
					layout.setConstraints(textArea, gridBagConstraints3);
					textArea.setFont(textFont);
					textArea.setBackground(global::com.sap.mw.jco.util.AboutDialog.m_lightgrey);
					textArea.setForeground(global::com.sap.mw.jco.util.AboutDialog.m_grey);
					textArea.setEditable(false);
				}
				// The panel variable is reused for the button bar in the frame's south area; the
				// content panel stays attached to the frame.
				panel = new global::java.awt.Panel(new global::java.awt.FlowLayout());
				panel.setBackground(global::com.sap.mw.jco.util.AboutDialog.m_orange);
				frame.add(panel, "South");
				global::java.awt.Button button = new global::java.awt.Button(" Close ");
				button.setBackground(global::com.sap.mw.jco.util.AboutDialog.m_grey);
				button.setForeground(global::com.sap.mw.jco.util.AboutDialog.m_white);
				panel.add(button);
				// Pressing the button ends the process through AboutOkListener.
				button.addActionListener(new global::com.sap.mw.jco.util.AboutOkListener(this));
				frame.setResizable(false);
				frame.pack();
				// After pack has laid out the components, the frame is set to its preferred size
				// and cannot be resized.
				frame.setSize(frame.getPreferredSize());
				frame.show();
				return;
			}
			catch (global::System.Exception)
			{
			}
			// Reached only when building the window threw; a successful build returns above.
			this.printToStdout();
		}

		/// <summary>
		/// Pads s between two '|' characters to the length of HR. (HR length - 2 - s length)/2
		/// spaces go before the text and the rest after, so an odd gap puts the extra space on the
		/// right: a gap of 5 gives 2 before and 3 after. A string longer than HR length - 2 gets no
		/// padding, and the line is then longer than HR.
		/// </summary>
		private string center(string s)
		{
			int textStart = (global::java.lang.String.instancehelper_length(global::com.sap.mw.jco.util.AboutDialog.HR) - 2 - global::java.lang.String.instancehelper_length(s)) / 2;
			int textEnd = textStart + global::java.lang.String.instancehelper_length(s);
			int end = global::java.lang.String.instancehelper_length(global::com.sap.mw.jco.util.AboutDialog.HR) - 2;
			global::java.lang.StringBuffer stringBuilder = new global::java.lang.StringBuffer(global::java.lang.String.instancehelper_length(global::com.sap.mw.jco.util.AboutDialog.HR));
			stringBuilder.append('|');
			for (int i = 0; i < textStart; i++)
			{
				stringBuilder.append(' ');
			}
			stringBuilder.append(s);
			for (int j = textEnd; j < end; j++)
			{
				stringBuilder.append(' ');
			}
			stringBuilder.append('|');
			return stringBuilder.toString();
		}

		/// <summary>
		/// The name passed in is the one displayed. The manifest is read and the runtime section
		/// added here, so both exist before show or printTo runs.
		/// </summary>
		public AboutDialog(string product_name)
		{
			this.m_sections = new global::java.util.Vector();
			this.m_product_name = "Northwind Java Connector";
			this.m_copyright = "Copyright (c) 2000-2005 Northwind. All rights reserved.";
			this.m_manifest = null;
			this.m_product_name = product_name;
			this.m_manifest = this.getManifest();
			this.addSection(this.getJavaVersion());
		}

		/// <summary>
		/// Only argv[0] is checked, ignoring case. Any other first argument, or an empty array,
		/// opens the window.
		/// </summary>
		public virtual void show(string[] argv)
		{
			if (argv.Length > 0 && global::java.lang.String.instancehelper_equalsIgnoreCase(argv[0], "-stdout"))
			{
				this.printToStdout();
				return;
			}
			this.printToWindow();
		}

		/// <summary>
		/// Same layout as printToStdout, written to any PrintWriter; the column width and manifest
		/// rules are identical.
		/// </summary>
		public virtual void printTo(global::java.io.PrintWriter pw)
		{
			pw.println(global::com.sap.mw.jco.util.AboutDialog.HR);
			pw.println(this.center(this.m_product_name));
			pw.println(this.center(this.m_copyright));
			pw.println(this.center("Version Information"));
			pw.println(global::com.sap.mw.jco.util.AboutDialog.HR);
			int width = 0;
			global::java.util.Enumeration enumeration = this.m_sections.elements();
			while (enumeration.hasMoreElements())
			{
				global::com.sap.mw.jco.util.AboutDialog.Section section = (global::com.sap.mw.jco.util.AboutDialog.Section)enumeration.nextElement();
				for (int i = 0; i < section.getNumEntries(); i++)
				{
					width = global::System.Math.Max(width, global::java.lang.String.instancehelper_length(section.getEntryName(i)));
				}
			}
			width += 4;
			enumeration = this.m_sections.elements();
			while (enumeration.hasMoreElements())
			{
				global::com.sap.mw.jco.util.AboutDialog.Section section2 = (global::com.sap.mw.jco.util.AboutDialog.Section)enumeration.nextElement();
				pw.println(new global::java.lang.StringBuffer().append(section2.getTitle()).append(":").toString());
				for (int j = 0; j < section2.getNumEntries(); j++)
				{
					string entryName = section2.getEntryName(j);
					int padding = width - global::java.lang.String.instancehelper_length(entryName);
					pw.print(new global::java.lang.StringBuffer().append(" ").append(entryName).append(":").toString());
					for (int k = 0; k < padding; k++)
					{
						pw.print(" ");
					}
					pw.println(section2.getEntryValue(j));
				}
			}
			pw.println(global::com.sap.mw.jco.util.AboutDialog.HR);
			// As in printToStdout, an absent or empty manifest ends the output after the sections.
			if (this.m_manifest == null || this.m_manifest.getNumEntries() == 0)
			{
				return;
			}
			pw.println(this.center(this.m_manifest.getTitle()));
			pw.println(global::com.sap.mw.jco.util.AboutDialog.HR);
			for (int l = 0; l < this.m_manifest.getNumEntries(); l++)
			{
				pw.println(new global::java.lang.StringBuffer().append(this.m_manifest.getEntryName(l)).append(": ").append(this.m_manifest.getEntryValue(l)).toString());
			}
			pw.println(global::com.sap.mw.jco.util.AboutDialog.HR);
		}

		static AboutDialog()
		{
			// Packed image data. Each long holds eight bytes, which Picture.createImage unpacks
			// most significant byte first.
			global::com.sap.mw.jco.util.AboutDialog.father_son_gif = new long[] { -10977661529601466L, 5279907617450295368L, 20266202615709763L, 3669113436768269L, 795460439177498387L, 2311774952058201884L, 2168237128233857070L, 2967076328039923251L, 3910873989295134529L, 5065509796377145918L, 6512585837413814610L, 5764566842228149774L, 1014173115029460262L, 5707517809749086031L, 5714873654208057167L, 5714873654208057167L, 5714873654208057167L, 5714873654208057167L, 5714873654208057167L, 5714873654208102336L, 4793872039310083L, 81627752121303825L, 144049217831174146L, 216455360897089536L, 1029L, 851030607134660L, 17469040775725827L, 73749759714198784L, 4328718340L, 1226406407294030626L, 4706649824952394625L, -6795627116977089855L, 2680559060144910963L, -5592762914472591420L, 5630603340808192L, 0L, 4291035156L, 1225260573621485568L, 0L, 281311768740609L, 581654821224192L, 8318421972520670306L, -4795741691741893506L, -385719595301663080L, 1778597466227311296L, 8211646243047117753L, -71928129851889326L, -6880865885663371845L, -7518508518426967446L, -5251052040927043852L, -339256136647095166L, -5108262826052614522L, 3915959460572581718L, 4108372702538306251L, 7613262479008438681L, 2481663230124748960L, 2870073266902710399L, 756736948367440689L, 8956969010367853926L, 6219572124546448692L, -3360549975304816926L, 1862136721270690319L, -1553743421942759002L, 8355996787569605241L, -1267939299719372801L, 19869664447136819L, -4362125618400076773L, -205899795687760875L, -71856177311863445L, -8378012528982111611L, -3281034093852724482L, 6652198073182640626L, -5292820426939001217L, 6464353217465129991L, 1895375523064446720L, -8023942964189894641L, -545695945107535179L, -4531501994139709963L, -8963555828066607130L, 7726326311511188419L, -1732288134369525525L, -4729297483000355091L, -7741820542361583731L, 95474276647318826L, -5072047520226743728L, 4436420720418359862L, -8355697456716522271L, -5488813903597192865L, 1081931180263848344L, 5050137775515481373L, 1900936015205491100L, -7138498247955617292L, -194204980543831411L, -7598644349884844610L, -8589390929799936287L, -1203855129867846102L, 1025496539743873416L, 3237001277246015351L, 8612571869202835934L, 5420333695138271029L, 7400594466463522898L, 8850218899232998500L, 7334431958439020752L, 4589372056008700362L, -9169189798883505992L, -3175689644290920179L, -5119759734519053212L, 7592311210915579433L, -8174965252756276620L, -3605499079752590442L, 4502752076045503860L, -8904652375898525958L, 8750052310077023008L, -2614369116174748823L, -5662766131304370166L, 7145152165888775824L, -3552252908807252125L, -1815634099122824348L, -7982470846879220610L, 6116820029348055858L, 1552124636117890510L, 7723424410805576479L, -6798546088133321812L, 2755999153588426513L, 9117181744110680283L, -7918422631747408417L, -1341702945872021296L, -5223810924106671924L, 7801548228645432235L, 8896581274898816019L, -7349127400261273139L, 5342970586013039678L, 8207364264154852070L, -4032583144968207671L, -5770492744604660562L, 5734856054315205751L, 6199389457254779567L, -5128011646086593913L, -3229503732457742261L, -1894586220674442826L, -7706270365327601599L, -1834172631885541176L, -1854857222557537815L, 6480352651078419593L, -3587385173671409805L, 3737400903961505187L, -2878245828497926033L, -7813101272454671627L, 5023564601543962245L, 6192951108243710486L, -8838311242671000542L, -9164521511065676700L, 767125264806105830L, 2591350497166729715L, -5845232208015066799L, 4669518597645304340L, 8140291936525328202L, 422676977084062002L, -3587629112186779837L, 6334623271818455079L, 4844788373718400563L, 5647773574679094196L, -2890920529509081360L, -9086136310657502726L, 198435490228133401L, -3945680498031315991L, -2776934427373836462L, 1123656029056231407L, -3543472319181725156L, 9094303629659827955L, 5551955584500251777L, -887642895021105457L, -8562416218109372637L, -4406503972124009047L, -5206805664420340692L, -3305071551881491041L, 2540245099944628261L, 2598385235736186034L, -604064101717324580L, -6935956246479681964L, -5519213556161418662L, -8732024871226502645L, -4790949299002802432L, 7660737757076301951L, -4877893198949419346L, 471934123486412379L, 5825283425662185189L, -5439047274555886057L, -8485729965659274511L, 4654873140193228765L, 3509855780506636631L, -676099090210834919L, 7993075904675292443L, 8262105585179196679L, 6497646546917985172L, 4972252186664545376L, -537114865128556371L, 6239473470069245828L, -7682604896802532444L, 6524955403743992960L, -1772127518439652771L, -2719203075480107236L, -7953442081333666176L, -373781732443782069L, -874630711500963272L, -3159189135756581711L, -6019242826912120242L, -5737388390139584492L, -2243900410320529248L, -7044918612920176137L, 3425447734835839873L, 5761437943620387705L, 3876579217382094929L, -7563922558184701101L, -6966616849451901997L, 7933151747312961311L, 9031642598862684253L, 5307026869135450004L, 8494866763285865585L, 2839359435892591589L, -1200186998302612123L, 1813702141716311005L, 7652226301432735266L, 8737788475208234678L, -3011757205013616880L, 5605267038731866447L, -6070788837573893247L, 6054540164900508918L, 7992449371231865544L, 2459010964302135960L, -735242048305734513L, -410589690266205758L, -78087309255408500L, 8815519501662878674L, -3225482995593872004L, -6194239351345168711L, -6902868726563770871L, -4250143441412603378L, 8790159889397482465L, 2663006806726134555L, -5545775813959227562L, 2060207642014219892L, -4918694524982132449L, 5400626078779293972L, 2453854226966299694L, 5745755862312291111L, 918742555310364023L, 902435872565649968L, 6192887336619659028L, 5009301481620677316L, -4654806729656396396L, -2072121885741833396L, 7402492305896505625L, -3487579260107282018L, 5047888257874408526L, -8717971238652462003L, -8336139288096161026L, 1479118144746379891L, 1865775249291370366L, -4105782231205439236L, -6018509301891160319L, 7959848463472981150L, 6701901640225947049L, -8750594276026739637L, -8597157023982703541L, -6533104423547874665L, -282064736850676141L, 5945877240532172800L };
			global::com.sap.mw.jco.util.AboutDialog.slogan_gif = new long[] { 5136714057254008577L, 1801657554267275263L, 7378698125341985932L, -8308381882781629726L, -2097889296425322119L, -1374463452084046347L, -749398977724962372L, -4846726454570460184L, -7013576343934698101L, -5513945588971885386L, -4767626467090866282L, 151553436338491689L, 8430758745680875472L, -2962032897904381021L, 2176219565846176055L, 9090582377262775115L, 6597031758897949815L, 3333655630736005681L, 8986290653392657797L, -7874611255531024675L, -5061248162421516183L, -7093278551561171837L, -8091115158588581701L, 5864701904974496457L, -2528793250191904948L, 6816162739659453131L, 8902123223003428861L, -619113386874189071L, -795536550880350225L, -2602824743287853072L, -862968814028013577L, -576649440622953027L, -3109201817940483668L, -4092283831799928496L, 6814160377944139494L, 4346411500727430121L, -1928294285044306228L, -3323600142753479210L, -3615299039266380186L, -7419926178176534158L, 8907395998485610655L, -580982099359039489L, -1L, -1L, -1L, -1L, -1L, -1L, -1L, -13893632L, 130846598103047L, -108085830504643194L, -8680537053616894578L, -8101815670912281194L, -7523097084231377506L, -6944372918555728474L, -6365651522798441216L, 1157726455039571382L, -5208208790266767849L, -5854466473329375802L, -8208346774744982578L, -3688217391389158628L, 2098334219206712798L, -2341274633423936989L, -1791053954643333650L, -1502753085932374538L, -578438184788614879L, 2892527743268897285L, -8537939749554851472L, -6862774422063137608L, -4466292003571471908L, -3985224788269641032L, 8647231820311110216L, -8356339491831866847L, 6112704593685597468L, 3347010818905621769L, 2096200751117939880L, -3367250621012369068L, 1193183572637575217L, -1709528305679597384L, -4542510780712432563L, -8351937977891198921L, -4111661376113532930L, 2687035036005500170L, 888591285898846757L, 698694124175183032L, 3472568975522431233L, -9058831182559222757L, 4817101230534341634L, 4045042833669816466L, -840957821921606744L, 6028981129707983534L, 3645783230956841487L, 41703616134797648L, -8857988267402732959L, -4212511275580694834L, -4865819391333336315L, -7880236635195401476L, -8493151936053961420L, 5463359909652205083L, 5486536551590362086L, 1617386075588313234L, 2964329682880987466L, -4177298314806882219L, 5503685065412206789L, 1538173438991139336L, -8016271495090085590L, 1173865313579776706L, -2218269508352341985L, 2373678854457290883L, 1250705135664792252L, -9205053382436158698L, 751152358658012392L, 7173955996539158531L, -564981235620053438L, 41096533097091404L, 1038432181659779108L, -7853929853344150452L, -5177855058578447209L, 4410713712227456530L, 2779382988879007491L, 2017824402047400230L, -7925442059030210566L, 2893445455347786496L, 5990466064700540528L, 2924615333239595364L, -407435014561189660L, -7235606022074727912L, 5938160499509224480L, -8549280247791440560L, -9006020114385983583L, -1891294707112423419L, 916611672780706108L, 8180101143416389786L, -7558719126243767765L, 2860357822605141868L, 2171558075247814883L, -7476218715363965780L, -476366137544005219L, -4037977738818160952L, -4566997507935133823L, 7064248629075570924L, -4834325714532992798L, 6624722003240380818L, -7425631339944338878L, 8039769980992268770L, 477565324921548980L, 77452607691124252L, -1745519688747769725L, 886616421189763820L, -7491455387711016446L, 296088736115725296L, -1720140165170151628L, -5499880299534599744L, 2859008341511184L, 8100323480867382203L, -2959396115123267006L, 7840005571320529760L, 476577641424527552L, -3399049363408650054L, 6571597659668018895L, 4737731230268701501L, -806845458868545562L, -5000216430895542936L, -2560481541132148194L, 8973428022664250382L, 2509631746087328194L, -3094053202983382246L, 7250941714597761712L, -4502941731787636148L, 5496869884523117058L, 7893607211971716050L, -5435328451219959171L, -6059273325037256151L, -2877534023287541334L, 6822314652093720298L, 703862152129371979L, 4449458880400570327L, 508032504385327642L, -877349844342825084L, 5246542622882147080L, -6420978501913072398L, 19730686048879876L, -231037381831563070L, 741581032673012757L, -6695912731859009830L, 2416575374525977446L, -673035421734074136L, 6119972939485501133L, 8596265711268667431L, 8224990723714978516L, -368112068214175409L, -7322695693340501754L, -9185635231887167080L, 3181421000902648415L, -5038727889627058096L, 7512744831035586236L, 703137000116003114L, 6961698009608164048L, -9220622570107102837L, -9137131211492649534L, 5587015504619405325L, -7973417181525212336L, -3198195956575867379L, -4441738825438901755L, 4689362451897031649L, 721021991930637197L, 7729482192757573198L, 2419156333657984967L, -5242155720630967428L, 2641546990399012657L, -1204807304708478384L, 85336125522501825L, 820464927473713221L, -1785669484218908326L, 8845180016953272594L, 6354299028669237928L, -3025701624434512768L, 5506128420164318384L, 4067542508009362427L, 8522508407126459729L, -3813967425187486463L, 3067191161595727401L, 5563109319635312743L, -1217035486157426833L, 424416720039977316L, 1068299122036153288L, -4143049917005751384L, 4687770505116951584L, 375426055230984848L, 3230453815515317097L, 2054778728867601971L, -6603667355749113395L, -8327580067734540920L, -5040815428144186304L, 5383866155734550856L, 6351012574572061730L, 1360260816342896373L, -8522104099079532166L, -3181156679330955922L, 7943826281843595587L, -632284054656253935L, -1586957762784785531L, 5224925679345274495L, 8716060813693569788L, 4685482628828567037L, 2460500215231748367L, 5636366364699833538L, 819325589826905419L, 281846870728461570L, -349979188809062146L, 6096733925853553210L, -4538730301302736148L, 6671847857811027324L, -5396574163384107002L, -248260846699210987L, -7994972611380205491L, 3272651625879535758L, -6725650607506777691L, -8215048786560134622L, -894288684578411501L, 3656988941954558561L, -5354964664843947704L, 2969062281563768299L, 2339363123213486848L, -4916472683607794352L, 3257639921320368390L, -7984854038670000462L, -3301180903146052894L, 524397236485245919L, -370817175272799399L, 2897166998248297497L, 749065535762809432L, 2915424112182498812L, 584630517798993805L, -8898176556414445320L, -4460588448218363681L, 1043701258391127040L, 4251398048237748224L };
			global::com.sap.mw.jco.util.AboutDialog.m_white = global::java.awt.Color.white;
			global::com.sap.mw.jco.util.AboutDialog.m_orange = new global::java.awt.Color(16755742);
			global::com.sap.mw.jco.util.AboutDialog.m_grey = new global::java.awt.Color(5000268);
			global::com.sap.mw.jco.util.AboutDialog.m_lightgrey = global::java.awt.Color.lightGray;
		}

		/// <summary>
		/// Titled list of name/value entries in insertion order. The index getters throw from
		/// Vector.elementAt for an index outside 0 to getNumEntries()-1.
		/// </summary>
		public class Section : global::System.Object
		{
			internal global::java.util.Vector m_entries;

			internal string m_title;

			public Section(string title)
			{
				this.m_entries = new global::java.util.Vector();
				this.m_title = title;
			}

			public virtual void addEntry(string name, string value)
			{
				this.m_entries.addElement(new global::com.sap.mw.jco.util.AboutDialog.NamedValuePair(name, value));
			}

			public virtual string getEntryName(int index)
			{
				return ((global::com.sap.mw.jco.util.AboutDialog.NamedValuePair)this.m_entries.elementAt(index)).getName();
			}

			public virtual int getNumEntries()
			{
				return this.m_entries.size();
			}

			public virtual string getTitle()
			{
				// A null title is shown as an empty string.
				return (this.m_title == null) ? "" : this.m_title;
			}

			public virtual string getEntryValue(int index)
			{
				return ((global::com.sap.mw.jco.util.AboutDialog.NamedValuePair)this.m_entries.elementAt(index)).getValue();
			}
		}

		/// <summary>
		/// Component that draws one image sized to itself, placed horizontally according to LEFT,
		/// CENTER or RIGHT.
		/// </summary>
		internal sealed class Picture : global::java.awt.Component
		{
			internal global::java.awt.Image m_image;

			internal byte m_alignment;

			public const byte LEFT = 0;

			public const byte CENTER = 1;

			public const byte RIGHT = 2;

			/// <summary>
			/// createImage waits until the image is loaded, so width and height are known when
			/// setSize runs. If it returns null, the getWidth call here throws; inside
			/// printToWindow that is caught, and text output is used.
			/// </summary>
			public Picture(long[] data, byte alignment)
			{
				this.m_image = this.createImage(this, data);
				this.m_alignment = alignment;
				this.setSize(this.m_image.getWidth(null), this.m_image.getHeight(null));
			}

			/// <summary>
			/// Returns null for null data or when the wait is interrupted.
			/// </summary>
			private global::java.awt.Image createImage(global::java.awt.Component component, long[] data)
			{
				if (data == null)
				{
					return null;
				}
				// Unpacks the longs big-endian: byte i comes from data[i/8] shifted right by (7 -
				// i%8)*8 bits. So byte 0 is the top 8 bits of the first long and byte 7 its lowest
				// 8. All data.Length*8 bytes are passed to the toolkit.
				byte[] array = new byte[data.Length * 8];
				for (int i = 0; i < array.Length; i++)
				{
					array[i] = (byte)(data[i / 8] >> (7 - i % 8) * 8 & 255L);
				}
				// MediaTracker.waitForAll blocks until the toolkit has finished loading the image.
				// The image is then removed from the tracker before being returned.
				global::java.awt.MediaTracker mediaTracker = new global::java.awt.MediaTracker(component);
				global::java.awt.Image image = global::java.awt.Toolkit.getDefaultToolkit().createImage(array);
				mediaTracker.addImage(image, 0);
				try
				{
					mediaTracker.waitForAll();
				}
				catch (global::java.lang.InterruptedException)
				{
					return null;
				}
				mediaTracker.removeImage(image, 0);
				return image;
			}

			/// <summary>
			/// Reports the image size so the layout reserves at least that much room, and
			/// getPreferredSize returns the same.
			/// </summary>
			public override global::java.awt.Dimension getMinimumSize()
			{
				return new global::java.awt.Dimension(this.m_image.getWidth(null), this.m_image.getHeight(null));
			}

			public override global::java.awt.Dimension getPreferredSize()
			{
				return this.getMinimumSize();
			}

			/// <summary>
			/// Fills the whole component with its background, then draws the image at y 0. CENTER
			/// gives x = (width - image width)/2 and RIGHT gives x = width - image width; any other
			/// value gives 0. A 300-wide component with a 200-wide image draws at x 50 when
			/// centered and at x 100 when right-aligned.
			/// </summary>
			public override void paint(global::java.awt.Graphics g)
			{
				g.setColor(this.getBackground());
				g.fillRect(0, 0, this.getSize().width, this.getSize().height);
				int x = 0;
				int y = 0;
				if (this.m_alignment == CENTER)
				{
					x = (this.getSize().width - this.m_image.getWidth(null)) / 2;
				}
				else
				{
					if (this.m_alignment == RIGHT)
					{
						x = this.getSize().width - this.m_image.getWidth(null);
					}
				}
				g.drawImage(this.m_image, x, y, this);
			}
		}

		/// <summary>
		/// A null name or value is stored as "", so getName and getValue never return null.
		/// </summary>
		public class NamedValuePair : global::System.Object
		{
			internal string m_name;

			internal string m_value;

			public NamedValuePair(string name, string value)
			{
				this.m_name = ((name == null) ? "" : name);
				this.m_value = ((value == null) ? "" : value);
			}

			public virtual string getName()
			{
				return this.m_name;
			}

			public virtual string getValue()
			{
				return this.m_value;
			}
		}
	}
}
