/*
 * Command-line tool that turns each argument of the form ID=value into a connection property, then
 * prints version information, prints the help text, or connects to a remote system, calls the
 * function RFC_SYSTEM_INFO and prints fields of its exported structure. The static constructor
 * registers hand-built metadata for that function and its structure in a local repository before
 * any instance exists, so getSystemInfo can take the template from myRepos. main builds an
 * instance, whose constructor runs loadProperties. displayInfo then picks help, version output or
 * getSystemInfo. getSystemInfo creates the client, applies trace and debug options, connects,
 * executes and disconnects.
 */
using System;
using com.sap.mw.jco;

namespace com.sap.mw.jco.support
{
	public class SapInfo : java.lang.Object
	{
		/// <summary>
		/// Raw command-line arguments. loadProperties parses each one as its own properties text.
		/// </summary>
		internal string[] connAttrList;
		/// <summary>
		/// Parsed options with lower-case keys. The whole set goes to RemoteFunctions.createClient,
		/// and the trace and debug options are also read from it.
		/// </summary>
		internal java.util.Properties connAttr;
		internal static java.io.PrintStream @out;
		/// <summary>
		/// Filled by the static constructor with the metadata for RFC_SYSTEM_INFO and its RFCSI
		/// structure; getSystemInfo takes the function template from here.
		/// </summary>
		internal static IRepository myRepos;
		internal static string REPOS_NAME;

		/// <summary>
		/// Joins BasicRepository's implementation to the IRepository interface, so an instance can
		/// be stored in myRepos.
		/// </summary>
		public class MyRepository : RemoteFunctions.BasicRepository, IRepository
		{
			public MyRepository(string name) : base(name)
			{
			}
		}

		/// <summary>
		/// The body is empty. Calling any static member runs the static constructor first, so
		/// calling this makes sure the repository metadata is registered.
		/// </summary>
		public static void EnsureLoaded()
		{
		}

		/// <summary>Loads the connecting properties from the command line.</summary>
		protected internal virtual void loadProperties()
		{
			// Every argument is loaded into this one table. An argument with no separator, such as
			// "-v", becomes a key with an empty value, and a key repeated in a later argument
			// overwrites the earlier value.
			java.util.Properties props = new java.util.Properties();
			for (int i = 0; i < this.connAttrList.Length; i++)
			{
				try
				{
					props.load(new java.io.ByteArrayInputStream(java.lang.String.instancehelper_getBytes(this.connAttrList[i])));
				}
				catch (java.io.IOException ee)
				{
					// After a syntax error the help is printed but the loop goes on, so options
					// from the other arguments are still used.
					SapInfo.@out.println("Call has incorrect syntax: " + ee + "\nHave a look at the help:");
					SapInfo.displayHelp();
				}
			}

			// convert all keys to lower case because we don't
			// care for their case, but store the values
			this.connAttr = new java.util.Properties();
			java.util.Enumeration keys = props.propertyNames();
			while (keys.hasMoreElements())
			{
				string key = (string)keys.nextElement();
				// IDs that differ only in case, such as Client=1 and client=2, both land on
				// "client", and the one enumerated last wins.
				this.connAttr.put(java.lang.String.instancehelper_toLowerCase(key), props.getProperty(key));
			}
			// Always added, so connAttr never has fewer than one entry. displayInfo's size checks
			// count it, which is why a size below 2 means the user gave no option.
			this.connAttr.setProperty("lcheck", "0");
		}

		/// <summary>Displays the help text for using this application.</summary>
		private static void displayHelp()
		{
			// The profile example shows doubled backslashes because Properties.load treats a
			// backslash as an escape, so a single typed backslash would be consumed.
			string text = "Syntax:   sapinfo -v        displays JCo versions\n         or\n          sapinfo <options>\n\nOptions must have the following structure:\n      ID=value ID=value ... ID=value \nSome of them are directly used as RFC connection parameters.\nValues are case-sensitive but ID's are not. Values which include blanks \nmust be set between quotation marks. Following options are possible:\n\n ID's FOR SAP LOGON:\n   client=... user=... passwd=... lang=...\n\n SPECIAL ID's\n   jco_trace_level=[0,1,..,10] jco_trace_path=<directory> \n   rfc_trace_level=[0,1] abap_debug=[0,1] sap_gui=[0,1,2]\n\n CONNECT TO R/3\n   + LOAD BALANCING \n      sapinfo r3name=BIN mshost=msghost.example [group=...]\n     or\n      sapinfo r3name=BIN mshost=/H/gateway.example/S/3297/H/msghost.example\n\n   + SPECIFIC APPLICATION SERVER\n      sapinfo ashost=apphost.example sysnr=53\n     or\n      sapinfo ashost=/H/gateway.example/S/3297/H/apphost.example sysnr=53\n\n   + CONNECT VIA FASTRFC\n     sapinfo type=F profile_name=C:\\\\profile\\\\XYZ_D00_APPHOST\n\n CONNECT TO R/2\n   sapinfo type=2 dest=K50 gwhost=... gwserv=...\n\n CONNECT TO EXTERNAL PROGRAM\n   + RFC SERVER IS ALREADY REGISTERED AT SAP GATEWAY\n     sapinfo type=E gwhost=... gwserv=... tpname=...\n\n   + RFC SERVER WILL BE STARTED BY SAP GATEWAY\n     sapinfo type=E gwhost=... gwserv=... tpname=... tphost=...\n";
			SapInfo.@out.println(text);
		}

		private void getSystemInfo()
		{
			RemoteFunctions.Client client;
			try
			{
				// Receives all of connAttr, including the tool's own IDs such as jco_trace_level
				// and lcheck.
				client = RemoteFunctions.createClient(this.connAttr);
			}
			catch (Exception e)
			{
				SapInfo.@out.println("Cannot create client, error message: \n" + e);
				return;
			}
			// Trace and debug settings are applied after the client exists and before connect. A
			// non-numeric value ends the process inside this call.
			this.turnOnTracingAndDebugging(client);
			try
			{
				client.connect();
			}
			catch (Exception e)
			{
				SapInfo.@out.println("Cannot open connection, error message: \n" + e);
				// The connection attempt failed, but disconnect is still called on the client
				// before returning.
				if (client != null)
				{
					client.disconnect();
				}
				return;
			}
			RemoteFunctions.Function function;
			try
			{
				// Looked up by the name registered through addFunctionInterfaceToCache in the
				// static constructor.
				IFunctionTemplate functionTemplate = SapInfo.myRepos.getFunctionTemplate("RFC_SYSTEM_INFO");
				function = new RemoteFunctions.Function(functionTemplate);
				client.execute(function);
			}
			catch (Exception e)
			{
				SapInfo.@out.println("Cannot call RFC_SYSTEM_INFO, error message: \n" + e);
				if (client != null)
				{
					client.disconnect();
				}
				return;
			}
			// Reached only after execute succeeded. Fields are then read by the names declared for
			// RFCSI.
			this.displaySystemInfo(function.getExportParameterList().getStructure("RFCSI_EXPORT"));
			try
			{
				client.disconnect();
			}
			catch (Exception e)
			{
				// A failed disconnect is only reported, because the information has already been
				// printed.
				SapInfo.@out.println("Cannot disconnect client, error message: \n" + e);
			}
		}

		/// <summary>
		/// Reads four optional IDs from connAttr. If any one of them is not a number, it prints a
		/// message and exits with status 1, ending the process instead of returning to
		/// getSystemInfo.
		/// </summary>
		private void turnOnTracingAndDebugging(RemoteFunctions.Client client)
		{
			// Stays 0 when jco_trace_level is absent, and setTraceLevel is called in either case.
			int traceLevel = 0;
			if (this.connAttr.containsKey("jco_trace_level"))
			{
				try
				{
					traceLevel = java.lang.Integer.parseInt(this.connAttr.getProperty("jco_trace_level"));
				}
				catch (java.lang.NumberFormatException)
				{
					SapInfo.@out.println("JCo trace level must be a number.");
					java.lang.System.exit(1);
				}
			}
			RemoteFunctions.setTraceLevel(traceLevel);
			// An explicit jco_trace_path wins. Without one, a level above 0 traces to the current
			// directory ("."), so jco_trace_level=3 alone uses "." and level 0 leaves the path
			// untouched.
			if (this.connAttr.containsKey("jco_trace_path"))
			{
				RemoteFunctions.setTracePath(this.connAttr.getProperty("jco_trace_path"));
			}
			else if (traceLevel > 0)
			{
				RemoteFunctions.setTracePath(".");
			}
			if (this.connAttr.containsKey("rfc_trace_level"))
			{
				try
				{
					// Any value above 0 turns RFC tracing on, and 0 or a negative value turns it
					// off, so rfc_trace_level=2 means on. When the key is absent, setTrace is not
					// called at all.
					bool useRfcTracing = (java.lang.Integer.parseInt(this.connAttr.getProperty("rfc_trace_level")) > 0);
					client.setTrace(useRfcTracing);
				}
				catch (java.lang.NumberFormatException)
				{
					SapInfo.@out.println("Rfc trace level must be a number.");
					java.lang.System.exit(1);
				}
			}
			if (this.connAttr.containsKey("abap_debug"))
			{
				try
				{
					// Same rule as rfc_trace_level: abap_debug=1 enables debugging and
					// abap_debug=0 disables it.
					bool useAbapDebug = (java.lang.Integer.parseInt(this.connAttr.getProperty("abap_debug")) > 0);
					client.setAbapDebug(useAbapDebug);
				}
				catch (java.lang.NumberFormatException)
				{
					SapInfo.@out.println("Abap debug option must be a number.");
					java.lang.System.exit(1);
				}
			}
			if (this.connAttr.containsKey("sap_gui"))
			{
				try
				{
					// Unlike the two flags above, the number is passed on unchanged, so sap_gui=2
					// reaches setSapGui as 2.
					int useSapgui = java.lang.Integer.parseInt(this.connAttr.getProperty("sap_gui"));
					client.setSapGui(useSapgui);
				}
				catch (java.lang.NumberFormatException)
				{
					SapInfo.@out.println("Sapgui option must be a number.");
					java.lang.System.exit(1);
				}
			}
		}

		/// <summary>
		/// Reads fields by name from the returned structure into one text block. The labels are
		/// padded so that the tab-separated values line up.
		/// </summary>
		private void displaySystemInfo(RemoteFunctions.Structure RFCSI_EXPORT)
		{
			string text = "\nSAP System Information:\n-----------------------------------------------------\n"
				+ "Destination       \t" + RFCSI_EXPORT.getField("RFCDEST").getValue() + "\n\n"
				+ "Host              \t" + RFCSI_EXPORT.getField("RFCHOST").getValue() + "\n"
				+ "System ID         \t" + RFCSI_EXPORT.getField("RFCSYSID").getValue() + "\n"
				+ "Database          \t" + RFCSI_EXPORT.getField("RFCDATABS").getValue() + "\n"
				+ "DB Host           \t" + RFCSI_EXPORT.getField("RFCDBHOST").getValue() + "\n"
				+ "DB System         \t" + RFCSI_EXPORT.getField("RFCDBSYS").getValue() + "\n\n"
				+ "SAP Release       \t" + RFCSI_EXPORT.getField("RFCSAPRL").getValue() + "\n"
				+ "SAP Kernel Release\t" + RFCSI_EXPORT.getField("RFCKERNRL").getValue() + "\n\n"
				+ "RFC Protocol      \t" + RFCSI_EXPORT.getField("RFCPROTO").getValue() + "\n"
				+ "Characters        \t" + RFCSI_EXPORT.getField("RFCCHARTYP").getValue() + "\n"
				+ "Integers          \t" + RFCSI_EXPORT.getField("RFCINTTYP").getValue() + "\n"
				+ "Floating P.       \t" + RFCSI_EXPORT.getField("RFCFLOTYP").getValue() + "\n"
				+ "SAP Computer Id   \t" + RFCSI_EXPORT.getField("RFCMACH").getValue() + "\n\n"
				+ "Timezone          \t" + RFCSI_EXPORT.getField("RFCTZONE").getValue() + "\n";
			SapInfo.@out.println(text);
		}

		/// <summary>
		/// Parsing happens here, so connAttr is ready before displayInfo is called.
		/// </summary>
		public SapInfo(string[] connAttrs)
		{
			this.connAttrList = connAttrs;
			this.loadProperties();
		}

		/// <summary>
		/// Traced cases: with no arguments only lcheck remains, so size is 1 and help is printed.
		/// With "-v" alone, versions are printed; removing "-v" then leaves only lcheck, so nothing
		/// else runs. With "-v ashost=h sysnr=00", versions are printed and then system
		/// information.
		/// </summary>
		protected internal virtual void displayInfo()
		{
			if (this.connAttr.containsKey("-v"))
			{
				About about = new About();
				string[] argv = new string[]
				{
					"-stdout"
				};
				about.show(argv);
			}
			if (!this.connAttr.containsKey("-v") && this.connAttr.size() < 2)
			{
				SapInfo.displayHelp();
				return;
			}
			// Removing "-v" before the next size check keeps it from counting as a connection
			// option.
			this.connAttr.remove("-v");
			if (this.connAttr.size() > 1)
			{
				this.getSystemInfo();
			}
		}

		public static void main(string[] argv)
		{
			SapInfo sapInfo = new SapInfo(argv);
			sapInfo.displayInfo();
		}

		static SapInfo()
		{
			SapInfo.REPOS_NAME = "SYSTEM_INFO_REPOS";
			SapInfo.@out = java.lang.System.@out;
			SapInfo.myRepos = new SapInfo.MyRepository(SapInfo.REPOS_NAME);
			// Multiplier for every field length. The offsets below are literal values that match a
			// multiplier of 1 and are not scaled with it.
			int ulength = 1;
			RemoteFunctions.MetaData metaData = new RemoteFunctions.MetaData("RFCSI");
			// Fields sit back to back: each offset is the previous offset plus the previous
			// length. RFCPROTO at 0 with length 3 puts RFCCHARTYP at 3, which plus 4 puts
			// RFCINTTYP at 7. The last field, RFCSI_RESV at 188 with length 12, ends at 200.
			metaData.addInfo("RFCPROTO", RemoteFunctions.TYPE_CHAR, 3 * ulength, 0, 0, null, "RFC log version", 0, null, null);
			metaData.addInfo("RFCCHARTYP", RemoteFunctions.TYPE_CHAR, 4 * ulength, 3, 0, null, "Character set (SAP name)", 0, null, null);
			metaData.addInfo("RFCINTTYP", RemoteFunctions.TYPE_CHAR, 3 * ulength, 7, 0, null, "Integer format (1 / 2 = little / big endian)", 0, null, null);
			metaData.addInfo("RFCFLOTYP", RemoteFunctions.TYPE_CHAR, 3 * ulength, 10, 0, null, "Floating point format (1=IEEE, 2=IBM/370 format)", 0, null, null);
			metaData.addInfo("RFCDEST", RemoteFunctions.TYPE_CHAR, 32 * ulength, 13, 0, null, "Logical destination (specified in function call)", 0, null, null);
			metaData.addInfo("RFCHOST", RemoteFunctions.TYPE_CHAR, 8 * ulength, 45, 0, null, "Character field of length 8", 0, null, null);
			metaData.addInfo("RFCSYSID", RemoteFunctions.TYPE_CHAR, 8 * ulength, 53, 0, null, "R/3 System, name of R/3 System", 0, null, null);
			metaData.addInfo("RFCDATABS", RemoteFunctions.TYPE_CHAR, 8 * ulength, 61, 0, null, "R/3 System, name of R/3 System", 0, null, null);
			metaData.addInfo("RFCDBHOST", RemoteFunctions.TYPE_CHAR, 32 * ulength, 69, 0, null, "Database host name", 0, null, null);
			metaData.addInfo("RFCDBSYS", RemoteFunctions.TYPE_CHAR, 10 * ulength, 101, 0, null, "R/3 System, name of central database system", 0, null, null);
			metaData.addInfo("RFCSAPRL", RemoteFunctions.TYPE_CHAR, 4 * ulength, 111, 0, null, "R/3 System, system release", 0, null, null);
			metaData.addInfo("RFCMACH", RemoteFunctions.TYPE_CHAR, 5 * ulength, 115, 0, null, "RFC: SAP machine ID", 0, null, null);
			metaData.addInfo("RFCOPSYS", RemoteFunctions.TYPE_CHAR, 10 * ulength, 120, 0, null, "R/3 System, operating system of application server", 0, null, null);
			metaData.addInfo("RFCTZONE", RemoteFunctions.TYPE_CHAR, 6 * ulength, 130, 0, null, "Time zone (difference from UTC in seconds)", 0, null, null);
			metaData.addInfo("RFCDAYST", RemoteFunctions.TYPE_CHAR, 1 * ulength, 136, 0, null, "Date and time, Daylight savings time flag", 0, null, null);
			metaData.addInfo("RFCIPADDR", RemoteFunctions.TYPE_CHAR, 15 * ulength, 137, 0, null, "IP address", 0, null, null);
			metaData.addInfo("RFCKERNRL", RemoteFunctions.TYPE_CHAR, 4 * ulength, 152, 0, null, "Kernel Release", 0, null, null);
			metaData.addInfo("RFCHOST2", RemoteFunctions.TYPE_CHAR, 32 * ulength, 156, 0, null, "R/3 System, Name of application server", 0, null, null);
			metaData.addInfo("RFCSI_RESV", RemoteFunctions.TYPE_CHAR, 12 * ulength, 188, 0, null, "Reserve field in RFCSI", 0, null, null);
			// The structure is registered first; the RFCSI_EXPORT parameter below refers to it by
			// the name "RFCSI".
			SapInfo.myRepos.addStructureDefinitionToCache(metaData);
			RemoteFunctions.MetaData metaData2 = new RemoteFunctions.MetaData("RFC_SYSTEM_INFO");
			// Three 4-byte integer exports at offsets 0, 4 and 8, then the structure parameter at
			// 12. All are export parameters, and displaySystemInfo reads RFCSI_EXPORT.
			metaData2.addInfo("CURRENT_RESOURCES", RemoteFunctions.TYPE_INT, 4 * ulength, 0, 0, null, "See structure RFCSI", RemoteFunctions.EXPORT_PARAMETER, null, null);
			metaData2.addInfo("MAXIMAL_RESOURCES", RemoteFunctions.TYPE_INT, 4 * ulength, 4, 0, null, "See structure RFCSI", RemoteFunctions.EXPORT_PARAMETER, null, null);
			metaData2.addInfo("RECOMMENDED_DELAY", RemoteFunctions.TYPE_INT, 4 * ulength, 8, 0, null, "See structure RFCSI", RemoteFunctions.EXPORT_PARAMETER, null, null);
			metaData2.addInfo("RFCSI_EXPORT", RemoteFunctions.TYPE_STRUCTURE, 12 * ulength, 12, 0, null, "See structure RFCSI", RemoteFunctions.EXPORT_PARAMETER, "RFCSI", null);
			SapInfo.myRepos.addFunctionInterfaceToCache(metaData2);
		}
	}
}
