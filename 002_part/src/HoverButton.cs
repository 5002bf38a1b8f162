using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Management;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Setup;

public sealed partial class HoverButton : UserControl
{
	public HoverButton()
	{
		this.InitializeComponent();
		// User painting with double buffering and a transparent back colour lets the watermark
		// background image be drawn without flicker.
		this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserMouse | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
		base.BackgroundImage = ImageResources.Watermark;
		// The child controls cover the surface and take clicks themselves, so each one is routed
		// to the same handler.
		this.imagePanel.MouseClick += this.HoverButton_MouseClick;
		this.myImage.MouseClick += this.HoverButton_MouseClick;
		this.textLabel.MouseClick += this.HoverButton_MouseClick;
	}

	/// <summary>
	/// Text is stored only in the inner label.
	/// </summary>
	public override string Text
	{
		get
		{
			return this.textLabel.Text;
		}
		set
		{
			this.textLabel.Text = value;
		}
	}

	protected override void OnMouseEnter(EventArgs e)
	{
		base.BackgroundImage = ImageResources.WatermarkOn;
		base.OnMouseEnter(e);
	}

	protected override void OnMouseLeave(EventArgs e)
	{
		// MouseLeave also fires when the pointer moves onto a child control. While the pointer is
		// still inside the bounds, the highlight stays and the base event is not raised.
		if (base.ClientRectangle.Contains(base.PointToClient(MousePosition)))
		{
			return;
		}
		base.BackgroundImage = ImageResources.Watermark;
		base.OnMouseLeave(e);
	}

	protected override void OnMouseClick(MouseEventArgs e)
	{
		// After the click handlers run, the plain Watermark image is restored, not the hover
		// image, even if the pointer is still over the control.
		base.BackgroundImage = ImageResources.WatermarkClick;
		base.OnMouseClick(e);
		base.BackgroundImage = ImageResources.Watermark;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private EventHandler loadHandler;
	private IContainer components;
	private PictureBox myImage;
	private WheelToggleFlowPanel imagePanel;
	private Label textLabel;
}
