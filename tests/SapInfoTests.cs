/*
 * Runs the SapInfo program against the shared system process, passing its logon settings as
 * key=value arguments, and checks the report it prints for both a valid logon and a refused one.
 */
using Xunit;

namespace tests
{
	[Collection("sapsystem")]
	public class SapInfoTests
	{
		private readonly SapSystem system;

		public SapInfoTests(SapSystem system)
		{
			this.system = system;
		}

		[Fact]
		public void PrintsTheSystemInformationTheSystemReports()
		{
			string info = SapSystem.Run(SapSystem.Root, "", "com.sap.mw.jco.support.SapInfo", "client=000", "user=SAPCPIC", "passwd=admin", "lang=E", "ashost=localhost", "sysnr=" + system.Sysnr);
			Assert.Contains("SAP System Information:", info);
			Assert.Contains("System ID         \tJCO", info);
			// The release and character-set lines show the values the system process reports, each
			// printed after a tab.
			Assert.Contains("SAP Release       \t620", info);
			Assert.Contains("Characters        \t1100", info);
		}

		[Fact]
		public void WrongPasswordPrintsTheLogonError()
		{
			string info = SapSystem.Run(SapSystem.Root, "", "com.sap.mw.jco.support.SapInfo", "client=000", "user=SAPCPIC", "passwd=secret", "ashost=localhost", "sysnr=" + system.Sysnr);
			// With a wrong password, the connection error and the logon failure line are printed
			// and no report follows.
			Assert.Contains("Cannot open connection", info);
			Assert.Contains("(103) RFC_ERROR_LOGON_FAILURE: Name or password is incorrect", info);
			Assert.DoesNotContain("SAP System Information:", info);
		}
	}
}
