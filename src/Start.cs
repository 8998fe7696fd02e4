/*
 * Runs one program from a fixed list chosen by its class name: the first argument picks the type,
 * and that type's static main gets the remaining arguments. Java's standard output is then
 * flushed, and the exit code is 0.
 */
using System;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("tests")]

namespace com.sap.mw.jco
{
	/// <summary>
	/// Starts a program by its Java class name, as <c>java &lt;class&gt; &lt;args&gt;</c> would.
	/// </summary>
	public static class Start
	{
		private static readonly string[] PROGRAMS = {
			"com.sap.mw.jco.About", "com.sap.mw.jco.support.SapInfo", "com.sap.mw.jco.support.JRfcTest",
			"com.sap.mw.jco.support.JRfcServ", "com.sap.mw.jco.support.JTRfcServ" };

		public static int Main(string[] args)
		{
			// With no arguments, a name outside the list, or a type that Type.GetType cannot
			// resolve, the usage text is printed and the exit code is 1.
			Type type = args.Length > 0 && Array.IndexOf(PROGRAMS, args[0]) >= 0 ? Type.GetType(args[0]) : null;
			if (type == null)
			{
				Console.WriteLine("Usage: jco <program> [arguments]\nPrograms:\n  " + string.Join("\n  ", PROGRAMS));
				return 1;
			}
			string[] rest = new string[args.Length - 1];
			Array.Copy(args, 1, rest, 0, rest.Length);
			type.GetMethod("main").Invoke(null, new object[] { rest });
			java.lang.System.@out.flush();
			return 0;
		}
	}
}
