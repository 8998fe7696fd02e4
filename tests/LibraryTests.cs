/*
 * Exercises library services that need no server program: codepage converters, tracing with
 * throughput counting, saving and loading a repository cache, and the monitoring switches. The
 * class registers itself as a trace listener and collects messages in a list, which the tracing
 * test asserts on. Several tests change process-wide state, such as the console writer, the trace
 * level and properties. The console writer and trace level are restored in finally blocks.
 */
using System;
using System.IO;
using com.sap.mw.jco;
using com.sap.mw.jco.util;
using Xunit;

namespace tests
{
	[Collection("sapsystem")]
	public class LibraryTests : RemoteFunctions.TraceListener
	{
		private readonly SapSystem system;
		/// <summary>
		/// Filled by trace while the tracing test runs. The lock keeps callbacks from more than one
		/// thread from interleaving their list updates.
		/// </summary>
		private readonly System.Collections.Generic.List<string> traced = new System.Collections.Generic.List<string>();

		public LibraryTests(SapSystem system)
		{
			this.system = system;
		}

		public void trace(int level, string message)
		{
			lock (traced)
				traced.Add(message);
		}

		[Fact]
		public void UnicodeConvertersRoundTripAndReplaceMalformedInput()
		{
			// The text mixes ASCII, non-ASCII Latin letters, the euro sign and a character outside
			// the Basic Multilingual Plane. .NET holds that last character as a surrogate pair, so
			// the converters must handle characters that take two UTF-16 units.
			string text = "Grüße € \U0001F600";
			byte[] utf8 = SAPConverters.getSAPCharToByteConverter("UTF-8").convert(text.ToCharArray());
			Assert.Equal(System.Text.Encoding.UTF8.GetBytes(text), utf8);
			Assert.Equal(text, new string(SAPConverters.getSAPByteToCharConverter("UTF-8").convert(utf8)));
			// The test expects the "4103" converter to match Encoding.Unicode (little-endian
			// UTF-16) and the "4102" converter to decode big-endian UTF-16 bytes.
			byte[] utf16 = SAPConverters.getSAPCharToByteConverter("4103").convert(text.ToCharArray());
			Assert.Equal(System.Text.Encoding.Unicode.GetBytes(text), utf16);
			Assert.Equal(text, new string(SAPConverters.getSAPByteToCharConverter("4102").convert(System.Text.Encoding.BigEndianUnicode.GetBytes(text))));
			// 0xC3 starts a two-byte UTF-8 sequence, but 0x28 is not a continuation byte, so the
			// pair is malformed. The surrounding A and B must survive, and the lead byte must not
			// come through as the character U+00C3.
			char[] malformed = SAPConverters.getSAPByteToCharConverter("UTF-8").convert(new byte[] { 0x41, 0xC3, 0x28, 0x42 });
			Assert.Equal('A', malformed[0]);
			Assert.Equal('B', malformed[malformed.Length - 1]);
			Assert.DoesNotContain('\u00C3', malformed);
		}

		[Fact]
		public void NonUnicodeCodepagesUseTheirCharacterSetsAndUnknownOnesFail()
		{
			// "Grüße €" has seven characters, and seven bytes are expected, one per character,
			// with the euro sign becoming a single substitute byte.
			byte[] latin1 = SAPConverters.getSAPCharToByteConverter("1100").convert("Grüße €".ToCharArray());
			Assert.Equal(new byte[] { 0x47, 0x72, 0xFC, 0xDF, 0x65, 0x20, 0x23 }, latin1);
			Assert.Equal("Grüße", new string(SAPConverters.getSAPByteToCharConverter("1100").convert(new byte[] { 0x47, 0x72, 0xFC, 0xDF, 0x65 })));
			Assert.Equal("€", new string(SAPConverters.getSAPByteToCharConverter("1160").convert(new byte[] { 0x80 })));
			// For this codepage, the converter lookup itself fails, with the initialization error
			// group.
			RemoteFunctions.Exception e = Assert.Throws<RemoteFunctions.Exception>(() => SAPConverters.getSAPByteToCharConverter("8000"));
			Assert.Equal(RemoteFunctions.Exception.JCO_ERROR_INITIALIZATION, e.getGroup());

			// testCodepage prints its report to the console, so Console.Out is swapped for a
			// StringWriter and restored in finally even if the call throws.
			TextWriter console = Console.Out;
			StringWriter printed = new StringWriter();
			Console.SetOut(printed);
			try
			{
				RemoteFunctions.testCodepage("UTF8", 0);
			}
			finally
			{
				Console.SetOut(console);
			}
			Assert.Contains("0 char-to-byte errors out of", printed.ToString());
			Assert.Contains("0 byte-to-char errors out of", printed.ToString());
			Assert.Contains("Done with codepage UTF8", printed.ToString());
		}

		[Fact]
		public void TraceFileHoldsTheAboutReportAndTheCallsAndThroughputCountsThem()
		{
			// A fresh directory, so that exactly one JCO*.trc file can be expected in it.
			string dir = Path.Combine(Path.GetTempPath(), "jcotrace-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			RemoteFunctions.Client client = RemoteFunctions.createClient("000", "SAPCPIC", "admin", "E", "localhost", system.Sysnr);
			RemoteFunctions.Throughput throughput = new RemoteFunctions.Throughput();
			client.setThroughput(throughput);
			// Listener, path and level are set after the throughput object is attached and before
			// connect, so the connect and both pings fall inside the traced span.
			RemoteFunctions.addTraceListener(this);
			RemoteFunctions.setTracePath(dir);
			RemoteFunctions.setTraceLevel(3);
			try
			{
				client.connect();
				client.ping();
				client.ping();
			}
			finally
			{
				// Whether or not the calls succeeded, the trace level returns to 0 and the
				// listener is removed before disconnect.
				RemoteFunctions.setTraceLevel(0);
				RemoteFunctions.removeTraceListener(this);
				client.disconnect();
			}
			// Only the two pings are expected as calls; connect does not add to the count.
			Assert.Equal(2, throughput.getNumCalls());
			Assert.True(throughput.getNumSentBytes() > 0 && throughput.getNumReceivedBytes() > 0);
			// Middleware time is expected to be part of the total time, so the total is never
			// smaller.
			Assert.True(throughput.getTotalTime() >= throughput.getMiddlewareTime());
			string[] files = Directory.GetFiles(dir, "JCO*.trc");
			Assert.Single(files);
			string trace = File.ReadAllText(files[0]);
			Assert.Contains("JCo API:             2.1.5 (2005-04-29)", trace);
			Assert.Contains("JCO.Client.execute (RFC_PING)", trace);
			Assert.Contains(traced, m => m.Contains("RFC_PING"));
		}

		[Fact]
		public void RepositoryCacheIsSavedLoadedAndWrittenAsHtml()
		{
			IRepository online = system.Repository();
			Assert.NotNull(online.getFunctionTemplate("STFC_STRUCTURE"));
			string file = Path.Combine(Path.GetTempPath(), "repository-" + Guid.NewGuid().ToString("N"));
			online.save(file);
			// No pool of this name is added in these tests, so the STFC_STRUCTURE template below
			// can only come from the loaded cache file.
			IRepository offline = RemoteFunctions.createRepository("OFFLINE", "NO_SUCH_POOL");
			offline.load(file);
			Assert.Contains("STFC_STRUCTURE", offline.getCachedFunctionInterfaces());
			Assert.Contains("RFCTEST", offline.getCachedStructureDefinitions());
			RemoteFunctions.Function function = offline.getFunctionTemplate("STFC_STRUCTURE").getFunction();
			Assert.Equal(RemoteFunctions.TYPE_STRUCTURE, function.getImportParameterList().getType(0));
			((RemoteFunctions.BasicRepository)offline).writeHTML(file + ".html");
			string html = File.ReadAllText(file + ".html");
			Assert.Contains("STFC_STRUCTURE", html);
			Assert.Contains("RFCFLOAT", html);
		}

		[Fact]
		public void MonitoringSwitchesReportTheMissingLibraries()
		{
			// Switching on the monitoring property is expected to fail with a load error, and
			// afterwards no request monitor is handed out.
			RemoteFunctions.Exception jarm = Assert.Throws<RemoteFunctions.Exception>(() => RemoteFunctions.setProperty("jco.jarm", "1"));
			Assert.Equal(RemoteFunctions.Exception.JCO_ERROR_JARM_LOAD_ERROR, jarm.getGroup());
			Assert.Null(com.sap.mw.jco.util.Jarm.getRequestMonitor(null, "com.sap.mw.jco.JCO.Client"));
			RemoteFunctions.Exception dsr = Assert.Throws<RemoteFunctions.Exception>(() => RemoteFunctions.setProperty("jco.jdsr", "1"));
			Assert.Equal(RemoteFunctions.Exception.JCO_ERROR_DSR_LOAD_ERROR, dsr.getGroup());
			// A value other than "1" is rejected as an illegal argument rather than as a load
			// error.
			Assert.Equal(RemoteFunctions.Exception.JCO_ERROR_ILLEGAL_ARGUMENT, Assert.Throws<RemoteFunctions.Exception>(() => RemoteFunctions.setProperty("jco.jarm", "2")).getGroup());
		}
	}
}
