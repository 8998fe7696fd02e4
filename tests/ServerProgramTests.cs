/*
 * Registers the JRfcServ and JTRfcServ server programs at the system process's gateway, or has the
 * gateway start one. It then drives calls from the system's console, from JRfcTest and from a
 * direct library client, and checks the output on both sides. Register answers the server's logon
 * prompts, then waits first for the system to report the registration and then for the server to
 * report that it is listening. WaitFor consumes output, so each later wait sees only newer lines.
 */
using System;
using System.IO;
using Xunit;

namespace tests
{
	[Collection("sapsystem")]
	public class ServerProgramTests
	{
		private readonly SapSystem system;

		public ServerProgramTests(SapSystem system)
		{
			this.system = system;
		}

		/// <summary>A server program registered at the stand-in's gateway, logged on for its repository as a user answers the prompts.</summary>
		private Spawned Register(string program, string progid, string dir, string gwserv)
		{
			Spawned server = new Spawned(dir, SapSystem.Jco, "com.sap.mw.jco.support." + program, "-a" + progid, "-glocalhost", "-x" + gwserv);
			// The answers are typed in prompt order; the empty string is sent as a blank line.
			foreach (string answer in new[] { "000", "SAPCPIC", "admin", "localhost", "", "y" })
				server.Type(answer);
			system.WaitFor("Server registered: " + progid);
			server.WaitFor("STARTED  LISTENING");
			// The props file saved from these answers must not contain the password.
			Assert.DoesNotContain("passwd", File.ReadAllText(Path.Combine(dir, "jrfcserv.props")));
			return server;
		}

		[Fact]
		public void RegisteredJRfcServServesCallsAndCallsBack()
		{
			string dir = JRfcTestTests.Directory();
			using (Spawned server = Register("JRfcServ", "JRFCSERV1", dir, "sapgw" + system.Sysnr))
			{
				// NRBACK=2 asks for two callbacks, so the text up to NOBACK must hold two callback
				// lines. Split yields one more piece than there are matches.
				system.Type("call JRFCSERV1 STFC_CONNECTION_BACK NRBACK=2 REQUTEXT=hello there");
				string result = system.WaitFor("NOBACK =");
				Assert.Equal(2, result.Split("Callback STFC_CONNECTION from JRFCSERV1").Length - 1);
				Assert.Contains("ECHOTEXT = hello there", result);
				Assert.Contains("RESPTEXT = SAP R/3 Rel 620 Sysid JCO Logon data 000 SAPCPIC", result);
				system.Type("call JRFCSERV1 STFC_STRING QUESTION=How are you");
				Assert.Contains("MYANSWER = Fine thanks.", system.WaitFor("MYANSWER"));
				system.Type("call JRFCSERV1 STFC_WRITE_TO_TCPIC");
				system.WaitFor("Result of STFC_WRITE_TO_TCPIC from JRFCSERV1");
				// The server is expected to log the start of this function and then report it as
				// not supported.
				Assert.Contains("Start function 'STFC_WRITE_TO_TCPIC'", server.WaitFor("Function 'STFC_WRITE_TO_TCPIC' not supported."));

				// The tpid and gateway settings point JRfcTest at the registered program
				// JRFCSERV1, so the same menu calls run against the server instead of the system.
				string test = JRfcTestTests.Directory("jco.client.type=e", "jco.client.tpid=JRFCSERV1", "jco.client.igwhost=localhost",
					"jco.client.igwserv=sapgw" + system.Sysnr, "jco.client.iashost=localhost", "jco.client.isysnr=" + system.Sysnr, JRfcTestTests.Password("admin"),
					"jco.perform.elength0332=2", "jco.perform.ilength1000=1", "jco.perform.checktable=Y");
				string output = SapSystem.Run(test, "2\nY\ny\n3\nY\ny\n4\nY\nn\n", "com.sap.mw.jco.support.JRfcTest");
				Assert.Contains("Export Parameter RESPTEXT: SAP R/3 Rel 620    Sysid:", output);
				Assert.Contains("Export Parameter TEXT1000: 'Export table (length 1000):  #Lines = 1: OK,  Contents: OK'", output);
				Assert.Contains("Export table (length 0332):  #Lines = 2: OK,  Contents: OK", output);
				Assert.Contains("RFCCHAR2: YZ", output);
			}
		}

		[Fact]
		public void JTRfcServRunsEachTidOnceThroughItsTransactionHooks()
		{
			string dir = JRfcTestTests.Directory();
			// Here the gateway service is given in its numeric form 33nn, one of the ports
			// FreeSystemNumber checked, instead of the sapgw name.
			using (Spawned server = Register("JTRfcServ", "JTRFCSERV1", dir, "33" + system.Sysnr))
			{
				string test = JRfcTestTests.Directory("jco.client.type=E", "jco.client.tpid=JTRFCSERV1", "jco.client.igwhost=localhost",
					"jco.client.igwserv=sapgw" + system.Sysnr, "jco.client.iashost=localhost", "jco.client.isysnr=" + system.Sysnr, JRfcTestTests.Password("admin"));
				// Entry 15 sends one transactional call, and the TID it confirmed is read back
				// from trfctest.tid.
				SapSystem.Run(test, "15\nY\nn\n", "com.sap.mw.jco.support.JRfcTest");
				string tid = System.Text.RegularExpressions.Regex.Match(File.ReadAllText(Path.Combine(test, "trfctest.tid")), "([0-9A-F]{32})  CONFIRMED").Groups[1].Value;
				Assert.Equal(32, tid.Length);
				string log = server.WaitFor("onConfirmTID(" + tid + ")");
				// The log up to the confirmation must show the check, the call and the commit, in
				// that order.
				Assert.Matches("onCheckTID\\(" + tid + "\\) returns true[\\s\\S]*handle 'STFC_WRITE_TO_TCPIC'[\\s\\S]*onCommit\\(" + tid + "\\)", log);
				Assert.Contains(tid + "  CONFIRMED", File.ReadAllText(Path.Combine(dir, "trfcserv.tid")));

				// A direct client reaches the registered program through the gateway, using a
				// function template from the system's repository.
				com.sap.mw.jco.RemoteFunctions.Client client = com.sap.mw.jco.RemoteFunctions.createClient("localhost", "sapgw" + system.Sysnr, "JTRFCSERV1");
				com.sap.mw.jco.RemoteFunctions.Function function = system.Repository().getFunctionTemplate("STFC_WRITE_TO_TCPIC").getFunction();
				client.connect();
				string again = client.createTID();
				client.execute(function, again);
				// The same TID is executed twice before being confirmed. The server is expected to
				// check it only once, and the system to report that the program already ran it.
				client.execute(function, again);
				client.confirmTID(again);
				client.disconnect();
				log = server.WaitFor("onConfirmTID(" + again + ")");
				Assert.Single(log.Split('\n'), l => l.Contains("onCheckTID(" + again + ")"));
				system.WaitFor("TID " + again + " already executed by JTRFCSERV1");
			}
		}

		[Fact]
		public void JRfcServStartedByTheGatewayServesOneCall()
		{
			string dir = JRfcTestTests.Directory();
			string script = Path.Combine(dir, "jrfcserv.sh");
			// The script runs JRfcServ from the test directory with logon arguments, passes on
			// whatever arguments the gateway adds through "$@", and sends all output to
			// started.log.
			File.WriteAllText(script, "#!/bin/sh\ncd '" + dir + "'\nexec dotnet '" + SapSystem.Jco + "' com.sap.mw.jco.support.JRfcServ -C000 -USAPCPIC -Padmin -Hlocalhost -N" + system.Sysnr + " \"$@\" > started.log 2>&1\n");
			// The script must be executable to be started by its path.
			File.SetUnixFileMode(script, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
			// With registprog=N and a tpname set, the gateway starts the script rather than
			// looking for a registered program.
			string test = JRfcTestTests.Directory("jco.client.type=E", "jco.client.registprog=N", "jco.client.itpname=" + script, "jco.client.itphost=localhost",
				"jco.client.igwhost=localhost", "jco.client.igwserv=sapgw" + system.Sysnr, "jco.client.iashost=localhost", "jco.client.isysnr=" + system.Sysnr, JRfcTestTests.Password("admin"));
			string output = SapSystem.Run(test, "2\nY\nn\n", "com.sap.mw.jco.support.JRfcTest");
			Assert.Contains("Export Parameter RESPTEXT: SAP R/3 Rel 620    Sysid:", output);
			string log = "";
			// Polls started.log every 200 ms for up to 30 s until the server's last expected line
			// appears, because the started server writes that file on its own.
			for (DateTime until = DateTime.Now.AddSeconds(30); !log.Contains("Server thread is null") && DateTime.Now < until; System.Threading.Thread.Sleep(200))
				log = File.ReadAllText(Path.Combine(dir, "started.log"));
			Assert.Contains("Start function 'STFC_CONNECTION'", log);
			Assert.Contains("ServerThread-1 Server thread is null", log);
		}
	}
}
