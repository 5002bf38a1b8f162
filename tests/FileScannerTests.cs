using System.IO;
using System.Linq;
using DC;
using Setup;
using Xunit;

namespace Tests
{
	public class FileScannerTests
	{
		[Fact]
		public void FileNamedByItsPathIsFoundThenDeletedAndRecorded()
		{
			string file = TestSupport.MakeFile(Path.Combine(TestSupport.RoamingAppData, "Notepad++", "recent.xml"));
			var scanner = new AppNotepadPlusScanner();

			scanner.Analyse(TestSupport.Worker(), null);

			Assert.Equal(new[] { file }, scanner.Items.Select(i => i.FullName));
			Assert.Equal(1, scanner.DeleteTargets(false, TestSupport.Worker(), null, true));
			Assert.False(File.Exists(file));
			Assert.Contains(Mutual.UbaciZapisOciscenihStavaka(Mutual.TipOcisceneStavke.FOLDERI), r => r.FullPath == file);
		}
	}
}
