using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Setup;

public sealed partial class HardwareInfoForm : KryptonForm
{
	public HardwareInfoForm(LabelConfig configSplash)
	{
		this.InitializeComponent();
		this.SetupComponents();
		this.Icon = ImageResources.Main;
		// This has to precede the LocalizedStrings calls below, as in the other dialogs.
		LocalizedStrings.SetCulture(new CultureInfo(Mutual.MyCultureInfo()));
		this.config = configSplash;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringLookup.GetString(182003095);
		this.Load += this.HardwareInfoForm_Load;
		this.Shown += this.HardwareInfoForm_Shown;
		this.MouseClick += this.HardwareInfoForm_MouseClick;
		// All four header panels share one paint handler, so any change there affects every
		// header.
		this.headerTable1.Paint += this.HeaderTable_Paint;
		this.headerTable3.Paint += this.HeaderTable_Paint;
		this.headerTable2.Paint += this.HeaderTable_Paint;
		this.headerTable4.Paint += this.HeaderTable_Paint;
		this.textLabel1.Text = LocalizedStrings.GetFormBorderLeftClickMinMax();
		this.textLabel2.Text = LocalizedStrings.GetHtmlMessageBody4C();
		this.textLabel3.Text = string.Format(LocalizedStrings.GetHtmlMessageBody5FromHyperlink(), Environment.NewLine);
		this.textLabel5.Text = LocalizedStrings.GetHtmlMessageBody6AddedText();
		this.textLabel4.Text = LocalizedStrings.GetHtmlMessageBody4Change();
		this.headerLabel1.Text = LocalizedStrings.GetFormBorderRightClickMinMax();
		this.headerLabel2.Text = LocalizedStrings.GetFormBorderRightClickRestore();
		this.headerLabel3.Text = LocalizedStrings.GetFormBorderRightClickMinimize();
		this.headerLabel4.Text = LocalizedStrings.GetHtmlMessageBody1();
		this.closeButton.Text = LocalizedStrings.GetHtmlMessageBody4E();
		// The value labels are emptied and only filled from config after LoadingSplash returns, so
		// the config fields read below must be set by then.
		this.compname.Text = (this.ComputerBrand.Text = (this.SystemOS.Text = (this.RAMDetails.Text = (this.ProcessorDetails.Text = string.Empty))));
		this.LoadingSplash();
		this.compname.Text = this.config.CompName;
		// Argument {1} is a line break, which puts manufacturer and model on separate lines.
		this.ComputerBrand.Text = string.Format(StringLookup.GetString(182003076), this.config.Manufacturer, Environment.NewLine, this.config.Model);
		// The same format id is used for the OS and the memory lines; it takes two arguments, a
		// value and a suffix string.
		this.SystemOS.Text = string.Format(StringLookup.GetString(182002804), this.config.NameOs, Mutual.Is64BitOS ? StringLookup.GetString(182002777) : StringLookup.GetString(182002794));
		this.RAMDetails.Text = string.Format(StringLookup.GetString(182002804), this.config.Memory, StringLookup.GetString(182002764));
		// The format receives four arguments: bit count, a unit string, a line break, then the
		// processor name.
		this.ProcessorDetails.Text = string.Format(StringLookup.GetString(182002758), new object[]
		{
			this.config.BitsCpu,
			StringLookup.GetString(182002739),
			Environment.NewLine,
			this.config.Processor
		});
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private LabelConfig config;
	private IContainer components;
	private KryptonWrapLabel textLabel1;
	private KryptonWrapLabel textLabel2;
	private BackgroundWorker backgroundWorker;
	private PictureBox logoPictureBox;
	private KryptonWrapLabel textLabel3;
	private KryptonWrapLabel textLabel4;
	private KryptonWrapLabel textLabel5;
	private FixedTableLayoutPanel tableLayout;
	private PictureBox pictureBox1;
	private PictureBox pictureBox2;
	private PictureBox pictureBox3;
	private PictureBox pictureBox4;
	private FixedTableLayoutPanel headerTable1;
	private KryptonWrapLabel headerLabel1;
	private FixedTableLayoutPanel headerTable2;
	private FixedTableLayoutPanel headerTable3;
	private KryptonWrapLabel headerLabel2;
	private KryptonWrapLabel headerLabel3;
	private FixedTableLayoutPanel headerTable4;
	private KryptonWrapLabel headerLabel4;
	private PictureBox pictureBox5;
	private PictureBox pictureBox6;
	private PictureBox pictureBox7;
	private PictureBox pictureBox8;
	private PictureBox pictureBox9;
	private FixedTableLayoutPanel compnameTable;
	private KryptonWrapLabel compname;
	private FixedTableLayoutPanel brandTable;
	private KryptonWrapLabel ComputerBrand;
	private FixedTableLayoutPanel systemTable;
	private KryptonWrapLabel SystemOS;
	private FixedTableLayoutPanel memoryTable;
	private KryptonWrapLabel RAMDetails;
	private FixedTableLayoutPanel processorTable;
	private KryptonWrapLabel ProcessorDetails;
	private HoverButton closeButton;
	private delegate void RefreshHandler(int value);
}
