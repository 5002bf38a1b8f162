using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Setup;

public sealed partial class ProductInfoForm : KryptonForm
{
	public ProductInfoForm(LabelConfig configSplash)
	{
		// Creates every control, so it must run before SetupComponents and the text assignments
		// below, which would otherwise find null fields.
		this.InitializeComponent();
		this.SetupComponents();
		this.Icon = ImageResources.Main;
		// This must run before the LocalizedStrings getters below so their texts come out in the
		// user's culture.
		LocalizedStrings.SetCulture(new CultureInfo(Mutual.MyCultureInfo()));
		this.config = configSplash;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringLookup.GetString(182001925);
		// The Load handler centres the form again, and the Shown handler activates it so the
		// borderless dialog takes focus once it appears.
		this.Load += this.ProductInfoForm_Load;
		this.Shown += this.ProductInfoForm_Shown;
		this.MouseClick += this.ProductInfoForm_MouseClick;
		this.captionLabel.Text = StringLookup.GetString(182002165);
		this.textLabel1.Text = LocalizedStrings.GetHtmlMessageBody6ExpiredText();
		this.textLabel2.Text = LocalizedStrings.GetHtmlMessageBody5To();
		this.textLabel3.Text = LocalizedStrings.GetFormBorderLeftClickRestore();
		this.textLabel4.Text = LocalizedStrings.GetHtmlMessageBody4D();
		this.textLabel5.Text = LocalizedStrings.GetHtmlMessageBody5FromHyperlinkText();
		this.textLabel6.Text = LocalizedStrings.GetFormBorderLeftHold();
		this.textLabel7.Text = LocalizedStrings.GetFormBorderDoubleClick();
		this.textLabel8.Text = LocalizedStrings.GetHtmlMessageBody4A();
		this.textLabel9.Text = LocalizedStrings.GetHtmlMessageBody4B();
		this.textLabel10.Text = LocalizedStrings.GetFormBorderRightClickClose();
		this.textLabel11.Text = LocalizedStrings.GetFormBorderLeftClickClose();
		// Environment.NewLine is passed as argument {0} so the translated text can break at a
		// fixed point.
		this.textLabel12.Text = string.Format(LocalizedStrings.GetCancelButtonText(), Environment.NewLine);
		this.closeButton.Text = LocalizedStrings.GetHtmlMessageBody4E();
	}

	protected override void Dispose(bool disposing)
	{
		// Child components are released only on an explicit Dispose; from a finalizer (disposing
		// false) only the base class cleans up.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private LabelConfig config;
	private IContainer components;
	private BackgroundWorker backgroundWorker;
	private PictureBox logoPictureBox;
	private KryptonWrapLabel textLabel2;
	private KryptonWrapLabel textLabel1;
	private KryptonWrapLabel captionLabel;
	private FixedTableLayoutPanel tableLayout;
	private WheelToggleFlowPanel flowPanel1;
	private KryptonWrapLabel textLabel4;
	private KryptonWrapLabel textLabel5;
	private WheelToggleFlowPanel flowPanel2;
	private KryptonWrapLabel textLabel3;
	private PictureBox pictureBox1;
	private PictureBox pictureBox2;
	private PictureBox pictureBox3;
	private PictureBox pictureBox4;
	private PictureBox pictureBox5;
	private KryptonWrapLabel textLabel6;
	private KryptonWrapLabel textLabel7;
	private KryptonWrapLabel textLabel8;
	private KryptonWrapLabel textLabel9;
	private KryptonWrapLabel textLabel10;
	private PictureBox pictureBox6;
	private PictureBox pictureBox7;
	private KryptonWrapLabel textLabel11;
	private KryptonWrapLabel textLabel12;
	private KryptonButton closeButton;
	private delegate void ProgressHandler(int value);
}
