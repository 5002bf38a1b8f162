using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Setup;
using Xunit;

namespace Tests
{
	public class SplashTests
	{
		private const string Name = "Sample Cleaner";

		private static string TextOf(Form form, string field)
		{
			return Ui.Field<Control>(form, field).Text;
		}

		[Fact]
		public void SplashFormShowsItsTexts()
		{
			Ui.Run(() =>
			{
				// The five numbers after the days add up to totalCount: 1+2+3+4+5 = 15.
				Form form = Ui.Open("SplashForm", "30", "1", "2", "3", "4", "5");

				Assert.Equal(Name, form.Text);
				Assert.Equal("Your cleaning summary", TextOf(form, "titleLabel"));
				Assert.Equal("Thank you for keeping your computer clean!", TextOf(form, "messageLabel"));
				Assert.Equal("Updates included with your licence", TextOf(form, "bullet4Label"));
				Assert.Equal("More Details", TextOf(form, "actionButton"));
				Assert.Equal(15, Ui.Field<int>(form, "totalCount"));
				form.Close();
			});
		}

		[Fact]
		public void ExpiryNoticeFormShowsItsTexts()
		{
			Ui.Run(() =>
			{
				Form form = Ui.Open("ExpiryNoticeForm", "5");

				Assert.Equal(Name, form.Text);
				Assert.Equal("Your cleaning summary", TextOf(form, "lblEdition"));
				Assert.Equal("Junk files found and removed", TextOf(form, "lblBullet1"));
				Assert.Equal("Renew Now", TextOf(form, "btnMoreInfo"));
				form.Close();
			});
		}

		[Fact]
		public void LicenseExpiryFormShowsTheTotalAndTheCountedRows()
		{
			Ui.Run(() =>
			{
				// The counts 3, 5 and 0 give the total 3+5+0 = 8. Rows given -1 are hidden, while
				// a row given 0 is still shown.
				Form form = Ui.Open("LicenseExpiryForm", "30", "3", "-1", "5", "-1", "0");
				string[] rows = { "setup", "database", "storage", "security", "notification" };

				Assert.Equal(Name, form.Text);
				Assert.Equal("8 items were cleaned during your licence.", TextOf(form, "statusLabel"));
				Assert.Equal(new[] { "setup", "storage", "notification" }, rows.Where(r => Ui.Field<Control>(form, r + "Count").Visible && Ui.Field<Control>(form, r + "Label").Visible));
				Assert.Equal("5", TextOf(form, "storageCount"));
				Assert.Equal("Logs and reports", TextOf(form, "storageLabel"));
				Assert.Equal("Close", TextOf(form, "closeButton"));
				form.Close();
			});
		}

		[Fact]
		public void ProductInfoFormShowsItsTexts()
		{
			Ui.Run(() =>
			{
				Form form = Ui.Open("ProductInfoForm", "30");

				Assert.Equal("Thank you for choosing this product.", TextOf(form, "textLabel1"));
				Assert.Equal("Questions?" + Environment.NewLine + "Our support team is here to help.", TextOf(form, "textLabel12"));
				Assert.Equal("Close", TextOf(form, "closeButton"));
				form.Close();
			});
		}

		[Fact]
		public void HardwareInfoFormShowsTheHardwareItRead()
		{
			Ui.Run(() =>
			{
				Form form = Ui.Open("HardwareInfoForm", "30");
				var config = Ui.Field<LabelConfig>(form, "config");

				Assert.Equal(Environment.MachineName, TextOf(form, "compname"));
				Assert.Equal(Environment.OSVersion.VersionString, config.NameOs);
				Assert.Equal("Computer name", TextOf(form, "headerLabel1"));
				Assert.Equal("Your licence is tied to this computer." + Environment.NewLine + "Keep these details for support.", TextOf(form, "textLabel3"));
				form.Close();
			});
		}

		[Fact]
		public void MessageFormShowsItsTexts()
		{
			Ui.Run(() =>
			{
				Form form = Ui.Open("MessageForm", "0");

				// Its texts are hidden strings, which the stand-in gives as their ids.
				Assert.Equal("182005075", TextOf(form, "titleLabel"));
				Assert.Equal("182005233", TextOf(form, "okButton"));
				Ui.Field<Button>(form, "okButton").PerformClick();
				// Closing is queued, so the pump has to run before IsDisposed can become true.
				Ui.Pump();
				Assert.True(form.IsDisposed);
			});
		}

		[Fact]
		public void MissingOrWrongArgumentsPrintTheUsage()
		{
			var error = new StringWriter();
			Console.SetError(error);
			try
			{
				// Each of these calls returns 1: no arguments, a days value that is not a number,
				// and too many arguments for MessageForm.
				Assert.Equal(1, Splash.Program.Main(new string[0]));
				Assert.Equal(1, Splash.Program.Main(new[] { "SplashForm", "soon" }));
				Assert.Equal(1, Splash.Program.Main(new[] { "MessageForm", "1", "2", "3", "4", "5", "6" }));
				Assert.StartsWith("usage:", error.ToString());
			}
			finally
			{
				// Standard error is put back on the real stream; otherwise later tests would keep
				// writing into the StringWriter.
				Console.SetError(new StreamWriter(Console.OpenStandardError()) { AutoFlush = true });
			}
		}

		[Fact]
		public void RenewalIsOfferedOnlyWithinFourteenDays()
		{
			Ui.Run(() =>
			{
				foreach (var form in new[] { "SplashForm", "ExpiryNoticeForm", "LicenseExpiryForm" })
				{
					string button = form == "SplashForm" ? "actionButton" : form == "ExpiryNoticeForm" ? "btnMoreInfo" : "closeButton";
					// -14 and 15 sit either side of the renewal limit: -14 must offer renewal and
					// 15 must not.
					Form inside = Ui.Create(form, "-14");
					Form outside = Ui.Create(form, "15");

					Assert.Equal("Renew Now", TextOf(inside, button));
					// The same settings field is named labelConfig in two of the forms and config
					// in LicenseExpiryForm.
					Assert.True(Ui.Field<LabelConfig>(inside, form == "SplashForm" || form == "ExpiryNoticeForm" ? "labelConfig" : "config").NeedsRenewal);
					Assert.NotEqual("Renew Now", TextOf(outside, button));
					Assert.False(Ui.Field<LabelConfig>(outside, form == "SplashForm" || form == "ExpiryNoticeForm" ? "labelConfig" : "config").NeedsRenewal);
					inside.Dispose();
					outside.Dispose();
				}

				// The status text uses "days" for 3, "day" for 1, "today" for 0 and "has expired"
				// for any negative number.
				Assert.Equal("Your Sample Cleaner licence expires in 3 days.", TextOf(Ui.Create("LicenseExpiryForm", "3"), "statusLabel"));
				Assert.Equal("Your Sample Cleaner licence expires in 1 day.", TextOf(Ui.Create("LicenseExpiryForm", "1"), "statusLabel"));
				Assert.Equal("Your Sample Cleaner licence expires today.", TextOf(Ui.Create("LicenseExpiryForm", "0"), "statusLabel"));
				Assert.Equal("Your Sample Cleaner licence has expired.", TextOf(Ui.Create("LicenseExpiryForm", "-3"), "statusLabel"));
			});
		}

		[Fact]
		public void CloseCornerClosesAndItsEdgeDoesNot()
		{
			Ui.Run(() =>
			{
				foreach (var name in new[] { "SplashForm", "ExpiryNoticeForm", "ProductInfoForm", "HardwareInfoForm" })
				{
					Form form = Ui.Open(name, "30");
					var corner = new LabelSetup(form.Size);

					// A left click on the corner's left edge and a right click inside the corner
					// must both leave the form open.
					Ui.Raise(form, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, corner.SplashCloseButtonPosTl.X, corner.SplashCloseButtonPosTl.Y + 5, 0));
					Ui.Raise(form, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, corner.SplashCloseButtonPosTl.X + 5, corner.SplashCloseButtonPosTl.Y + 5, 0));
					// The 50 ms pump gives a queued close the time to run before the form is
					// checked.
					Ui.Pump(50);
					Assert.False(form.IsDisposed, name);

					Ui.Raise(form, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, corner.SplashCloseButtonPosTl.X + 5, corner.SplashCloseButtonPosTl.Y + 5, 0));
					Ui.Pump(50);
					Assert.True(form.IsDisposed, name);
				}
			});
		}

		[Fact]
		public void NoticeClosesAfterItsButtonEvenWhenTheProgramIsMissing()
		{
			Ui.Run(() =>
			{
				// Both the renewal case (5) and the plain case (30) must close the form, even when
				// the program the button starts is absent.
				foreach (var args in new[] { new[] { "SplashForm", "5" }, new[] { "SplashForm", "30" }, new[] { "ExpiryNoticeForm", "5" }, new[] { "ExpiryNoticeForm", "30" } })
				{
					Form form = Ui.Open(args);

					Ui.Field<Button>(form, args[0] == "SplashForm" ? "actionButton" : "btnMoreInfo").PerformClick();
					Ui.Pump(50);

					Assert.True(form.IsDisposed, string.Join(" ", args));
				}
			});
		}

		[Fact]
		public void HoverButtonShowsTheImageOfItsState()
		{
			Ui.Run(() =>
			{
				var button = new HoverButton { Text = "Close" };
				Image duringClick = null;
				Point clickedAt = Point.Empty;
				button.MouseClick += (sender, e) =>
				{
					duringClick = button.BackgroundImage;
					clickedAt = e.Location;
				};

				Assert.Same(ImageResources.Watermark, button.BackgroundImage);
				Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
				Assert.Same(ImageResources.WatermarkOn, button.BackgroundImage);
				Ui.Raise(button, "OnMouseLeave", EventArgs.Empty);
				Assert.Same(ImageResources.Watermark, button.BackgroundImage);

				// A click on the text is the button's own click.
				Label text = Ui.Field<Label>(button, "textLabel");
				// The click at (2, 3) on the label is moved through the label's offset and its
				// parent's offset, so the handler gets the point in the button's coordinates.
				Ui.Raise(text, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 2, 3, 0));
				Assert.Same(ImageResources.WatermarkClick, duringClick);
				Assert.Equal(new Point(text.Left + 2 + text.Parent.Left, text.Top + 3 + text.Parent.Top), clickedAt);
				Assert.Same(ImageResources.Watermark, button.BackgroundImage);
				button.Dispose();
			});
		}

		[Fact]
		public void PanelsHandleTheWheelAsTheyAreSet()
		{
			Ui.Run(() =>
			{
				var noWheel = new NoWheelPanel();
				var toggle = new WheelToggleFlowPanel();
				// -120 is one wheel notch downwards. Handled shows whether the panel took the
				// event.
				var blocked = new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, -120);
				var suppressed = new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, -120);
				var passed = new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, -120);

				Ui.Raise(noWheel, "OnMouseWheel", blocked);
				toggle.SetWheelSuppressed(true);
				Ui.Raise(toggle, "OnMouseWheel", suppressed);
				toggle.SetWheelSuppressed(false);
				Ui.Raise(toggle, "OnMouseWheel", passed);

				Assert.True(blocked.Handled);
				Assert.True(suppressed.Handled);
				Assert.False(passed.Handled);
			});
		}
	}
}
