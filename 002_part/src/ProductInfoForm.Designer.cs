using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Setup;

public sealed partial class ProductInfoForm
{
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		backgroundWorker = new System.ComponentModel.BackgroundWorker();
		logoPictureBox = new PictureBox { Name = "logoPictureBox", Location = new Point(90, 16), Size = new Size(240, 55), SizeMode = PictureBoxSizeMode.StretchImage, Image = ImageResources.ex() };
		captionLabel = DialogLayout.NewLabel("captionLabel", 10, 80, 400, 28, 11f, FontStyle.Bold);
		textLabel1 = DialogLayout.NewLabel("textLabel1", 10, 112, 400, 22, 9.25f, FontStyle.Regular);
		textLabel2 = DialogLayout.NewLabel("textLabel2", 10, 136, 400, 22, 9.25f, FontStyle.Regular);
		flowPanel1 = new WheelToggleFlowPanel { Name = "flowPanel1", Location = new Point(10, 190), Size = new Size(400, 48), FlowDirection = FlowDirection.TopDown, WrapContents = false };
		textLabel4 = DialogLayout.NewLabel("textLabel4", 0, 0, 390, 22, 9.25f, FontStyle.Bold);
		textLabel5 = DialogLayout.NewLabel("textLabel5", 0, 0, 390, 22, 9.25f, FontStyle.Bold);
		flowPanel2 = new WheelToggleFlowPanel { Name = "flowPanel2", Location = new Point(10, 162), Size = new Size(400, 26), FlowDirection = FlowDirection.TopDown, WrapContents = false };
		textLabel3 = DialogLayout.NewLabel("textLabel3", 0, 0, 390, 22, 9.25f, FontStyle.Bold);
		tableLayout = new FixedTableLayoutPanel { Name = "tableLayout", Location = new Point(10, 242), Size = new Size(400, 220), ColumnCount = 2, RowCount = 7 };
		pictureBox1 = DialogLayout.NewBullet("pictureBox1");
		pictureBox2 = DialogLayout.NewBullet("pictureBox2");
		pictureBox3 = DialogLayout.NewBullet("pictureBox3");
		pictureBox4 = DialogLayout.NewBullet("pictureBox4");
		pictureBox5 = DialogLayout.NewBullet("pictureBox5");
		pictureBox6 = DialogLayout.NewBullet("pictureBox6");
		pictureBox7 = DialogLayout.NewBullet("pictureBox7");
		textLabel6 = DialogLayout.NewLabel("textLabel6", 0, 0, 370, 26, 9.25f, FontStyle.Regular);
		textLabel7 = DialogLayout.NewLabel("textLabel7", 0, 0, 370, 26, 9.25f, FontStyle.Regular);
		textLabel8 = DialogLayout.NewLabel("textLabel8", 0, 0, 370, 26, 9.25f, FontStyle.Regular);
		textLabel9 = DialogLayout.NewLabel("textLabel9", 0, 0, 370, 26, 9.25f, FontStyle.Regular);
		textLabel10 = DialogLayout.NewLabel("textLabel10", 0, 0, 370, 26, 9.25f, FontStyle.Regular);
		textLabel11 = DialogLayout.NewLabel("textLabel11", 0, 0, 370, 26, 9.25f, FontStyle.Regular);
		textLabel12 = DialogLayout.NewLabel("textLabel12", 0, 0, 370, 40, 9.25f, FontStyle.Regular);
		closeButton = DialogLayout.NewButton("closeButton", 135, 470);
		flowPanel1.SuspendLayout();
		flowPanel2.SuspendLayout();
		tableLayout.SuspendLayout();
		SuspendLayout();
		// 
		// flowPanel1, flowPanel2
		// 
		flowPanel1.Controls.Add(textLabel4);
		flowPanel1.Controls.Add(textLabel5);
		flowPanel2.Controls.Add(textLabel3);
		// 
		// tableLayout: a bullet and a text on each row
		// 
		tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24f));
		tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		PictureBox[] bullets = { pictureBox1, pictureBox2, pictureBox3, pictureBox4, pictureBox5, pictureBox6, pictureBox7 };
		KryptonWrapLabel[] texts = { textLabel6, textLabel7, textLabel8, textLabel9, textLabel10, textLabel11, textLabel12 };
		for (int row = 0; row < bullets.Length; row++)
		{
			tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, texts[row].Height + 4));
			tableLayout.Controls.Add(bullets[row], 0, row);
			tableLayout.Controls.Add(texts[row], 1, row);
		}
		// 
		// ProductInfoForm
		// 
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.White;
		ClientSize = new Size(420, 520);
		Controls.AddRange(new Control[] { logoPictureBox, captionLabel, textLabel1, textLabel2, flowPanel1, flowPanel2, tableLayout, closeButton });
		DoubleBuffered = true;
		FormBorderStyle = FormBorderStyle.None;
		Name = "ProductInfoForm";
		StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
		StateCommon.Border.Rounding = 10;
		flowPanel1.ResumeLayout(false);
		flowPanel2.ResumeLayout(false);
		tableLayout.ResumeLayout(false);
		ResumeLayout(false);
	}

	/// <summary>
	/// The text panels take no wheel scrolling, and the close button closes the dialog.
	/// </summary>
	private void SetupComponents()
	{
		flowPanel1.SetWheelSuppressed(true);
		flowPanel2.SetWheelSuppressed(true);
		closeButton.Click += (sender, e) => Close();
	}

	private void ProductInfoForm_Load(object sender, EventArgs e)
	{
		CenterToScreen();
	}

	private void ProductInfoForm_Shown(object sender, EventArgs e)
	{
		Activate();
	}

	private void ProductInfoForm_MouseClick(object sender, MouseEventArgs e)
	{
		if (new LabelSetup(Size).IsCloseClick(e))
		{
			Close();
		}
	}
}
