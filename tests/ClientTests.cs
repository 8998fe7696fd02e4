/*
 * Integration tests that run the connector's client against a live system supplied by the
 * SapSystem fixture of the "sapsystem" collection. They cover direct and message-server logons and
 * the exception groups for a bad password or an unreachable system. They also read function
 * interfaces and structures from the repository and check the import, export and table values of
 * real calls. Further tests cover transactional calls under a TID and a named client pool's limits
 * on size, waiting and idle time. Each logon uses client 000, user SAPCPIC and the fixture's
 * system number.
 */
using com.sap.mw.jco;
using Xunit;

namespace tests
{
	[Collection("sapsystem")]
	public class ClientTests
	{
		private readonly SapSystem system;

		public ClientTests(SapSystem system)
		{
			this.system = system;
		}

		/// <summary>
		/// Builds a client that is not yet connected, since callers call connect themselves; only
		/// the password varies, so a wrong one can be tried.
		/// </summary>
		private RemoteFunctions.Client Client(string password = "admin")
		{
			return RemoteFunctions.createClient("000", "SAPCPIC", password, "E", "localhost", system.Sysnr);
		}

		[Fact]
		public void ClientConnectsPingsAndReportsThePartner()
		{
			RemoteFunctions.Client client = Client();
			client.connect();
			client.ping();
			RemoteFunctions.Attributes attributes = client.getAttributes();
			Assert.Equal("JCO", attributes.getSystemID());
			Assert.Equal("620", attributes.getPartnerRelease());
			Assert.Equal("1100", attributes.getPartnerCodepage());
			Assert.Equal("SAPCPIC", attributes.getUser());
			Assert.True(client.isAlive());
			client.disconnect();
			Assert.False(client.isAlive());
		}

		[Fact]
		public void WrongPasswordIsALogonFailureAndNoSystemACommunicationFailure()
		{
			// A wrong password must fall in the logon-failure group, while system number 01, where
			// no system is expected to listen, must fall in the communication group, so the two
			// causes stay apart.
			RemoteFunctions.Exception e = Assert.Throws<RemoteFunctions.Exception>(() => Client("wrong").connect());
			Assert.Equal(RemoteFunctions.Exception.JCO_ERROR_LOGON_FAILURE, e.getGroup());
			RemoteFunctions.Client nowhere = RemoteFunctions.createClient("000", "SAPCPIC", "admin", "E", "localhost", "01");
			Assert.Equal(RemoteFunctions.Exception.JCO_ERROR_COMMUNICATION, Assert.Throws<RemoteFunctions.Exception>(() => nowhere.connect()).getGroup());
		}

		[Fact]
		public void LoadBalancedLogonGoesThroughTheMessageServer()
		{
			// The message server service is 36 followed by the system number, for example 3600 for
			// system 00; logon through it must reach system JCO, while the unknown name XYZ must
			// fail in the communication group.
			RemoteFunctions.Client client = RemoteFunctions.createClient(new string[][] { new[] { "jco.client.client", "000" },
				new[] { "jco.client.user", "SAPCPIC" }, new[] { "jco.client.passwd", "admin" }, new[] { "jco.client.mshost", "localhost" },
				new[] { "jco.client.r3name", "JCO" }, new[] { "jco.client.msserv", "36" + system.Sysnr } });
			client.connect();
			Assert.Equal("JCO", client.getAttributes().getSystemID());
			client.disconnect();
			RemoteFunctions.Client wrong = RemoteFunctions.createClient(new string[][] { new[] { "jco.client.client", "000" },
				new[] { "jco.client.user", "SAPCPIC" }, new[] { "jco.client.passwd", "admin" }, new[] { "jco.client.mshost", "localhost" },
				new[] { "jco.client.r3name", "XYZ" }, new[] { "jco.client.msserv", "36" + system.Sysnr } });
			Assert.Equal(RemoteFunctions.Exception.JCO_ERROR_COMMUNICATION, Assert.Throws<RemoteFunctions.Exception>(() => wrong.connect()).getGroup());
		}

		[Fact]
		public void RepositoryReadsInterfacesAndStructuresFromTheSystem()
		{
			IRepository repository = system.Repository();
			IFunctionTemplate template = repository.getFunctionTemplate("STFC_STRUCTURE");
			Assert.NotNull(template);
			IMetaData imports = template.getImportParameterList();
			Assert.Equal(RemoteFunctions.TYPE_STRUCTURE, imports.getType(imports.indexOf("IMPORTSTRUCT")));
			IMetaData rfctest = repository.getStructureDefinition("RFCTEST");
			// RFCTEST is expected to have 12 fields, the first a float, and a function that does
			// not exist gives null rather than an exception.
			Assert.Equal(12, rfctest.getFieldCount());
			Assert.Equal(RemoteFunctions.TYPE_FLOAT, rfctest.getType(0));
			Assert.Equal(RemoteFunctions.TYPE_TABLE, template.getTableParameterList().getType(0));
			Assert.Null(repository.getFunctionTemplate("Z_NOT_THERE"));
		}

		[Fact]
		public void FunctionsComeBackWithTheValuesTheSystemComputed()
		{
			IRepository repository = system.Repository();
			// The client is taken from the pool TESTPOOL, which this test does not create, and the
			// finally block hands it back even when an assertion fails.
			RemoteFunctions.Client client = RemoteFunctions.getClient("TESTPOOL");
			try
			{
				RemoteFunctions.Function connection = repository.getFunctionTemplate("STFC_CONNECTION").getFunction();
				connection.getImportParameterList().setValue("hello", "REQUTEXT");
				client.execute(connection);
				Assert.Equal("hello", connection.getExportParameterList().getString("ECHOTEXT"));
				Assert.Contains("000/SAPCPIC/E", connection.getExportParameterList().getString("RESPTEXT"));

				RemoteFunctions.Function performance = repository.getFunctionTemplate("STFC_PERFORMANCE").getFunction();
				// Asks for 3 lines of 332 characters in ETAB0332 and sends one ITAB1000 row; the
				// first call must return exit code O, and once CHECKTAB is Y the same call, with
				// the row still holding "wrong contents", must return E.
				performance.getImportParameterList().setValue("3", "LGET0332");
				performance.getImportParameterList().setValue("1", "LGIT1000");
				RemoteFunctions.Table itab = performance.getTableParameterList().getTable("ITAB1000");
				itab.appendRow();
				itab.setValue("wrong contents", 0);
				client.execute(performance);
				Assert.Equal("O", performance.getExportParameterList().getString("EXITCODE"));
				RemoteFunctions.Table etab = performance.getTableParameterList().getTable("ETAB0332");
				Assert.Equal(3, etab.getNumRows());
				// Rows are counted from zero, so row 2 is the third line and its text reads line
				// number 3.
				etab.setRow(2);
				Assert.StartsWith("Line Length: 332 Line No.: 3", etab.getString(0));
				performance.getImportParameterList().setValue("Y", "CHECKTAB");
				client.execute(performance);
				Assert.Equal("E", performance.getExportParameterList().getString("EXITCODE"));

				RemoteFunctions.Function structure = repository.getFunctionTemplate("STFC_STRUCTURE").getFunction();
				RemoteFunctions.Structure import = structure.getImportParameterList().getStructure("IMPORTSTRUCT");
				import.setValue(2.5, "RFCFLOAT");
				import.setValue(41, "RFCINT4");
				import.setValue("19960924", "RFCDATE");
				import.setValue(new byte[] { 0x31, 0x32, 0x33 }, "RFCHEX3");
				client.execute(structure);
				RemoteFunctions.Structure echo = structure.getExportParameterList().getStructure("ECHOSTRUCT");
				Assert.Equal(2.5, echo.getDouble("RFCFLOAT"));
				// The date sent as 19960924 comes back from getString as 1996-09-24, and the
				// returned table row is expected to carry 42 and JCO.
				Assert.Equal("1996-09-24", echo.getString("RFCDATE"));
				Assert.Equal(new byte[] { 0x31, 0x32, 0x33 }, echo.getByteArray("RFCHEX3"));
				RemoteFunctions.Table rows = structure.getTableParameterList().getTable("RFCTABLE");
				Assert.Equal(1, rows.getNumRows());
				Assert.Equal(42, rows.getInt("RFCINT4"));
				Assert.Equal("JCO", rows.getString("RFCCHAR4"));
			}
			finally
			{
				RemoteFunctions.releaseClient(client);
			}
		}

		[Fact]
		public void TransactionalCallRunsOnceUntilConfirmed()
		{
			IRepository repository = system.Repository();
			RemoteFunctions.Client client = Client();
			client.connect();
			RemoteFunctions.Function function = repository.getFunctionTemplate("STFC_WRITE_TO_TCPIC").getFunction();
			RemoteFunctions.Table lines = function.getTableParameterList().getTable("TCPICDAT");
			lines.appendRow();
			lines.setValue("one line", "LINE");
			// A TID has 32 characters; the function is executed twice under it, and the log check
			// below must find exactly one line with that TID.
			string tid = client.createTID();
			Assert.Equal(32, tid.Length);
			client.execute(function, tid);
			client.execute(function, tid);
			client.confirmTID(tid);
			string next = client.createTID();
			client.execute(function, next);
			// The log is read once the second TID shows up in it, and by then it must hold the
			// first TID on a single line despite the two executions.
			string log = system.WaitFor(next);
			Assert.Single(log.Split('\n'), l => l.Contains(tid));
			RemoteFunctions.Function echo = repository.getFunctionTemplate("STFC_CONNECTION").getFunction();
			echo.getImportParameterList().setValue("once", "REQUTEXT");
			// A function run under a fresh TID must still bring back its export parameter.
			client.execute(echo, client.createTID());
			Assert.Equal("once", echo.getExportParameterList().getString("ECHOTEXT"));
			client.disconnect();
		}

		[Fact]
		public void PoolHandsOutAndTakesBackItsClients()
		{
			RemoteFunctions.addClientPool("SMALLPOOL", 1, "000", "SAPCPIC", "admin", "E", "localhost", system.Sysnr);
			try
			{
				RemoteFunctions.Pool pool = RemoteFunctions.getClientPoolManager().getPool("SMALLPOOL");
				// With one connection and a 100 ms wait, a second request while the first client
				// is out fails in the resource group, and a released client comes back with the
				// same connection handle.
				pool.setMaxWaitTime(100);
				RemoteFunctions.Client first = RemoteFunctions.getClient("SMALLPOOL");
				Assert.True(first.isAlive());
				Assert.Equal(RemoteFunctions.Exception.JCO_ERROR_RESOURCE, Assert.Throws<RemoteFunctions.Exception>(() => RemoteFunctions.getClient("SMALLPOOL")).getGroup());
				long handle = first.getConnectionHandle();
				RemoteFunctions.releaseClient(first);
				RemoteFunctions.Client again = RemoteFunctions.getClient("SMALLPOOL");
				Assert.Equal(handle, again.getConnectionHandle());
				RemoteFunctions.releaseClient(again);
				// With a 50 ms connection timeout checked every 50 ms, the 500 ms sleep lets the
				// idle connection be closed, so the next client has a new handle.
				pool.setConnectionTimeout(50);
				pool.setTimeoutCheckPeriod(50);
				System.Threading.Thread.Sleep(500);
				RemoteFunctions.Client fresh = RemoteFunctions.getClient("SMALLPOOL");
				Assert.NotEqual(handle, fresh.getConnectionHandle());
				RemoteFunctions.releaseClient(fresh);

				fresh = RemoteFunctions.getClient("SMALLPOOL");
				Assert.Throws<RemoteFunctions.Exception>(() => RemoteFunctions.getClient("SMALLPOOL"));
				pool.setMaxWaitTime(5000);
				// The task waits while the only client is out and must receive it within its 5000
				// ms limit once the client is released 300 ms later.
				System.Threading.Tasks.Task<RemoteFunctions.Client> waiter = System.Threading.Tasks.Task.Run(() => RemoteFunctions.getClient("SMALLPOOL"));
				System.Threading.Thread.Sleep(300);
				RemoteFunctions.releaseClient(fresh);
				Assert.True(waiter.Wait(3000));
				RemoteFunctions.releaseClient(waiter.Result);

				// Three clients taken and released leave idle connections, and setting the pool
				// size to 0 must drop all of them right away.
				pool.setMaxPoolSize(3);
				pool.setMaxConnections(3);
				RemoteFunctions.Client[] idle = { RemoteFunctions.getClient("SMALLPOOL"), RemoteFunctions.getClient("SMALLPOOL"), RemoteFunctions.getClient("SMALLPOOL") };
				foreach (RemoteFunctions.Client client in idle)
					RemoteFunctions.releaseClient(client);
				pool.setMaxPoolSize(0);
				Assert.Equal(0, pool.getCurrentPoolSize());
			}
			finally
			{
				// The pool is removed even when an assertion fails, and the check after the block
				// confirms that no pool by this name remains.
				RemoteFunctions.removeClientPool("SMALLPOOL");
			}
			Assert.Null(RemoteFunctions.getClientPoolManager().getPool("SMALLPOOL"));
		}
	}
}
