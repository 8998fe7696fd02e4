/*
 * Drives the JRfcTest console program end to end against the shared system process. Each test
 * writes a jrfctest.props file into a fresh temporary directory, pipes a scripted menu session
 * into the program through SapSystem.Run, and checks the printed lines and the files the program
 * leaves behind. Directory and Password are also used by ServerProgramTests to build client
 * settings.
 */
using System;
using System.IO;
using Xunit;

namespace tests
{
	[Collection("sapsystem")]
	public class JRfcTestTests
	{
		private readonly SapSystem system;

		public JRfcTestTests(SapSystem system)
		{
			this.system = system;
		}

		/// <summary>A working directory whose jrfctest.props holds the settings a user would have typed in.</summary>
		internal static string Directory(params string[] settings)
		{
			// A new GUID per call keeps each run's props and tid files apart, so no test reads
			// another test's output.
			string dir = Path.Combine(Path.GetTempPath(), "jrfctest-" + Guid.NewGuid().ToString("N"));
			System.IO.Directory.CreateDirectory(dir);
			File.WriteAllLines(Path.Combine(dir, "jrfctest.props"), settings);
			return dir;
		}

		internal static string Password(string password)
		{
			// The password setting holds the Base64 form of the password's ASCII bytes rather than
			// the plain text.
			return "jco.client.ipasswd=" + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(password));
		}

		[Fact]
		public void EveryTestOnTheMenuRunsAgainstAnApplicationServer()
		{
			// elength0332=3 and ilength1000=1 are what the later "#Lines = 3" and "#Lines = 1"
			// assertions check.
			string dir = Directory("jco.client.load_balancing=N", "jco.client.iashost=localhost", "jco.client.isysnr=" + system.Sysnr, Password("admin"),
				"jco.perform.elength0332=3", "jco.perform.elength1000=2", "jco.perform.ilength0332=2", "jco.perform.ilength1000=1", "jco.perform.checktable=Y");
			// Picks menu entries 1, 2, 3, 4 and 15 in turn, each followed by the answers Y and y,
			// with n instead of y after the last one.
			string output = SapSystem.Run(dir, "1\nY\ny\n2\nY\ny\n3\nY\ny\n4\nY\ny\n15\nY\nn\n", "com.sap.mw.jco.support.JRfcTest");
			Assert.Contains("System ID         \tJCO", output);
			Assert.Contains("Export Parameter ECHOTEXT: abcdefghijklmnopqrstuvwxyz ABCDEFGHIJKLMNOPQRSTUVWXYZ 1234567890", output);
			Assert.Contains("Export Parameter RESPTEXT: SAP R/3 Rel. 620", output);
			Assert.Contains("Export Parameter EXITCODE: O", output);
			Assert.Contains("Export table (length 0332):  #Lines = 3: OK,  Contents: OK", output);
			Assert.Contains("Import table (length 1000):  #Lines = 1: OK,  Contents: OK", output);
			Assert.Contains("Internal Table RFCTABLE:", output);
			Assert.Contains("RFCCHAR4: JCO", output);
			// The transactional call of entry 15 leaves trfctest.tid in the working directory,
			// where a 32-digit upper-case hex TID marked CONFIRMED is expected.
			string tids = File.ReadAllText(Path.Combine(dir, "trfctest.tid"));
			Assert.Matches("[0-9A-F]{32}  CONFIRMED", tids);
			// Reading the saved props back with java.util.Properties checks that the program
			// rewrote the file without the password entry.
			java.util.Properties stored = new java.util.Properties();
			stored.load(new java.io.FileInputStream(Path.Combine(dir, "jrfctest.props")));
			Assert.Null(stored.getProperty("jco.client.ipasswd"));
		}

		[Fact]
		public void LoadBalancingR2AndProfileConnectionsReachTheSystem()
		{
			// The profile is written to the shared temp directory under a name built from the
			// system number, and only the third shape below reads it.
			File.WriteAllLines(Path.Combine(Path.GetTempPath(), "JCO_D" + system.Sysnr), new[] { "SAPSYSTEM = " + system.Sysnr, "SAPLOCALHOST = localhost" });
			// There are three connection shapes: a load-balanced logon through the message server
			// on the numeric service 36nn, a type 2 connection through the gateway, and a type f
			// connection that reads the profile written above.
			string[][] shapes = {
				new[] { "jco.client.load_balancing=Y", "jco.client.imhost=localhost", "jco.client.ir3name=JCO", "jco.client.msserv=36" + system.Sysnr },
				new[] { "jco.client.type=2", "jco.client.igwhost=localhost", "jco.client.igwserv=sapgw" + system.Sysnr },
				new[] { "jco.client.type=f", "jco.client.iprofile_name=" + Path.Combine(Path.GetTempPath(), "JCO_D" + system.Sysnr) } };
			foreach (string[] shape in shapes)
			{
				string dir = Directory(shape);
				// Each shape gets its own directory, and the password line is appended after the
				// shape's settings.
				File.AppendAllLines(Path.Combine(dir, "jrfctest.props"), new[] { Password("admin") });
				string output = SapSystem.Run(dir, "1\nY\ny\n2\nY\nn\n", "com.sap.mw.jco.support.JRfcTest");
				Assert.Contains("System ID         \tJCO", output);
				Assert.Contains("Export Parameter ECHOTEXT: abcdefghijklmnopqrstuvwxyz", output);
			}
		}

		[Fact]
		public void WrongPasswordEndsTheTestWithTheProgramsErrorLines()
		{
			string dir = Directory("jco.client.load_balancing=N", "jco.client.iashost=localhost", "jco.client.isysnr=" + system.Sysnr, Password("wrong"));
			// Entry 2 alone forces a logon, which the wrong password is expected to refuse before
			// any echo is printed.
			string output = SapSystem.Run(dir, "2\nY\n", "com.sap.mw.jco.support.JRfcTest");
			Assert.Contains("Name or password is incorrect", output);
			Assert.DoesNotContain("Export Parameter ECHOTEXT", output);
		}
	}
}
