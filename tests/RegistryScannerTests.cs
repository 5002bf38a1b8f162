using System;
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
			// Only CopyHistory is expected in the listing; the value named Other is a control that
			// must survive the delete.
			Registry.SetValue(@"HKEY_CURRENT_USER\Software\7-Zip\FM", "CopyHistory", @"C:\a");
			Registry.SetValue(@"HKEY_CURRENT_USER\Software\7-Zip\FM", "Other", "kept");
			var scanner = new App7zipScanner();

			scanner.Analyse(TestSupport.Worker(), null);
			// Delete works on the items Analyse listed, so Analyse has to run first; one listed
			// value gives a count of 1.
			int deleted = scanner.DeleteTargets(false, TestSupport.Worker(), null, true);

			Assert.Equal(new[] { @"C:\a" }, scanner.Items.Select(i => i.Description));
			Assert.Equal(1, deleted);
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\7-Zip\FM"))
			{
				Assert.Equal(new[] { "Other" }, key.GetValueNames());
			}
			// The whole key is removed so later tests start without leftover values.
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\7-Zip");
		}

		[Fact]
		public void AdobeDCValueIsDeletedUnderItsKey()
		{
			// The DC scanner reports the value with this name in each subkey; the name is one of
			// the engine's hidden strings, given here as u.dy gives it.
			const string key = @"SOFTWARE\Adobe\Acrobat Reader\DC\AVGeneral\cRecentFiles\c1";
			// The value sits one level below c1, in a subkey named entry. The assertions check it
			// is listed and deleted there, not at c1.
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
			// The key u.dy(1798977433) is never created here, so the listing must not depend on it
			// existing.
			Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + u.dy(1798977298), "machineApp", "a.exe");
			Registry.SetValue(@"HKEY_CURRENT_USER\" + u.dy(1798976722), "userApp", "b.exe");

			var startup = new StartupTools.WindowsStartup();

			// Sorted, since the test fixes which entries are listed but not their order across the
			// two hives.
			Assert.Equal(new[] { "machineApp", "userApp" }, startup.Items.Select(i => i.Program).OrderBy(p => p));
			Registry.LocalMachine.DeleteSubKeyTree(u.dy(1798977298));
			Registry.CurrentUser.DeleteSubKeyTree(u.dy(1798976722));
		}

		[Fact]
		public void StartupEntryIsDeletedFromItsOwnKey()
		{
			// Both keys hold a value named app. Only the one whose data is a.exe may go, so Delete
			// must use the item's own key as well as its name.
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

		[Fact]
		public void DisabledUserStartupEntryIsDeletedFromTheMachineBackup()
		{
			Registry.SetValue(@"HKEY_CURRENT_USER\" + u.dy(1798976722), "userApp", "b.exe");
			StartupTools.IStartupItem item = new StartupTools.WindowsStartup().Items.Single();

			// Delete after disabling must clear both the run value and the HKLM backup, leaving
			// the backup key with no subkeys.
			item.Enabled = false;
			item.Delete();

			using (RegistryKey run = Registry.CurrentUser.OpenSubKey(u.dy(1798976722)))
			using (RegistryKey backup = Registry.LocalMachine.OpenSubKey(u.dy(1798977433)))
			{
				Assert.Empty(run.GetValueNames());
				Assert.Empty(backup.GetSubKeyNames());
			}
			Registry.LocalMachine.DeleteSubKeyTree(u.dy(1798977433));
			Registry.CurrentUser.DeleteSubKeyTree(u.dy(1798976722));
		}

		[Fact]
		public void StartupEntryStaysWhenItsBackupCannotBeWritten()
		{
			// The backup records the hive as HKLM or HKCU, so writing it fails for an entry under
			// HKEY_USERS.
			Registry.SetValue(@"HKEY_USERS\" + u.dy(1798976722), "app", "a.exe");
			var item = new StartupTools.WindowsStartupItem(RegistryHive.Users, u.dy(1798976722), "app", true);

			// When the backup cannot be written, the entry must stay enabled and its value must
			// stay in place.
			Assert.ThrowsAny<Exception>(() => item.Enabled = false);

			Assert.True(item.Enabled);
			Assert.Equal("a.exe", Registry.GetValue(@"HKEY_USERS\" + u.dy(1798976722), "app", null));
			// DeleteSubKeyTree throws for a missing key, so this cleanup also shows the backup key
			// exists after the failed write.
			Registry.LocalMachine.DeleteSubKeyTree(u.dy(1798977433));
			Registry.Users.DeleteSubKeyTree(u.dy(1798976722));
		}

		[Fact]
		public void PathEntriesAreRemovedWithTheOthersKeptAsStored()
		{
			// Mono has no user scope for Environment's variables, so the item the scan lists for a
			// missing folder is made here.
			Registry.CurrentUser.CreateSubKey("Environment").SetValue("Path", "%HOME%/bin;%HOME%/gone", RegistryValueKind.ExpandString);
			var scanner = new AdvancedEnvironmentPathScanner();
			// The item holds the expanded path, while the stored Path keeps %HOME%. The match must
			// therefore work on the expanded form of each stored entry.
			scanner.AddItem(new EnvItem(Environment.ExpandEnvironmentVariables("%HOME%/gone"), EnvironmentVariableTarget.User));

			int deleted = scanner.DeleteTargets(-1, false, TestSupport.Worker(), null, false);

			Assert.Equal(1, deleted);
			using (RegistryKey environment = Registry.CurrentUser.OpenSubKey("Environment"))
			{
				// Reading without expansion shows the kept entry was written back as stored text,
				// and the kind check shows it is still ExpandString.
				Assert.Equal("%HOME%/bin", environment.GetValue("Path", null, RegistryValueOptions.DoNotExpandEnvironmentNames));
				Assert.Equal(RegistryValueKind.ExpandString, environment.GetValueKind("Path"));
			}
			Registry.CurrentUser.DeleteSubKeyTree("Environment");
		}
	}
}
