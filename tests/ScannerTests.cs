using System.IO;
using System.Linq;
using DC;
using Xunit;

namespace Tests
{
	public class ScannerTests
	{
		[Fact]
		public void HowManyDeletesThatManyItems()
		{
			string folder = Path.Combine(TestSupport.LocalAppData, "Microsoft", "Media Player");
			for (int i = 0; i < 4; i++)
			{
				TestSupport.MakeFile(Path.Combine(folder, "f" + i));
			}
			var scanner = new AppWinMediaPlayerScanner();
			scanner.Analyse(TestSupport.Worker(), null);

			// Four files are found and a count of 2 is given, so exactly two are deleted and two
			// remain on disk.
			int deleted = scanner.DeleteTargets(2, false, TestSupport.Worker(), null, false);

			Assert.Equal(2, deleted);
			Assert.Equal(2, Directory.GetFiles(folder).Length);
			TestSupport.RemoveFolder(Path.Combine(TestSupport.LocalAppData, "Microsoft"));
		}

		[Fact]
		public void SerializeWritesTheScannersSettings()
		{
			var scanner = new AppWinMediaPlayerScanner { Description = "media player" };
			// The path is taken before Serialize so the test checks and then removes the same file
			// that was written.
			string file = Win32.GetSerializedFileName(typeof(AppWinMediaPlayerScanner));

			scanner.Serialize();

			Assert.Contains("<Description>media player</Description>", File.ReadAllText(file));
			scanner.DeleteSerializedFile();
			Assert.False(File.Exists(file));
		}
	}
}
