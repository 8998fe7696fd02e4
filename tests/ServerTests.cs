/*
 * Checks, against a live system reached through the shared fixture, that a registered server
 * reports a gateway it cannot reach and serves an external client. The test class is itself the
 * listener for both state changes and exceptions. Both callbacks lock the `states` list and pulse
 * it, so `states` serves as the single monitor for every wait. A test registers the listener
 * before calling `start` and removes it in `finally`. `WaitForState` and the exception wait block
 * on that monitor until the expected entry arrives or 20 seconds pass.
 */
using System.Collections.Generic;
using com.sap.mw.jco;
using Xunit;

namespace tests
{
	/// <summary>
	/// Tests in the same xUnit collection run one after another rather than in parallel, and the
	/// SapSystem given to the constructor is shared across that collection.
	/// </summary>
	[Collection("sapsystem")]
	public class ServerTests : RemoteFunctions.ServerStateChangedListener, RemoteFunctions.ServerExceptionListener
	{
		private readonly List<java.lang.Exception> exceptions = new List<java.lang.Exception>();

		public void serverExceptionOccurred(RemoteFunctions.Server server, java.lang.Exception exception)
		{
			// This locks `states`, not `exceptions`, so that the test waiting on the `states`
			// monitor is woken by this pulse.
			lock (states)
			{
				exceptions.Add(exception);
				System.Threading.Monitor.PulseAll(states);
			}
		}

		[Fact]
		public void GatewayThatCannotBeReachedIsReportedToTheExceptionListeners()
		{
			java.util.Properties properties = new java.util.Properties();
			// The program id and gateway settings point at a gateway that is not expected to
			// answer, so starting the server should end in a reported exception rather than a
			// registration.
			properties.setProperty("jco.server.progid", "NOWHERE");
			properties.setProperty("jco.server.gwhost", "localhost");
			properties.setProperty("jco.server.gwserv", "1");
			UpperServer server = new UpperServer(properties, system.Repository());
			RemoteFunctions.addServerExceptionListener(this);
			try
			{
				server.start();
				lock (states)
					while (exceptions.Count == 0)
						Assert.True(System.Threading.Monitor.Wait(states, 20000), "no exception reported");
				// The cast throws if the first reported exception is of some other type.
				Assert.Equal(RemoteFunctions.Exception.JCO_ERROR_COMMUNICATION, ((RemoteFunctions.Exception)exceptions[0]).getGroup());
			}
			finally
			{
				RemoteFunctions.removeServerExceptionListener(this);
				server.stop();
			}
		}

		private readonly SapSystem system;
		private readonly List<int> states = new List<int>();

		public ServerTests(SapSystem system)
		{
			this.system = system;
		}

		public void serverStateChangeOccurred(RemoteFunctions.Server server, int firstState, int secondState)
		{
			lock (states)
			{
				states.Add(secondState);
				System.Threading.Monitor.PulseAll(states);
			}
		}

		private void WaitForState(int state)
		{
			lock (states)
				while (!states.Contains(state))
					Assert.True(System.Threading.Monitor.Wait(states, 20000), "state " + state + " not reached");
		}

		private sealed class UpperServer : RemoteFunctions.Server
		{
			public readonly List<string> handled = new List<string>();

			public UpperServer(java.util.Properties properties, IRepository repository) : base(properties, repository)
			{
			}

			protected internal override void handleRequest(RemoteFunctions.Function function)
			{
				// This records every call so the test can check which functions reached the
				// server.
				handled.Add(function.getName());
				string text = function.getImportParameterList().getString("REQUTEXT");
				if (text == "fail")
					throw new RemoteFunctions.AbapException("NOT_QUIET", "The text is not quiet");
				function.getExportParameterList().setValue(text.ToUpperInvariant(), "ECHOTEXT");
			}
		}

		[Fact]
		public void RegisteredServerServesAnExternalClient()
		{
			java.util.Properties properties = new java.util.Properties();
			properties.setProperty("jco.server.progid", "UPPER");
			properties.setProperty("jco.server.gwhost", "localhost");
			properties.setProperty("jco.server.gwserv", "sapgw" + system.Sysnr);
			IRepository repository = system.Repository();
			UpperServer server = new UpperServer(properties, repository);
			RemoteFunctions.addServerStateChangedListener(this);
			try
			{
				server.start();
				// 2 | 8 is 10, so this waits until the exact value 10 has been recorded. The next
				// line also checks that 2 was recorded on the way.
				WaitForState(2 | 8);
				Assert.Contains(2, states);
				RemoteFunctions.Client client = RemoteFunctions.createClient("localhost", "sapgw" + system.Sysnr, "UPPER");
				RemoteFunctions.Function function = repository.getFunctionTemplate("STFC_CONNECTION").getFunction();
				function.getImportParameterList().setValue("quiet", "REQUTEXT");
				client.execute(function);
				Assert.Equal("QUIET", function.getExportParameterList().getString("ECHOTEXT"));
				Assert.Equal(new[] { "STFC_CONNECTION" }, server.handled);
				function.getImportParameterList().setValue("fail", "REQUTEXT");
				RemoteFunctions.AbapException abap = Assert.Throws<RemoteFunctions.AbapException>(() => client.execute(function));
				Assert.Equal("NOT_QUIET", abap.getKey());
				Assert.Equal("The text is not quiet", abap.getMessage());
				// This function is built locally with empty parameter lists rather than taken from
				// the repository. The server is expected to refuse it with the function-not-found
				// group.
				RemoteFunctions.Function unknown = RemoteFunctions.createFunction("Z_UNKNOWN", RemoteFunctions.createParameterList(), RemoteFunctions.createParameterList(), null);
				RemoteFunctions.Exception e = Assert.Throws<RemoteFunctions.Exception>(() => client.execute(unknown));
				Assert.Equal(RemoteFunctions.Exception.JCO_ERROR_FUNCTION_NOT_FOUND, e.getGroup());
				client.disconnect();
				// The server is stopped while the listener is still registered, so WaitForState
				// can observe state 1. The stop in `finally` covers paths where an assertion
				// failed earlier.
				server.stop();
				WaitForState(1);
			}
			finally
			{
				RemoteFunctions.removeServerStateChangedListener(this);
				server.stop();
			}
		}
	}
}
