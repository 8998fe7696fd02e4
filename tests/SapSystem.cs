/*
 * Starts and talks to helper programs run through dotnet. Spawned collects a child's console lines
 * so tests can type input and wait for output. SapSystem runs the system program on a free system
 * number as an xUnit collection fixture shared by every class in the sapsystem collection. Run and
 * RunDotnet instead start a program, feed it all its input at once, and return its whole output
 * after it exits. The fixture is created before the collection's first test and disposed after its
 * last, which ends the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace tests
{
	/// <summary>A program running beside the tests, whose console lines the tests wait for.</summary>
	public class Spawned : IDisposable
	{
		private readonly Process process;
		/// <summary>
		/// Lines from both stdout and stderr land here in arrival order. All access happens under
		/// the lock on this list, which WaitFor also waits on.
		/// </summary>
		private readonly List<string> output = new List<string>();

		public Spawned(string directory, params string[] args)
		{
			ProcessStartInfo start = new ProcessStartInfo("dotnet") { WorkingDirectory = directory, RedirectStandardInput = true,
				RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
			foreach (string a in args)
				start.ArgumentList.Add(a);
			process = Process.Start(start);
			process.OutputDataReceived += Received;
			process.ErrorDataReceived += Received;
			// Asynchronous reading starts only after the handlers are attached, so no early line
			// goes unhandled.
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
		}

		private void Received(object sender, DataReceivedEventArgs e)
		{
			if (e.Data != null)
				lock (output)
				{
					output.Add(e.Data);
					// Wakes any WaitFor blocked on the list so it rescans at once instead of after
					// its 200 ms wait.
					Monitor.PulseAll(output);
				}
		}

		/// <summary>Types a line at the program's console.</summary>
		public void Type(string line)
		{
			process.StandardInput.WriteLine(line);
			// Flush pushes the line to the child at once rather than leaving it in the writer's
			// buffer.
			process.StandardInput.Flush();
		}

		/// <summary>The console lines not yet waited for, up to the first one holding the text, once it is printed.</summary>
		public string WaitFor(string text, int seconds = 60)
		{
			DateTime until = DateTime.Now.AddSeconds(seconds);
			lock (output)
			{
				while (true)
				{
					// Lines before the match are consumed together with it, so a later WaitFor
					// only sees output printed after the matched line.
					int i = output.FindIndex(l => l.Contains(text));
					if (i >= 0)
					{
						string lines = string.Join("\n", output.GetRange(0, i + 1));
						output.RemoveRange(0, i + 1);
						return lines;
					}
					if (DateTime.Now > until)
						throw new TimeoutException("'" + text + "' not printed; printed:\n" + string.Join("\n", output));
					// The 200 ms bound lets the loop recheck the deadline even when no line
					// arrives.
					Monitor.Wait(output, 200);
				}
			}
		}

		public void Dispose()
		{
			if (!process.HasExited)
				process.Kill(true);
			process.WaitForExit();
			process.Dispose();
		}
	}

	/// <summary>The remote-system stand-in, started on a free system number for the tests that need it.</summary>
	public sealed class SapSystem : Spawned
	{
		/// <summary>
		/// Four directory levels up from the test binaries' directory.
		/// </summary>
		public static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
		public static readonly string Jco = Path.Combine(Root, "src/bin/Debug/net10.0/jco.dll");
		public readonly string Sysnr;

		public SapSystem() : this(FreeSystemNumber())
		{
		}

		private SapSystem(string sysnr) : base(Root, Path.Combine(Root, "stubs/sapsystem/bin/Debug/net10.0/sapsystem.dll"), sysnr)
		{
			Sysnr = sysnr;
			// Construction returns only once the program has printed "listening", so no test
			// connects before it is ready.
			WaitFor("listening");
		}

		private static string FreeSystemNumber()
		{
			// Starts at a random number from 10 to 89 and steps until both ports 33nn and 36nn are
			// free. Each step maps nn to nn % 89 + 10, so 37 becomes 47 and 89 wraps to 10.
			int nn = new Random().Next(10, 90);
			while (!Free(3300 + nn) || !Free(3600 + nn))
				nn = nn % 89 + 10;
			return nn.ToString("00");
		}

		private static bool Free(int port)
		{
			try
			{
				// Binding a listener on loopback and closing it again probes whether the port is
				// free at that moment; a bind failure means it is taken.
				TcpListener l = new TcpListener(IPAddress.Loopback, port);
				l.Start();
				l.Stop();
				return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}

		/// <summary>A repository on a pool of clients of the stand-in.</summary>
		public com.sap.mw.jco.IRepository Repository()
		{
			// The lock makes concurrent callers add TESTPOOL just once. Later calls reuse the pool
			// and only create a new repository on it.
			lock (this)
			{
				if (com.sap.mw.jco.RemoteFunctions.getClientPoolManager().getPool("TESTPOOL") == null)
					com.sap.mw.jco.RemoteFunctions.addClientPool("TESTPOOL", 3, "000", "SAPCPIC", "admin", "E", "localhost", Sysnr);
			}
			return com.sap.mw.jco.RemoteFunctions.createRepository("TESTREPO", "TESTPOOL");
		}

		/// <summary>Runs one of the programs the way a user starts it, with the lines given on its standard input.</summary>
		public static string Run(string directory, string input, params string[] args)
		{
			string[] all = new string[args.Length + 1];
			// The jco.dll path goes first, so dotnet runs that assembly and the given class name
			// becomes its first argument.
			all[0] = Jco;
			args.CopyTo(all, 1);
			return RunDotnet(directory, input, all);
		}

		public static string RunDotnet(string directory, string input, params string[] args)
		{
			ProcessStartInfo start = new ProcessStartInfo("dotnet") { WorkingDirectory = directory, RedirectStandardInput = true,
				RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
			foreach (string a in args)
				start.ArgumentList.Add(a);
			using (Process p = Process.Start(start))
			{
				// Standard error is drained in the background before input is written, so a child
				// that fills its error pipe cannot block while stdout is read.
				System.Threading.Tasks.Task<string> err = p.StandardError.ReadToEndAsync();
				p.StandardInput.Write(input);
				// Closing input signals end of input to the child once the scripted lines are used
				// up.
				p.StandardInput.Close();
				string text = p.StandardOutput.ReadToEnd();
				if (!p.WaitForExit(120000))
					p.Kill(true);
				// Standard error is appended after all standard output, not interleaved with it.
				return text + err.Result;
			}
		}
	}

	/// <summary>
	/// Binds the SapSystem fixture to the name used by the Collection("sapsystem") attributes.
	/// xUnit runs those classes one test at a time against a single instance.
	/// </summary>
	[CollectionDefinition("sapsystem")]
	public sealed class SapSystemCollection : ICollectionFixture<SapSystem>
	{
	}
}
