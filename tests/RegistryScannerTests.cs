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

		// StartupTools' keys are hidden strings, named here as u.dy gives them.
		[Fact]
		public void StartupEntriesAreListedWhenTheDisabledKeyIsMissing()
		{
			Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + u.dy(1798977298), "machineApp", "a.exe");
			Registry.SetValue(@"HKEY_CURRENT_USER\" + u.dy(1798976722), "userApp", "b.exe");

			var startup = new StartupTools.WindowsStartup();

			Assert.Equal(new[] { "machineApp", "userApp" }, startup.Items.Select(i => i.Program).OrderBy(p => p));
			Registry.LocalMachine.DeleteSubKeyTree(u.dy(1798977298));
			Registry.CurrentUser.DeleteSubKeyTree(u.dy(1798976722));
		}

		[Fact]
		public void StartupEntryIsDeletedFromItsOwnKey()
		{
			Registry.LocalMachine.CreateSubKey(u.dy(1798977433)).Close();
			Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + u.dy(1798977298), "app", "a.exe");
			Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + u.dy(1798976722), "app", "other.exe");

			new StartupTools.WindowsStartup().Items.Single(i => i.File == "a.exe").Delete();

			using (RegistryKey own = Registry.LocalMachine.OpenSubKey(u.dy(1798977298)))
			using (RegistryKey other = Registry.LocalMachine.OpenSubKey(u.dy(1798976722)))
			{
				Assert.Empty(own.GetValueNames());
				Assert.Equal(new[] { "app" }, other.GetValueNames());
			}
			foreach (string key in new[] { u.dy(1798977433), u.dy(1798977298), u.dy(1798976722) })
			{
				Registry.LocalMachine.DeleteSubKeyTree(key);
			}
		}
	}
}
