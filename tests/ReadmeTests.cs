/*
 * Compiles and runs the first C# block of the repository's README as a standalone console project
 * that references jco.dll. Its output must contain a line reading exactly Hello.
 */
using System.IO;
using Xunit;

namespace tests
{
	[Collection("sapsystem")]
	public class ReadmeTests
	{
		private readonly SapSystem system;

		public ReadmeTests(SapSystem system)
		{
			this.system = system;
		}

		/// <summary>The README's example, word for word, against the stand-in's system number.</summary>
		[Fact]
		public void TheExampleRunsAsWritten()
		{
			string readme = File.ReadAllText(Path.Combine(SapSystem.Root, "README.md"));
			// Adding 10 skips the fence marker "```csharp\n" itself (3 + 6 + 1 characters), so the
			// code starts right after it.
			int start = readme.IndexOf("```csharp\n") + 10;
			// The code ends at the next fence. The quoted literal "47" is replaced with the
			// fixture's system number, so the example reaches the running system process.
			string code = readme.Substring(start, readme.IndexOf("```", start) - start).Replace("\"47\"", "\"" + system.Sysnr + "\"");
			string dir = Path.Combine(Path.GetTempPath(), "readme-" + System.Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "Program.cs"), code);
			File.WriteAllText(Path.Combine(dir, "example.csproj"), "<Project Sdk=\"Microsoft.NET.Sdk\"><PropertyGroup><OutputType>Exe</OutputType>"
				+ "<TargetFramework>net10.0</TargetFramework></PropertyGroup><ItemGroup><Reference Include=\"jco\"><HintPath>" + SapSystem.Jco
				+ "</HintPath></Reference></ItemGroup></Project>");
			string output = SapSystem.RunDotnet(dir, "", "run");
			// Because the output is split into lines, one line must equal Hello exactly rather
			// than just contain it.
			Assert.Contains("Hello", output.Split('\n'));
		}
	}
}
