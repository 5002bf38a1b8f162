using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Setup;

public sealed partial class LicenseExpiryForm : KryptonForm
{
	/// <summary>
	/// Each count is shown only when it is zero or more; a negative count hides its row and adds
	/// nothing to the total. Example: setup 3, database -1, storage 5, security -1, notification 0
	/// gives a total of 8 and shows the setup, storage and notification rows.
	/// </summary>
	public LicenseExpiryForm(int sbSetupText, int sbDatabaseText, int sbStorageText, int sbSecurityText, int sbNotificationText, LabelConfig configSplash)
	{
		this.InitializeComponent();
		this.SetupComponents();
		this.Icon = ImageResources.Main;
		LocalizedStrings.SetCulture(new CultureInfo(Mutual.MyCultureInfo()));
		// Negative values are clamped to zero so a hidden item cannot lower the total.
		int storage = sbStorageText > -1 ? sbStorageText : 0;
		int database = sbDatabaseText > -1 ? sbDatabaseText : 0;
		int setup = sbSetupText > -1 ? sbSetupText : 0;
		int security = sbSecurityText > -1 ? sbSecurityText : 0;
		int notification = sbNotificationText > -1 ? sbNotificationText : 0;
		this.totalCount = storage + database + setup + security + notification;
		this.config = configSplash;
		// This total message is only the default; it is replaced further down when expiry falls
		// within the two-week window.
		this.statusLabel.Text = string.Format(LocalizedStrings.GetHtmlMessageBodyNotificationKeyText(), this.totalCount);
		this.closeButton.Text = LocalizedStrings.GetHtmlMessageBodyUsersMatching();
		this.activationLabel.Text = LocalizedStrings.GetHtmlMessageBody6TerminatedText();
		this.statusLabel.Anchor = AnchorStyles.None;
		this.headerLabel.Text = LocalizedStrings.GetHtmlMessageBody6UpdatedText();
		this.descriptionLabel.Text = LocalizedStrings.GetHtmlMessageBodyUsersMustExist();
		this.setupLabel.Text = LocalizedStrings.GetNfoFifteenMinutesFrame();
		this.databaseLabel.Text = LocalizedStrings.GetNfoInterval();
		this.storageLabel.Text = LocalizedStrings.GetNfoAge();
		this.securityLabel.Text = LocalizedStrings.GetHtmlMessageBodyUsersNotMatching();
		this.notificationLabel.Text = LocalizedStrings.GetSplashEdition();
		this.Text = LabelSetup.LabelName;
		// The fingerprint values are stored before the expiry check because that branch returns
		// early, so Global is filled on both paths.
		Global.Cpu = FingerPrint.CpuId();
		Global.Bios = FingerPrint.BiosId();
		Global.Board = FingerPrint.BaseId();
		Global.Disk = FingerPrint.DiskId();
		// Rows with a negative count are not touched here and keep the visibility set by
		// InitializeComponent.
		if (sbSetupText > -1)
		{
			this.setupCount.Text = sbSetupText.ToString();
			this.setupLabel.Visible = true;
			this.setupCount.Visible = true;
		}
		if (sbDatabaseText > -1)
		{
			this.databaseCount.Text = sbDatabaseText.ToString();
			this.databaseLabel.Visible = true;
			this.databaseCount.Visible = true;
		}
		if (sbStorageText > -1)
		{
			this.storageCount.Text = sbStorageText.ToString();
			this.storageLabel.Visible = true;
			this.storageCount.Visible = true;
		}
		if (sbSecurityText > -1)
		{
			this.securityCount.Text = sbSecurityText.ToString();
			this.securityLabel.Visible = true;
			this.securityCount.Visible = true;
		}
		if (sbNotificationText > -1)
		{
			this.notificationCount.Text = sbNotificationText.ToString();
			this.notificationLabel.Visible = true;
			this.notificationCount.Visible = true;
		}
		string culture = Mutual.MyCultureInfo();
		// For these three cultures the button font is replaced with one using GDI character set
		// 204 at 9 pt bold.
		if (culture == StringLookup.GetString(182005903) || culture == StringLookup.GetString(182005894) || culture == StringLookup.GetString(182006649))
		{
			this.closeButton.StateCommon.Content.ShortText.Font = new Font(StringLookup.GetString(182006640), 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
		}
		// The window is inclusive on both sides: 14 days ahead down to 14 days past expiry. At -15
		// or 15 the counts message stays and NeedsRenewal is cleared.
		if (configSplash.WillExpireInDays >= -14 && configSplash.WillExpireInDays <= 14)
		{
			string statusText;
			// 0 means today, 1 tomorrow, above 1 a day count, and any negative value inside the
			// window means already expired (e.g. -3).
			if (configSplash.WillExpireInDays == 0)
			{
				statusText = string.Format(LocalizedStrings.GetExpiresTodayFormat(), LabelSetup.LabelName);
			}
			else if (configSplash.WillExpireInDays == 1)
			{
				statusText = string.Format(LocalizedStrings.GetExpiresTomorrowFormat(), LabelSetup.LabelName, configSplash.WillExpireInDays);
			}
			else if (configSplash.WillExpireInDays > 1)
			{
				statusText = string.Format(LocalizedStrings.GetExpiresInDaysFormat(), LabelSetup.LabelName, configSplash.WillExpireInDays);
			}
			else
			{
				statusText = string.Format(LocalizedStrings.GetExpiredFormat(), LabelSetup.LabelName);
			}
			this.statusLabel.Text = statusText;
			// The expiry message takes over the activation label's place, which is then hidden so
			// the two do not overlap.
			this.statusLabel.Location = this.activationLabel.Location;
			this.statusLabel.Size = this.activationLabel.Size;
			this.activationLabel.Visible = false;
			this.closeButton.Text = LocalizedStrings.GetRenewButtonText();
			// Returning here skips the reset below, so NeedsRenewal keeps its incoming value only
			// inside the window; this form never sets it to true.
			return;
		}
		this.config.NeedsRenewal = false;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private readonly int totalCount;
	private readonly string messageText;
	private readonly LabelConfig config;
	private IContainer components;
	private KryptonWrapLabel statusLabel;
	private KryptonButton closeButton;
	private KryptonWrapLabel activationLabel;
	private KryptonWrapLabel headerLabel;
	private KryptonWrapLabel descriptionLabel;
	private KryptonWrapLabel setupLabel;
	private KryptonWrapLabel databaseLabel;
	private KryptonWrapLabel storageLabel;
	private KryptonWrapLabel securityLabel;
	private KryptonWrapLabel setupCount;
	private KryptonWrapLabel databaseCount;
	private KryptonWrapLabel storageCount;
	private KryptonWrapLabel securityCount;
	private BackgroundWorker backgroundWorker;
	private KryptonWrapLabel notificationLabel;
	private KryptonWrapLabel notificationCount;
	private PictureBox pictureBox1;
	private PictureBox pictureBox2;
	private PictureBox pictureBox3;
	private PictureBox pictureBox4;
	private delegate void CountdownHandler(int value);
}
