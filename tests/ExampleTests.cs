using System.IO;
using Xunit;

namespace Tests
{
	public class ExampleTests
	{
		[Fact]
		public void ScannerIsRunThenCleaned()
		{
			string folder = Path.Combine(TestSupport.LocalAppData, "Microsoft", "Media Player");
			string file = TestSupport.MakeFile(Path.Combine(folder, "history.wmdb"), "1234");
			var output = new StringWriter();

			int exit = Scan.Program.Run(new[] { "AppWinMediaPlayerScanner", "clean" }, output);

			Assert.Equal(0, exit);
			// The first line is the path, a tab and its size, 4 for "1234", followed by the found
			// count and the summary.
			Assert.Equal(new[] { file + "\t4", "found: 1", "deleted: 1, freed: 4 bytes" }, output.ToString().TrimEnd().Split('\n'));
			Assert.False(File.Exists(file));
			TestSupport.RemoveFolder(Path.Combine(TestSupport.LocalAppData, "Microsoft"));
		}
	}
}
