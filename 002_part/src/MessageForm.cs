using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Management;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Setup;

public sealed partial class MessageForm : KryptonForm
{
	/// <summary>
	/// Every text comes from StringLookup ids; unlike the other dialogs, this form sets no culture
	/// and leaves optionCheckBox untouched.
	/// </summary>
	public MessageForm()
	{
		this.InitializeComponent();
		this.SetupComponents();
		this.Icon = ImageResources.Main;
		this.titleLabel.Text = StringLookup.GetString(182005075);
		this.messageLabel.Text = StringLookup.GetString(182005058);
		this.detailLabel.Text = StringLookup.GetString(182005011);
		this.okButton.Text = StringLookup.GetString(182005233);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private IContainer components;
	private KryptonButton okButton;
	private KryptonWrapLabel messageLabel;
	private Label titleLabel;
	private KryptonWrapLabel detailLabel;
	private KryptonCheckBox optionCheckBox;
	private BackgroundWorker backgroundWorker;
	private delegate void ResultHandler(int value);
}
