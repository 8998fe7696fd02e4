// Stand-in for the remote SAP-style system: application server, gateway and message server in one console program on loopback.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace sapsystem
{
	/// <summary>A message as the RFC layer frames it: 4-byte big-endian length, then UTF-8 text with a verb line,
	/// key=value header lines, an empty line and parts (a line "NAME LENGTH" and LENGTH characters each).</summary>
	sealed class Frame
	{
		public readonly string Verb;
		public readonly Dictionary<string, string> Header = new Dictionary<string, string>();
		public readonly Dictionary<string, string> Parts = new Dictionary<string, string>();

		public Frame(string verb) { Verb = verb; }

		public Frame Set(string key, string value)
		{
			if (value != null) Header[key] = value.Replace('\n', ' ').Replace('\r', ' ');
			return this;
		}

		public string Get(string key) { return Header.TryGetValue(key, out string v) ? v : null; }

		public Frame Part(string name, XElement xml)
		{
			Parts[name] = xml.ToString(SaveOptions.DisableFormatting);
			return this;
		}

		public XElement Xml(string name)
		{
			return Parts.TryGetValue(name, out string text) ? XElement.Parse(text) : new XElement(name);
		}

		public static Frame Read(Stream stream)
		{
			byte[] length = ReadBytes(stream, 4);
			string text = Encoding.UTF8.GetString(ReadBytes(stream, length[0] << 24 | length[1] << 16 | length[2] << 8 | length[3]));
			int pos = text.IndexOf('\n');
			Frame frame = new Frame(text.Substring(0, pos));
			for (int end; (end = text.IndexOf('\n', ++pos)) > pos; pos = end)
			{
				string line = text.Substring(pos, end - pos);
				int eq = line.IndexOf('=');
				frame.Header[line.Substring(0, eq)] = line.Substring(eq + 1);
			}
			for (pos++; pos < text.Length;)
			{
				int end = text.IndexOf('\n', pos);
				string[] head = text.Substring(pos, end - pos).Split(' ');
				int n = int.Parse(head[1]);
				frame.Parts[head[0]] = text.Substring(end + 1, n);
				pos = end + 1 + n;
			}
			return frame;
		}

		static byte[] ReadBytes(Stream stream, int n)
		{
			byte[] buffer = new byte[n];
			for (int got = 0; got < n;)
			{
				int r = stream.Read(buffer, got, n - got);
				if (r <= 0) throw new EndOfStreamException("connection closed");
				got += r;
			}
			return buffer;
		}

		public void Write(Stream stream)
		{
			StringBuilder sb = new StringBuilder(Verb).Append('\n');
			foreach (KeyValuePair<string, string> h in Header) sb.Append(h.Key).Append('=').Append(h.Value).Append('\n');
			sb.Append('\n');
			foreach (KeyValuePair<string, string> p in Parts) sb.Append(p.Key).Append(' ').Append(p.Value.Length).Append('\n').Append(p.Value);
			byte[] body = Encoding.UTF8.GetBytes(sb.ToString());
			lock (stream)
			{
				stream.Write(new[] { (byte)(body.Length >> 24), (byte)(body.Length >> 16), (byte)(body.Length >> 8), (byte)body.Length }, 0, 4);
				stream.Write(body, 0, body.Length);
				stream.Flush();
			}
		}

		public static Frame Error(int group, string key, string message)
		{
			return new Frame("ERROR").Set("group", group.ToString()).Set("key", key).Set("message", message);
		}

		public static Frame Exception(string key, string message)
		{
			return new Frame("EXCEPTION").Set("key", key).Set("message", message ?? key);
		}
	}

	/// <summary>A field of a structure or a parameter of a function: ABAP type letter, length in bytes, decimals.</summary>
	sealed class Field
	{
		public readonly char Class;
		public readonly string Name;
		public readonly char Type;
		public readonly int Length;
		public readonly int Decimals;
		public readonly string Struct;
		public readonly bool Optional;

		public Field(char cls, string name, char type, int length, int decimals = 0, string structure = null, bool optional = false)
		{
			Class = cls; Name = name; Type = type; Length = length; Decimals = decimals; Struct = structure; Optional = optional;
		}
	}

	/// <summary>The interfaces of the functions this system knows and of their structures.</summary>
	static class DataDictionary
	{
		/// <summary>
		/// Only these five structures and the functions below are known, so dictionary lookups of
		/// any other name give NOT_FOUND or FU_NOT_FOUND, unlike the full dictionary of a real
		/// system of this kind.
		/// </summary>
		public static readonly Dictionary<string, Field[]> Structures = new Dictionary<string, Field[]>
		{
			["RFCSI"] = Flat(("RFCPROTO", 'C', 3), ("RFCCHARTYP", 'C', 4), ("RFCINTTYP", 'C', 3), ("RFCFLOTYP", 'C', 3), ("RFCDEST", 'C', 32),
				("RFCHOST", 'C', 8), ("RFCSYSID", 'C', 8), ("RFCDATABS", 'C', 8), ("RFCDBHOST", 'C', 32), ("RFCDBSYS", 'C', 10), ("RFCSAPRL", 'C', 4),
				("RFCMACH", 'C', 5), ("RFCOPSYS", 'C', 10), ("RFCTZONE", 'C', 6), ("RFCDAYST", 'C', 1), ("RFCIPADDR", 'C', 15), ("RFCKERNRL", 'C', 4),
				("RFCHOST2", 'C', 32), ("RFCSI_RESV", 'C', 12)),
			["RFCTEST"] = Flat(("RFCFLOAT", 'F', 8), ("RFCCHAR1", 'C', 1), ("RFCINT2", 's', 2), ("RFCINT1", 'b', 1), ("RFCCHAR4", 'C', 4),
				("RFCINT4", 'I', 4), ("RFCHEX3", 'X', 3), ("RFCCHAR2", 'C', 2), ("RFCTIME", 'T', 6), ("RFCDATE", 'D', 8), ("RFCDATA1", 'C', 50),
				("RFCDATA2", 'C', 50)),
			["STFC_TAB0332"] = Flat(("LINE", 'C', 332)),
			["STFC_TAB1000"] = Flat(("LINE", 'C', 1000)),
			["ABAPTEXT"] = Flat(("LINE", 'C', 72)),
		};

		public static readonly Dictionary<string, Field[]> Functions = new Dictionary<string, Field[]>
		{
			["RFC_PING"] = new Field[0],
			["RFC_SYSTEM_INFO"] = new[] { new Field('E', "CURRENT_RESOURCES", 'I', 4), new Field('E', "MAXIMAL_RESOURCES", 'I', 4),
				new Field('E', "RECOMMENDED_DELAY", 'I', 4), new Field('E', "RFCSI_EXPORT", 'u', 200, 0, "RFCSI") },
			["STFC_CONNECTION"] = new[] { new Field('I', "REQUTEXT", 'C', 255), new Field('E', "ECHOTEXT", 'C', 255), new Field('E', "RESPTEXT", 'C', 255) },
			["STFC_PERFORMANCE"] = new[] { new Field('I', "CHECKTAB", 'C', 1, 0, null, true), new Field('I', "LGET0332", 'N', 9, 0, null, true),
				new Field('I', "LGET1000", 'N', 9, 0, null, true), new Field('I', "LGIT0332", 'N', 9, 0, null, true), new Field('I', "LGIT1000", 'N', 9, 0, null, true),
				new Field('E', "EXITCODE", 'C', 1), new Field('E', "TEXT0332", 'C', 72), new Field('E', "TEXT1000", 'C', 72),
				new Field('T', "ETAB0332", 'h', 332, 0, "STFC_TAB0332", true), new Field('T', "ETAB1000", 'h', 1000, 0, "STFC_TAB1000", true),
				new Field('T', "ITAB0332", 'h', 332, 0, "STFC_TAB0332", true), new Field('T', "ITAB1000", 'h', 1000, 0, "STFC_TAB1000", true) },
			["STFC_STRUCTURE"] = new[] { new Field('I', "IMPORTSTRUCT", 'u', 145, 0, "RFCTEST"), new Field('E', "ECHOSTRUCT", 'u', 145, 0, "RFCTEST"),
				new Field('E', "RESPTEXT", 'C', 255), new Field('T', "RFCTABLE", 'h', 145, 0, "RFCTEST") },
			["STFC_WRITE_TO_TCPIC"] = new[] { new Field('T', "TCPICDAT", 'h', 72, 0, "ABAPTEXT") },
			["STFC_CONNECTION_BACK"] = new[] { new Field('I', "NRBACK", 'I', 4), new Field('I', "REQUTEXT", 'C', 255),
				new Field('E', "ECHOTEXT", 'C', 255), new Field('E', "RESPTEXT", 'C', 255), new Field('E', "NOBACK", 'I', 4) },
			["STFC_STRING"] = new[] { new Field('I', "QUESTION", 'g', 8), new Field('E', "MYANSWER", 'g', 8) },
		};

		static Field[] Flat(params (string name, char type, int length)[] fields)
		{
			return fields.Select(f => new Field(' ', f.name, f.type, f.length)).ToArray();
		}

		public static int Length(string structure) { return Structures[structure].Sum(f => f.Length); }

		static readonly Dictionary<char, string> DataTypes = new Dictionary<char, string>
		{
			['C'] = "CHAR", ['N'] = "NUMC", ['D'] = "DATS", ['T'] = "TIMS", ['I'] = "INT4", ['s'] = "INT2", ['b'] = "INT1",
			['F'] = "FLTP", ['X'] = "RAW", ['P'] = "DEC", ['g'] = "STRG", ['y'] = "RSTR",
		};

		/// <summary>RFC_GET_FUNCTION_INTERFACE: one PARAMS row a parameter.</summary>
		public static Frame FunctionInterface(XElement import)
		{
			string name = ((string)import.Element("FUNCNAME") ?? "").Trim();
			if (!Functions.TryGetValue(name, out Field[] parameters))
				return Frame.Exception("FU_NOT_FOUND", "Function module " + name + " not found");
			XElement rows = new XElement("PARAMS");
			int position = 0, offset = 0;
			foreach (Field p in parameters)
			{
				rows.Add(new XElement("item",
					new XElement("PARAMCLASS", p.Class.ToString()), new XElement("PARAMETER", p.Name), new XElement("TABNAME", p.Struct ?? ""),
					new XElement("FIELDNAME", ""), new XElement("EXID", p.Type.ToString()), new XElement("POSITION", ++position),
					new XElement("OFFSET", offset), new XElement("INTLENGTH", p.Length), new XElement("DECIMALS", p.Decimals),
					new XElement("DEFAULT", ""), new XElement("PARAMTEXT", ""), new XElement("OPTIONAL", p.Optional ? "X" : "")));
				offset += p.Length;
			}
			return new Frame("RESULT").Part("TABLES", new XElement("TABLES", rows));
		}

		/// <summary>DDIF_FIELDINFO_GET: the header (X030L), the object type and the fields (DFIES) of a structure.</summary>
		public static Frame FieldInfo(XElement import)
		{
			string name = ((string)import.Element("TABNAME") ?? "").Trim();
			if (!Structures.TryGetValue(name, out Field[] fields))
				return Frame.Exception("NOT_FOUND", "Structure " + name + " not found");
			XElement rows = new XElement("DFIES_TAB");
			int position = 0, offset = 0;
			foreach (Field f in fields)
			{
				rows.Add(new XElement("item",
					new XElement("TABNAME", name), new XElement("FIELDNAME", f.Name), new XElement("LANGU", "E"), new XElement("POSITION", ++position),
					new XElement("OFFSET", offset), new XElement("ROLLNAME", ""), new XElement("LENG", f.Length), new XElement("INTLEN", f.Length),
					new XElement("OUTPUTLEN", f.Length), new XElement("DECIMALS", f.Decimals), new XElement("DATATYPE", DataTypes[f.Type]),
					new XElement("INTTYPE", f.Type.ToString()), new XElement("FIELDTEXT", f.Name), new XElement("COMPTYPE", "E"),
					new XElement("LFIELDNAME", f.Name)));
				offset += f.Length;
			}
			int length = Length(name);
			XElement header = new XElement("X030L_WA",
				new XElement("FLDCNT", Convert.ToBase64String(new[] { (byte)(fields.Length >> 8), (byte)fields.Length })),
				new XElement("TABLEN", Convert.ToBase64String(new[] { (byte)(length >> 24), (byte)(length >> 16), (byte)(length >> 8), (byte)length })),
				new XElement("TABTYPE", "T"), new XElement("FLAG3", Convert.ToBase64String(new byte[1])));
			return new Frame("RESULT").Part("EXPORT", new XElement("EXPORT", header, new XElement("DDOBJTYPE", "INTTAB")))
				.Part("TABLES", new XElement("TABLES", rows));
		}

		/// <summary>RFC_GET_STRUCTURE_DEFINITION, the older layout an R/2 destination is asked in.</summary>
		public static Frame StructureDefinition(XElement import)
		{
			string name = ((string)import.Element("TABNAME") ?? "").Trim();
			if (!Structures.TryGetValue(name, out Field[] fields))
				return Frame.Exception("NOT_FOUND", "Structure " + name + " not found");
			XElement rows = new XElement("FIELDS");
			int position = 0, offset = 0;
			foreach (Field f in fields)
			{
				rows.Add(new XElement("item", new XElement("TABNAME", name), new XElement("FIELDNAME", f.Name), new XElement("POSITION", ++position),
					new XElement("OFFSET", offset), new XElement("INTLENGTH", f.Length), new XElement("DECIMALS", f.Decimals), new XElement("EXID", f.Type.ToString())));
				offset += f.Length;
			}
			return new Frame("RESULT").Part("EXPORT", new XElement("EXPORT", new XElement("TABLENGTH", Length(name))))
				.Part("TABLES", new XElement("TABLES", rows));
		}
	}

	/// <summary>Who is logged on, as the function modules see it.</summary>
	sealed class Logon
	{
		public string Client = "", User = "", Language = "", Type = "3";
	}

	/// <summary>What the settings file beside the program says.</summary>
	sealed class Settings
	{
		public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
		public readonly int SystemNumber;

		public Settings(string file, int sysnr)
		{
			SystemNumber = sysnr;
			foreach (string raw in File.ReadAllLines(file))
			{
				string line = raw.Trim();
				int eq = line.IndexOf('=');
				if (line.Length > 0 && line[0] != '#' && eq > 0) Values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
			}
		}

		public string this[string key] { get { return Values.TryGetValue(key, out string v) ? v : ""; } }

		public string Host { get { return Dns.GetHostName(); } }
		public string Destination { get { return Host + "_" + this["sysid"] + "_" + SystemNumber.ToString("00"); } }

		/// <summary>Null when the logon is accepted, else why not.</summary>
		public string CheckLogon(string client, string user, string password)
		{
			if (!Values.Keys.Any(k => k.StartsWith("user." + client + ".")))
				return "Client " + client + " is not available in this system";
			string entry = this["user." + client + "." + (user ?? "").ToUpperInvariant()];
			if (entry.Length == 0 || entry.Split(' ')[0] != password)
				return "Name or password is incorrect (repeat logon)";
			return null;
		}
	}

	/// <summary>The business function modules this system serves, each computing its result from the call's input.</summary>
	sealed class Functions
	{
		readonly Settings settings;
		/// <summary>
		/// Executed TIDs live only in this process's memory, so a restart forgets them and a
		/// repeated transactional call runs again. A real system keeps them in its database until
		/// they are confirmed.
		/// </summary>
		readonly HashSet<string> executedTids = new HashSet<string>();
		public readonly List<string> Tcpic = new List<string>();

		public Functions(Settings settings) { this.settings = settings; }

		public Frame Execute(Frame call, Logon logon)
		{
			string name = call.Get("function");
			XElement import = call.Xml("IMPORT");
			XElement tables = call.Xml("TABLES");
			string tid = call.Get("tid");
			if (tid != null)
			{
				lock (executedTids)
				{
					if (executedTids.Contains(tid)) return new Frame("RESULT");
					executedTids.Add(tid);
				}
			}
			switch (name)
			{
				case "RFC_PING": return new Frame("RESULT");
				case "RFC_GET_FUNCTION_INTERFACE": return DataDictionary.FunctionInterface(import);
				case "DDIF_FIELDINFO_GET": return DataDictionary.FieldInfo(import);
				case "RFC_GET_STRUCTURE_DEFINITION": return DataDictionary.StructureDefinition(import);
				case "RFC_SYSTEM_INFO": return SystemInfo(logon);
				case "STFC_CONNECTION": return Connection(import, logon);
				case "STFC_PERFORMANCE": return Performance(import, tables);
				case "STFC_STRUCTURE": return Structure(import, tables);
				case "STFC_WRITE_TO_TCPIC":
					lock (Tcpic) Tcpic.AddRange(tables.Element("TCPICDAT")?.Elements().Select(r => (string)r.Element("LINE") ?? "") ?? new string[0]);
					Console.WriteLine("STFC_WRITE_TO_TCPIC: " + (tid ?? "no TID") + " wrote " + (tables.Element("TCPICDAT")?.Elements().Count() ?? 0) + " lines");
					return new Frame("RESULT");
				default:
					// Functions with an interface here but no case above, such as
					// STFC_CONNECTION_BACK, get error 123, whereas a real system of this kind
					// executes them.
					if (DataDictionary.Functions.ContainsKey(name))
						return Frame.Error(123, "JCO_ERROR_FUNCTION_NOT_FOUND", "Function module " + name + " is not served by the application server of " + settings["sysid"]);
					return Frame.Exception("FUNCTION_NOT_FOUND", "Function module " + name + " not found");
			}
		}

		public void Confirm(string tid)
		{
			lock (executedTids) executedTids.Remove(tid);
		}

		Frame SystemInfo(Logon logon)
		{
			TimeSpan zone = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
			XElement rfcsi = new XElement("RFCSI_EXPORT",
				new XElement("RFCPROTO", "011"), new XElement("RFCCHARTYP", settings["codepage"]), new XElement("RFCINTTYP", BitConverter.IsLittleEndian ? "LIT" : "BIG"),
				new XElement("RFCFLOTYP", "IE3"), new XElement("RFCDEST", logon.Type == "2" ? settings["sysid"] : settings.Destination),
				new XElement("RFCHOST", Cut(settings.Host, 8)), new XElement("RFCSYSID", settings["sysid"]), new XElement("RFCDATABS", settings["database"]),
				new XElement("RFCDBHOST", settings["dbhost"]), new XElement("RFCDBSYS", settings["dbsys"]), new XElement("RFCSAPRL", settings["release"]),
				new XElement("RFCMACH", settings["machine"]), new XElement("RFCOPSYS", Cut(Environment.OSVersion.Platform == PlatformID.Unix ? "Linux" : "Windows NT", 10)),
				new XElement("RFCTZONE", ((int)zone.TotalSeconds).ToString().PadLeft(6)), new XElement("RFCDAYST", TimeZoneInfo.Local.IsDaylightSavingTime(DateTime.Now) ? "X" : ""),
				new XElement("RFCIPADDR", "127.0.0.1"), new XElement("RFCKERNRL", settings["kernel"]), new XElement("RFCHOST2", settings.Host));
			return new Frame("RESULT").Part("EXPORT", new XElement("EXPORT", new XElement("CURRENT_RESOURCES", 4), new XElement("MAXIMAL_RESOURCES", 5),
				new XElement("RECOMMENDED_DELAY", 0), rfcsi));
		}

		static string Cut(string s, int n) { return s.Length > n ? s.Substring(0, n) : s; }

		public Frame Connection(XElement import, Logon logon)
		{
			string resp = "SAP R/3 Rel. " + settings["release"] + "   Sysid: " + settings["sysid"] + "   Date: " + DateTime.Now.ToString("yyyyMMdd")
				+ "   Time: " + DateTime.Now.ToString("HHmmss") + "   Logon_Data: " + logon.Client + "/" + logon.User + "/" + logon.Language;
			return new Frame("RESULT").Part("EXPORT", new XElement("EXPORT", new XElement("ECHOTEXT", (string)import.Element("REQUTEXT") ?? ""), new XElement("RESPTEXT", resp)));
		}

		static int Number(XElement e) { return int.TryParse(((string)e ?? "").Trim(), out int n) ? n : 0; }

		/// <summary>A row as the performance test lays it out: a line header padded to 40, then the digits of the positions.</summary>
		static string Row(int length, int line)
		{
			StringBuilder sb = new StringBuilder(("Line Length: " + length + " Line No.: " + line).PadRight(40));
			for (int k = 40; k < length; k++) sb.Append((char)('0' + k % 10));
			return sb.ToString();
		}

		static string Check(XElement table, int length, int expected, bool content)
		{
			List<string> rows = table?.Elements().Select(r => (string)r.Element("LINE") ?? "").ToList() ?? new List<string>();
			if (rows.Count != expected) return "ITAB" + length.ToString("0000") + ": " + rows.Count + " lines received, " + expected + " expected";
			for (int i = 0; content && i < rows.Count; i++)
				if (rows[i].Length != length || rows[i].Substring(40) != Row(length, i + 1).Substring(40))
					return "ITAB" + length.ToString("0000") + ": line " + (i + 1) + " has wrong contents";
			return null;
		}

		Frame Performance(XElement import, XElement tables)
		{
			bool content = ((string)import.Element("CHECKTAB") ?? "").Trim().ToUpperInvariant() == "Y";
			string error332 = Check(tables.Element("ITAB0332"), 332, Number(import.Element("LGIT0332")), content);
			string error1000 = Check(tables.Element("ITAB1000"), 1000, Number(import.Element("LGIT1000")), content);
			bool ok = error332 == null && error1000 == null;
			XElement result = new XElement("TABLES", tables.Elements().Where(t => t.Name.LocalName.StartsWith("ITAB")));
			if (ok)
			{
				foreach ((string name, int length, string count) in new[] { ("ETAB0332", 332, "LGET0332"), ("ETAB1000", 1000, "LGET1000") })
					result.Add(new XElement(name, Enumerable.Range(1, Number(import.Element(count))).Select(i => new XElement("item", new XElement("LINE", Row(length, i))))));
			}
			return new Frame("RESULT").Part("EXPORT", new XElement("EXPORT", new XElement("EXITCODE", ok ? "O" : "E"),
				new XElement("TEXT0332", error332 ?? "ITAB0332 received and checked, ETAB0332 filled"),
				new XElement("TEXT1000", error1000 ?? "ITAB1000 received and checked, ETAB1000 filled"))).Part("TABLES", result);
		}

		Frame Structure(XElement import, XElement tables)
		{
			XElement input = import.Element("IMPORTSTRUCT") ?? new XElement("IMPORTSTRUCT");
			XElement row = new XElement("item", input.Elements());
			row.SetElementValue("RFCCHAR1", "X");
			row.SetElementValue("RFCCHAR2", "YZ");
			row.SetElementValue("RFCCHAR4", settings["sysid"]);
			row.SetElementValue("RFCINT4", Number(input.Element("RFCINT4")) + 1);
			row.SetElementValue("RFCDATE", DateTime.Now.ToString("yyyyMMdd"));
			row.SetElementValue("RFCTIME", DateTime.Now.ToString("HHmmss"));
			XElement table = new XElement("RFCTABLE", tables.Element("RFCTABLE")?.Elements(), row);
			return new Frame("RESULT").Part("EXPORT", new XElement("EXPORT", new XElement("ECHOSTRUCT", input.Elements()),
				new XElement("RESPTEXT", "SAP R/3 Rel. " + settings["release"] + "   Sysid: " + settings["sysid"] + "   " + table.Elements().Count() + " lines in RFCTABLE")))
				.Part("TABLES", new XElement("TABLES", table));
		}
	}

	/// <summary>A server program registered at the gateway: its connection, used by one call at a time.</summary>
	sealed class Registration
	{
		public string ProgramId;
		public TcpClient Socket;
		public Stream Stream;
		public Frame Identity;
		public readonly object Busy = new object();
		public readonly ManualResetEventSlim Closed = new ManualResetEventSlim();
	}

	static class Program
	{
		static Settings settings;
		static Functions functions;
		static readonly Dictionary<string, List<Registration>> registrations = new Dictionary<string, List<Registration>>();
		static int conversations;
		static readonly HashSet<string> relayedTids = new HashSet<string>();

		static int Main(string[] args)
		{
			int sysnr = args.Length > 0 && int.TryParse(args[0], out int n) && n >= 0 && n < 100 ? n : -1;
			if (sysnr < 0)
			{
				Console.Error.WriteLine("Usage: sapsystem NN   (listens on 127.0.0.1 ports 33NN and 36NN)");
				return 1;
			}
			string file = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "sapsystem.conf");
			settings = new Settings(file, sysnr);
			functions = new Functions(settings);
			TcpListener gateway = new TcpListener(IPAddress.Loopback, 3300 + sysnr);
			TcpListener messages = new TcpListener(IPAddress.Loopback, 3600 + sysnr);
			gateway.Start();
			messages.Start();
			new Thread(() => Accept(gateway, Serve)) { IsBackground = true }.Start();
			new Thread(() => Accept(messages, MessageServer)) { IsBackground = true }.Start();
			Console.WriteLine("System " + settings["sysid"] + " listening on 127.0.0.1:" + (3300 + sysnr) + " (application server, gateway) and 127.0.0.1:" + (3600 + sysnr) + " (message server)");
			for (string line; (line = Console.ReadLine()) != null;)
			{
				try
				{
					Command(line.Trim());
				}
				catch (Exception e)
				{
					Console.WriteLine("Error: " + e.Message);
				}
			}
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		static void Accept(TcpListener listener, Action<TcpClient> serve)
		{
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				client.NoDelay = true;
				new Thread(() =>
				{
					try { serve(client); }
					catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
					finally { client.Close(); }
				}) { IsBackground = true }.Start();
			}
		}

		static void MessageServer(TcpClient socket)
		{
			Stream stream = socket.GetStream();
			Frame request = Frame.Read(stream);
			string r3name = request.Get("r3name") ?? "";
			string group = request.Get("group") ?? "PUBLIC";
			// Any accepted system and group is answered with this one loopback server and its
			// number, with none of the choice among servers by load that a real message server
			// makes.
			if (!r3name.Equals(settings["sysid"], StringComparison.OrdinalIgnoreCase))
				Frame.Error(102, "RFC_ERROR_COMMUNICATION", "Partner '" + r3name + "' not reached: this message server serves system " + settings["sysid"]).Write(stream);
			else if (!settings["groups"].Split(' ').Contains(group, StringComparer.OrdinalIgnoreCase))
				Frame.Error(102, "RFC_ERROR_COMMUNICATION", "Group " + group + " not found").Write(stream);
			else
				new Frame("OK").Set("host", "127.0.0.1").Set("sysnr", settings.SystemNumber.ToString("00")).Write(stream);
		}

		static Frame Identity(Logon logon)
		{
			// Only language D gives isolang DE, and every other language, not just E, is reported
			// as EN, whereas a real system maps each language to its own ISO code.
			return new Frame("OK").Set("sysid", settings["sysid"]).Set("host", settings.Host).Set("dest", settings.Destination)
				.Set("sysnr", settings.SystemNumber.ToString("00")).Set("client", logon.Client).Set("user", logon.User).Set("lang", logon.Language)
				.Set("isolang", logon.Language == "D" ? "DE" : "EN").Set("codepage", settings["codepage"]).Set("kernel", settings["kernel"])
				.Set("rel", logon.Type == "2" ? "50D" : settings["release"]).Set("type", logon.Type)
				.Set("convid", Interlocked.Increment(ref conversations).ToString("00000000"));
		}

		/// <summary>One connection to port 33NN: a client's logon and calls, or a server's registration.</summary>
		static void Serve(TcpClient socket)
		{
			Stream stream = socket.GetStream();
			Frame first = Frame.Read(stream);
			if (first.Verb == "REGISTER")
			{
				Register(first, socket, stream);
				return;
			}
			if (first.Verb != "LOGON")
			{
				Frame.Error(107, "JCO_ERROR_PROTOCOL", "Logon expected").Write(stream);
				return;
			}
			Logon logon = new Logon { Client = first.Get("client") ?? "", User = (first.Get("user") ?? "").ToUpperInvariant(), Language = first.Get("lang") ?? "E", Type = first.Get("type") ?? "3" };
			if (logon.Type == "E")
			{
				External(first, logon, stream);
				return;
			}
			string refused = settings.CheckLogon(logon.Client, logon.User, first.Get("passwd"));
			if (refused != null)
			{
				Console.WriteLine("Logon of " + logon.Client + "/" + logon.User + " refused: " + refused);
				Frame.Error(103, "RFC_ERROR_LOGON_FAILURE", refused).Write(stream);
				return;
			}
			Identity(logon).Write(stream);
			while (true)
			{
				Frame request = Frame.Read(stream);
				switch (request.Verb)
				{
					case "CALL": functions.Execute(request, logon).Write(stream); break;
					// A TID here is 32 hexadecimal digits from a new GUID, where a real system
					// issues 24-character TIDs.
					case "CREATETID": new Frame("OK").Set("tid", Guid.NewGuid().ToString("N").ToUpperInvariant()).Write(stream); break;
					case "CONFIRM": functions.Confirm(request.Get("tid")); new Frame("OK").Write(stream); break;
					case "RESET": new Frame("OK").Write(stream); break;
					default: Frame.Error(107, "JCO_ERROR_PROTOCOL", "Unknown request " + request.Verb).Write(stream); break;
				}
			}
		}

		static void Register(Frame request, TcpClient socket, Stream stream)
		{
			Registration r = new Registration { ProgramId = request.Get("progid") ?? "", Socket = socket, Stream = stream, Identity = request };
			lock (registrations)
			{
				if (!registrations.TryGetValue(r.ProgramId, out List<Registration> list)) registrations[r.ProgramId] = list = new List<Registration>();
				list.Add(r);
				Monitor.PulseAll(registrations);
			}
			new Frame("OK").Write(stream);
			Console.WriteLine("Server registered: " + r.ProgramId);
			r.Closed.Wait();
			Unregister(r);
		}

		static void Unregister(Registration r)
		{
			lock (registrations)
			{
				if (registrations.TryGetValue(r.ProgramId, out List<Registration> list) && list.Remove(r))
					Console.WriteLine("Server unregistered: " + r.ProgramId);
				if (list != null && list.Count == 0) registrations.Remove(r.ProgramId);
			}
			r.Closed.Set();
			r.Socket.Close();
		}

		static Registration Find(string progid, int timeout)
		{
			DateTime until = DateTime.Now.AddMilliseconds(timeout);
			lock (registrations)
			{
				while (true)
				{
					// The first registration under a program ID always gets the call, and others
					// under the same ID stay unused while it is busy. A real gateway hands the
					// call to a free one.
					if (registrations.TryGetValue(progid, out List<Registration> list) && list.Count > 0) return list[0];
					int left = (int)(until - DateTime.Now).TotalMilliseconds;
					if (left <= 0) return null;
					Monitor.Wait(registrations, left);
				}
			}
		}

		static bool IsThisMachine(string host)
		{
			return string.IsNullOrEmpty(host) || host == "localhost" || host == "127.0.0.1" || host.Equals(Dns.GetHostName(), StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>A client of type E: its calls go to the server program registered under tpname, or to one the
		/// gateway starts when tpname is a program on this machine.</summary>
		static void External(Frame logon_frame, Logon logon, Stream stream)
		{
			string tpname = logon_frame.Get("tpname") ?? "";
			Registration server = Find(tpname, 0);
			bool started = false;
			if (server == null && File.Exists(tpname))
			{
				if (!IsThisMachine(logon_frame.Get("tphost")))
				{
					Frame.Error(102, "RFC_ERROR_COMMUNICATION", "Program " + tpname + " cannot be started on host " + logon_frame.Get("tphost")).Write(stream);
					return;
				}
				string ticket = "started." + Guid.NewGuid().ToString("N").Substring(0, 12);
				ProcessStartInfo start = new ProcessStartInfo(tpname) { UseShellExecute = false };
				start.ArgumentList.Add("-a" + ticket);
				start.ArgumentList.Add("-g127.0.0.1");
				start.ArgumentList.Add("-xsapgw" + settings.SystemNumber.ToString("00"));
				Console.WriteLine("Starting " + tpname + " -a" + ticket + " -g127.0.0.1 -xsapgw" + settings.SystemNumber.ToString("00"));
				Process.Start(start);
				server = Find(ticket, 60000);
				started = true;
			}
			if (server == null)
			{
				Frame.Error(102, "RFC_ERROR_COMMUNICATION", "Program " + tpname + " is not registered at gateway sapgw" + settings.SystemNumber.ToString("00")).Write(stream);
				return;
			}
			Frame identity = new Frame("OK").Set("host", server.Identity.Get("host")).Set("codepage", server.Identity.Get("codepage"))
				.Set("rel", server.Identity.Get("rel")).Set("type", "E").Set("dest", tpname).Set("sysid", "").Set("client", logon.Client)
				.Set("user", logon.User).Set("lang", logon.Language).Set("convid", Interlocked.Increment(ref conversations).ToString("00000000"));
			identity.Write(stream);
			Frame caller = new Frame("CALL").Set("client", logon.Client).Set("user", logon.User).Set("lang", logon.Language)
				.Set("host", logon_frame.Get("host")).Set("type", "E").Set("rel", "620").Set("codepage", "1100").Set("sysid", "").Set("convid", identity.Get("convid"));
			try
			{
				while (true)
				{
					Frame request = Frame.Read(stream);
					if (request.Verb == "CREATETID")
						new Frame("OK").Set("tid", Guid.NewGuid().ToString("N").ToUpperInvariant()).Write(stream);
					else if (request.Verb == "RESET")
						new Frame("OK").Write(stream);
					else if (request.Verb == "CALL" || request.Verb == "CONFIRM")
					{
						// a TID that the server has executed is not sent to it again until it is confirmed
						string tid = request.Get("tid");
						bool repeated;
						lock (relayedTids) repeated = request.Verb == "CALL" && tid != null && relayedTids.Contains(tid);
						if (repeated)
						{
							Console.WriteLine("TID " + tid + " already executed by " + server.ProgramId);
							new Frame("RESULT").Write(stream);
							continue;
						}
						foreach (KeyValuePair<string, string> h in caller.Header) if (!request.Header.ContainsKey(h.Key)) request.Header[h.Key] = h.Value;
						Frame reply = Relay(server, request, callback => { callback.Write(stream); return Frame.Read(stream); });
						lock (relayedTids)
						{
							if (request.Verb == "CONFIRM") relayedTids.Remove(tid);
							else if (tid != null && reply.Verb == "RESULT") relayedTids.Add(tid);
						}
						reply.Write(stream);
					}
					else
						Frame.Error(107, "JCO_ERROR_PROTOCOL", "Unknown request " + request.Verb).Write(stream);
				}
			}
			finally
			{
				if (started) Unregister(server);
			}
		}

		/// <summary>Sends a request to a registered server and returns its final reply; callbacks on the way are answered by the function given.</summary>
		static Frame Relay(Registration server, Frame request, Func<Frame, Frame> callback)
		{
			lock (server.Busy)
			{
				try
				{
					request.Write(server.Stream);
					Frame reply = Frame.Read(server.Stream);
					while (reply.Verb == "CALLBACK")
					{
						callback(reply).Write(server.Stream);
						reply = Frame.Read(server.Stream);
					}
					return reply;
				}
				catch (Exception e) when (e is IOException || e is ObjectDisposedException)
				{
					Unregister(server);
					return Frame.Error(102, "RFC_ERROR_COMMUNICATION", "Connection to program " + server.ProgramId + " lost: " + e.Message);
				}
			}
		}

		/// <summary>What a user of the system types: <c>call &lt;progid&gt; &lt;FUNCTION&gt; NAME=value ...</c>.</summary>
		static void Command(string line)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return;
			if (words[0] != "call" || words.Length < 3)
			{
				Console.WriteLine("Commands: call <progid> <FUNCTION> NAME=value ...");
				return;
			}
			Registration server = Find(words[1], 0);
			if (server == null)
			{
				Console.WriteLine("Program " + words[1] + " is not registered");
				return;
			}
			XElement import = new XElement("IMPORT");
			XElement last = null;
			foreach (string word in words.Skip(3))
			{
				int eq = word.IndexOf('=');
				if (eq > 0) import.Add(last = new XElement(word.Substring(0, eq).ToUpperInvariant(), word.Substring(eq + 1)));
				else if (last != null) last.Value += " " + word;
			}
			string user = settings.Values.Keys.FirstOrDefault(k => k.StartsWith("user.")) ?? "user.000.SAPSYS";
			string[] parts = user.Split('.');
			Logon logon = new Logon { Client = parts[1], User = parts[2], Language = settings[user].Split(' ').Skip(1).FirstOrDefault() ?? "E" };
			Frame request = new Frame("CALL").Set("function", words[2].ToUpperInvariant()).Set("client", logon.Client).Set("user", logon.User)
				.Set("lang", logon.Language).Set("sysid", settings["sysid"]).Set("host", settings.Host).Set("rel", settings["release"])
				.Set("codepage", settings["codepage"]).Set("type", "3").Set("dest", settings.Destination)
				.Set("convid", Interlocked.Increment(ref conversations).ToString("00000000")).Part("IMPORT", import);
			Frame reply = Relay(server, request, callback =>
			{
				Console.WriteLine("Callback " + callback.Get("function") + " from " + server.ProgramId);
				return callback.Get("function") == "STFC_CONNECTION"
					? functions.Connection(callback.Xml("IMPORT"), logon)
					: Frame.Error(123, "JCO_ERROR_FUNCTION_NOT_FOUND", "Callback " + callback.Get("function") + " not served");
			});
			Print(words[2].ToUpperInvariant(), server.ProgramId, reply);
		}

		static void Print(string function, string progid, Frame reply)
		{
			if (reply.Verb == "EXCEPTION" || reply.Verb == "ERROR")
			{
				Console.WriteLine(function + " in " + progid + " failed: " + reply.Get("key") + " " + reply.Get("message"));
				return;
			}
			Console.WriteLine("Result of " + function + " from " + progid + ":");
			foreach (XElement e in reply.Xml("EXPORT").Elements())
				Console.WriteLine("  " + e.Name.LocalName + " = " + (e.HasElements ? string.Join(" ", e.Elements().Select(f => f.Name.LocalName + "=" + f.Value)) : e.Value));
			foreach (XElement t in reply.Xml("TABLES").Elements())
			{
				Console.WriteLine("  Table " + t.Name.LocalName + ": " + t.Elements().Count() + " lines");
				int i = 0;
				foreach (XElement row in t.Elements())
					Console.WriteLine("    " + ++i + ": " + string.Join(" ", row.Elements().Select(f => f.Name.LocalName + "=" + f.Value)));
			}
		}
	}
}
