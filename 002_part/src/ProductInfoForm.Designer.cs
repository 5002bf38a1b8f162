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
		logoPictureBox = new PictureBox();
		captionLabel = new KryptonWrapLabel();
		textLabel1 = new KryptonWrapLabel();
		textLabel2 = new KryptonWrapLabel();
		flowPanel1 = new WheelToggleFlowPanel();
		textLabel4 = new KryptonWrapLabel();
		textLabel5 = new KryptonWrapLabel();
		flowPanel2 = new WheelToggleFlowPanel();
		textLabel3 = new KryptonWrapLabel();
		tableLayout = new FixedTableLayoutPanel();
		pictureBox1 = new PictureBox();
		textLabel6 = new KryptonWrapLabel();
		pictureBox2 = new PictureBox();
		textLabel7 = new KryptonWrapLabel();
		pictureBox3 = new PictureBox();
		textLabel8 = new KryptonWrapLabel();
		pictureBox4 = new PictureBox();
		textLabel9 = new KryptonWrapLabel();
		pictureBox5 = new PictureBox();
		textLabel10 = new KryptonWrapLabel();
		pictureBox6 = new PictureBox();
		textLabel11 = new KryptonWrapLabel();
		pictureBox7 = new PictureBox();
		textLabel12 = new KryptonWrapLabel();
		closeButton = new KryptonButton();
		((System.ComponentModel.ISupportInitialize)logoPictureBox).BeginInit();
		flowPanel1.SuspendLayout();
		flowPanel2.SuspendLayout();
		tableLayout.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox5).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox6).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox7).BeginInit();
		SuspendLayout();
		// 
		// logoPictureBox
		// 
		logoPictureBox.Image = ImageResources.Logo;
		logoPictureBox.Location = new Point(90, 16);
		logoPictureBox.Name = "logoPictureBox";
		logoPictureBox.Size = new Size(240, 55);
		logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// captionLabel
		// 
		captionLabel.AutoSize = false;
		captionLabel.Location = new Point(10, 80);
		captionLabel.Name = "captionLabel";
		captionLabel.Size = new Size(400, 28);
		captionLabel.StateCommon.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
		captionLabel.StateCommon.TextColor = Color.Black;
		// 
		// textLabel1
		// 
		textLabel1.AutoSize = false;
		textLabel1.Location = new Point(10, 112);
		textLabel1.Name = "textLabel1";
		textLabel1.Size = new Size(400, 22);
		textLabel1.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		textLabel1.StateCommon.TextColor = Color.Black;
		// 
		// textLabel2
		// 
		textLabel2.AutoSize = false;
		textLabel2.Location = new Point(10, 136);
		textLabel2.Name = "textLabel2";
		textLabel2.Size = new Size(400, 22);
		textLabel2.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		textLabel2.StateCommon.TextColor = Color.Black;
		// 
		// flowPanel1
		// 
		flowPanel1.Controls.Add(textLabel4);
		flowPanel1.Controls.Add(textLabel5);
		flowPanel1.FlowDirection = FlowDirection.TopDown;
		flowPanel1.Location = new Point(10, 190);
		flowPanel1.Name = "flowPanel1";
		flowPanel1.Size = new Size(400, 48);
		flowPanel1.WrapContents = false;
		// 
		// textLabel4
		// 
		textLabel4.AutoSize = false;
		textLabel4.Location = new Point(0, 0);
		textLabel4.Name = "textLabel4";
		textLabel4.Size = new Size(390, 22);
		textLabel4.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Bold);
		textLabel4.StateCommon.TextColor = Color.Black;
		// 
		// textLabel5
		// 
		textLabel5.AutoSize = false;
		textLabel5.Location = new Point(0, 0);
		textLabel5.Name = "textLabel5";
		textLabel5.Size = new Size(390, 22);
		textLabel5.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Bold);
		textLabel5.StateCommon.TextColor = Color.Black;
		// 
		// flowPanel2
		// 
		flowPanel2.Controls.Add(textLabel3);
		flowPanel2.FlowDirection = FlowDirection.TopDown;
		flowPanel2.Location = new Point(10, 162);
		flowPanel2.Name = "flowPanel2";
		flowPanel2.Size = new Size(400, 26);
		flowPanel2.WrapContents = false;
		// 
		// textLabel3
		// 
		textLabel3.AutoSize = false;
		textLabel3.Location = new Point(0, 0);
		textLabel3.Name = "textLabel3";
		textLabel3.Size = new Size(390, 22);
		textLabel3.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Bold);
		textLabel3.StateCommon.TextColor = Color.Black;
		// 
		// tableLayout
		// 
		tableLayout.ColumnCount = 2;
		tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24f));
		tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		tableLayout.Controls.Add(pictureBox1, 0, 0);
		tableLayout.Controls.Add(textLabel6, 1, 0);
		tableLayout.Controls.Add(pictureBox2, 0, 1);
		tableLayout.Controls.Add(textLabel7, 1, 1);
		tableLayout.Controls.Add(pictureBox3, 0, 2);
		tableLayout.Controls.Add(textLabel8, 1, 2);
		tableLayout.Controls.Add(pictureBox4, 0, 3);
		tableLayout.Controls.Add(textLabel9, 1, 3);
		tableLayout.Controls.Add(pictureBox5, 0, 4);
		tableLayout.Controls.Add(textLabel10, 1, 4);
		tableLayout.Controls.Add(pictureBox6, 0, 5);
		tableLayout.Controls.Add(textLabel11, 1, 5);
		tableLayout.Controls.Add(pictureBox7, 0, 6);
		tableLayout.Controls.Add(textLabel12, 1, 6);
		tableLayout.Location = new Point(10, 242);
		tableLayout.Name = "tableLayout";
		tableLayout.RowCount = 7;
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 44f));
		tableLayout.Size = new Size(400, 220);
		// 
		// pictureBox1
		// 
		pictureBox1.Image = ImageResources.Bullet;
		pictureBox1.Margin = new Padding(4, 6, 0, 0);
		pictureBox1.Name = "pictureBox1";
		pictureBox1.Size = new Size(15, 15);
		pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// textLabel6
		// 
		textLabel6.AutoSize = false;
		textLabel6.Location = new Point(0, 0);
		textLabel6.Name = "textLabel6";
		textLabel6.Size = new Size(370, 26);
		textLabel6.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		textLabel6.StateCommon.TextColor = Color.Black;
		// 
		// pictureBox2
		// 
		pictureBox2.Image = ImageResources.Bullet;
		pictureBox2.Margin = new Padding(4, 6, 0, 0);
		pictureBox2.Name = "pictureBox2";
		pictureBox2.Size = new Size(15, 15);
		pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// textLabel7
		// 
		textLabel7.AutoSize = false;
		textLabel7.Location = new Point(0, 0);
		textLabel7.Name = "textLabel7";
		textLabel7.Size = new Size(370, 26);
		textLabel7.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		textLabel7.StateCommon.TextColor = Color.Black;
		// 
		// pictureBox3
		// 
		pictureBox3.Image = ImageResources.Bullet;
		pictureBox3.Margin = new Padding(4, 6, 0, 0);
		pictureBox3.Name = "pictureBox3";
		pictureBox3.Size = new Size(15, 15);
		pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// textLabel8
		// 
		textLabel8.AutoSize = false;
		textLabel8.Location = new Point(0, 0);
		textLabel8.Name = "textLabel8";
		textLabel8.Size = new Size(370, 26);
		textLabel8.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		textLabel8.StateCommon.TextColor = Color.Black;
		// 
		// pictureBox4
		// 
		pictureBox4.Image = ImageResources.Bullet;
		pictureBox4.Margin = new Padding(4, 6, 0, 0);
		pictureBox4.Name = "pictureBox4";
		pictureBox4.Size = new Size(15, 15);
		pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// textLabel9
		// 
		textLabel9.AutoSize = false;
		textLabel9.Location = new Point(0, 0);
		textLabel9.Name = "textLabel9";
		textLabel9.Size = new Size(370, 26);
		textLabel9.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		textLabel9.StateCommon.TextColor = Color.Black;
		// 
		// pictureBox5
		// 
		pictureBox5.Image = ImageResources.Bullet;
		pictureBox5.Margin = new Padding(4, 6, 0, 0);
		pictureBox5.Name = "pictureBox5";
		pictureBox5.Size = new Size(15, 15);
		pictureBox5.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// textLabel10
		// 
		textLabel10.AutoSize = false;
		textLabel10.Location = new Point(0, 0);
		textLabel10.Name = "textLabel10";
		textLabel10.Size = new Size(370, 26);
		textLabel10.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		textLabel10.StateCommon.TextColor = Color.Black;
		// 
		// pictureBox6
		// 
		pictureBox6.Image = ImageResources.Bullet;
		pictureBox6.Margin = new Padding(4, 6, 0, 0);
		pictureBox6.Name = "pictureBox6";
		pictureBox6.Size = new Size(15, 15);
		pictureBox6.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// textLabel11
		// 
		textLabel11.AutoSize = false;
		textLabel11.Location = new Point(0, 0);
		textLabel11.Name = "textLabel11";
		textLabel11.Size = new Size(370, 26);
		textLabel11.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		textLabel11.StateCommon.TextColor = Color.Black;
		// 
		// pictureBox7
		// 
		pictureBox7.Image = ImageResources.Bullet;
		pictureBox7.Margin = new Padding(4, 6, 0, 0);
		pictureBox7.Name = "pictureBox7";
		pictureBox7.Size = new Size(15, 15);
		pictureBox7.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// textLabel12
		// 
		textLabel12.AutoSize = false;
		textLabel12.Location = new Point(0, 0);
		textLabel12.Name = "textLabel12";
		textLabel12.Size = new Size(370, 40);
		textLabel12.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		textLabel12.StateCommon.TextColor = Color.Black;
		// 
		// closeButton
		// 
		closeButton.Location = new Point(135, 470);
		closeButton.Name = "closeButton";
		closeButton.Size = new Size(150, 35);
		closeButton.StateCommon.Border.Width = 0;
		closeButton.StateCommon.Content.ShortText.Color1 = Color.White;
		closeButton.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
		closeButton.StateNormal.Back.Image = ImageResources.ButtonNormal;
		closeButton.StatePressed.Back.Image = ImageResources.ButtonPressed;
		closeButton.StateTracking.Back.Image = ImageResources.ButtonTracking;
		closeButton.TabIndex = 0;
		// 
		// ProductInfoForm
		// 
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.White;
		ClientSize = new Size(420, 520);
		Controls.Add(logoPictureBox);
		Controls.Add(captionLabel);
		Controls.Add(textLabel1);
		Controls.Add(textLabel2);
		Controls.Add(flowPanel1);
		Controls.Add(flowPanel2);
		Controls.Add(tableLayout);
		Controls.Add(closeButton);
		DoubleBuffered = true;
		FormBorderStyle = FormBorderStyle.None;
		Name = "ProductInfoForm";
		StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
		StateCommon.Border.Rounding = 10;
		((System.ComponentModel.ISupportInitialize)logoPictureBox).EndInit();
		flowPanel1.ResumeLayout(false);
		flowPanel2.ResumeLayout(false);
		tableLayout.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
		((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
		((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
		((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
		((System.ComponentModel.ISupportInitialize)pictureBox5).EndInit();
		((System.ComponentModel.ISupportInitialize)pictureBox6).EndInit();
		((System.ComponentModel.ISupportInitialize)pictureBox7).EndInit();
		ResumeLayout(false);

	}

	/// <summary>
	/// The text panels take no wheel scrolling, and the close button closes the dialog.
	/// </summary>
	private void SetupComponents()
	{
		flowPanel1.SetWheelSuppressed(true);
		flowPanel2.SetWheelSuppressed(true);
		closeButton.Click += closeButton_Click;
	}

	private void closeButton_Click(object sender, EventArgs e)
	{
		Close();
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
