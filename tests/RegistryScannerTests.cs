using System.Linq;
using DC;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
	public class RegistryScannerTests
	{
		[Fact]
		public void ValuesAreListedThenDeleted()
		{
			Registry.SetValue(@"HKEY_CURRENT_USER\Software\7-Zip\FM", "CopyHistory", @"C:\a");
			Registry.SetValue(@"HKEY_CURRENT_USER\Software\7-Zip\FM", "Other", "kept");
			var scanner = new App7zipScanner();

			scanner.Analyse(TestSupport.Worker(), null);
			int deleted = scanner.DeleteTargets(false, TestSupport.Worker(), null, true);

			Assert.Equal(new[] { @"C:\a" }, scanner.Items.Select(i => i.Description));
			Assert.Equal(1, deleted);
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\7-Zip\FM"))
			{
				Assert.Equal(new[] { "Other" }, key.GetValueNames());
			}
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\7-Zip");
		}

		[Fact]
		public void AdobeDCValueIsDeletedUnderItsKey()
		{
			// The DC scanner reports the value with this name in each subkey; the name is one of
			// the engine's hidden strings, given here as u.dy gives it.
			const string key = @"SOFTWARE\Adobe\Acrobat Reader\DC\AVGeneral\cRecentFiles\c1";
			Registry.SetValue(@"HKEY_CURRENT_USER\" + key + @"\entry", u.dy(1798975844), "recent.pdf");
			var scanner = new AppAdobeReaderScanner();

			scanner.Analyse(TestSupport.Worker(), null);
			scanner.DeleteTargets(false, TestSupport.Worker(), null, true);

			Assert.Equal(new[] { "recent.pdf" }, scanner.Items.Select(i => i.Description));
			Assert.True(scanner.Items.Single().IsDeleted);
			using (RegistryKey entry = Registry.CurrentUser.OpenSubKey(key + @"\entry"))
			{
				Assert.Empty(entry.GetValueNames());
			}
			Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Adobe");
		}
	}
}
