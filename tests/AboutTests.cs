/*
 * Runs the About program in two ways. With -stdout, its report, captured through SapSystem.Run,
 * must name the API version, the middleware version and the Java runtime, and contain no
 * exception. With no arguments nothing may be printed, and a frame titled for the connector must
 * be showing, with the version label and a Close button. The assembly attribute turns off parallel
 * runs for the whole test assembly, so tests that swap the process-wide Console.Out or search all
 * windows never overlap.
 */
using System.Collections.Generic;
using com.sap.mw.jco;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
	public class AboutTests
	{
		[Fact]
		public void ReportOnStandardOutputNamesTheApiAndTheMiddleware()
		{
			string report = SapSystem.Run(SapSystem.Root, "", "com.sap.mw.jco.About", "-stdout");
			Assert.Contains(" JCo API:             2.1.5 (2005-04-29)", report);
			Assert.Contains(" JCo middleware:      " + com.sap.mw.jco.rfc.MiddlewareRFC.VERSION, report);
			Assert.Contains("Java Runtime:", report);
			Assert.DoesNotContain("Exception", report);
		}

		/// <summary>
		/// Yields the container's components depth first, each before its own children, so labels
		/// and buttons nested in panels are found too.
		/// </summary>
		private static IEnumerable<java.awt.Component> All(java.awt.Container container)
		{
			for (int i = 0; i < container.countComponents(); i++)
			{
				java.awt.Component c = container.getComponent(i);
				yield return c;
				if (c is java.awt.Container)
					foreach (java.awt.Component inner in All((java.awt.Container)c))
						yield return inner;
			}
		}

		[Fact]
		public void WithoutStdoutTheReportIsShownInAFrame()
		{
			// Console.Out is restored in finally, so a failing main does not leave later tests
			// writing into this buffer.
			System.IO.TextWriter console = System.Console.Out;
			System.IO.StringWriter printed = new System.IO.StringWriter();
			System.Console.SetOut(printed);
			try
			{
				About.main(new string[0]);
			}
			finally
			{
				System.Console.SetOut(console);
			}
			Assert.Equal("", printed.ToString());
			java.awt.Frame frame = (java.awt.Frame)System.Array.Find(java.awt.Window.getWindows(), w => w is java.awt.Frame && ((java.awt.Frame)w).getTitle() == "SAP Java Connector (JCo)");
			Assert.True(frame.isShowing());
			List<string> texts = new List<string>();
			foreach (java.awt.Component c in All(frame))
				if (c is java.awt.Label)
					texts.Add(((java.awt.Label)c).getText());
			Assert.Contains("2.1.5 (2005-04-29)", texts);
			Assert.Contains(" Versions", texts);
			Assert.Contains(All(frame), c => c is java.awt.Button && ((java.awt.Button)c).getLabel() == " Close ");
		}
	}
}
