using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Setup;

public sealed partial class HardwareInfoForm
{
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		backgroundWorker = new System.ComponentModel.BackgroundWorker();
		logoPictureBox = new PictureBox();
		textLabel1 = new KryptonWrapLabel();
		textLabel2 = new KryptonWrapLabel();
		textLabel5 = new KryptonWrapLabel();
		tableLayout = new FixedTableLayoutPanel();
		pictureBox1 = new PictureBox();
		headerTable1 = new FixedTableLayoutPanel();
		headerLabel1 = new KryptonWrapLabel();
		pictureBox2 = new PictureBox();
		compnameTable = new FixedTableLayoutPanel();
		compname = new KryptonWrapLabel();
		pictureBox3 = new PictureBox();
		headerTable2 = new FixedTableLayoutPanel();
		headerLabel2 = new KryptonWrapLabel();
		pictureBox4 = new PictureBox();
		brandTable = new FixedTableLayoutPanel();
		ComputerBrand = new KryptonWrapLabel();
		pictureBox5 = new PictureBox();
		headerTable3 = new FixedTableLayoutPanel();
		headerLabel3 = new KryptonWrapLabel();
		pictureBox6 = new PictureBox();
		systemTable = new FixedTableLayoutPanel();
		SystemOS = new KryptonWrapLabel();
		pictureBox7 = new PictureBox();
		headerTable4 = new FixedTableLayoutPanel();
		headerLabel4 = new KryptonWrapLabel();
		pictureBox8 = new PictureBox();
		memoryTable = new FixedTableLayoutPanel();
		RAMDetails = new KryptonWrapLabel();
		pictureBox9 = new PictureBox();
		processorTable = new FixedTableLayoutPanel();
		ProcessorDetails = new KryptonWrapLabel();
		textLabel3 = new KryptonWrapLabel();
		textLabel4 = new KryptonWrapLabel();
		closeButton = new HoverButton();
		((System.ComponentModel.ISupportInitialize)logoPictureBox).BeginInit();
		tableLayout.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
		headerTable1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
		compnameTable.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
		headerTable2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
		brandTable.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox5).BeginInit();
		headerTable3.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox6).BeginInit();
		systemTable.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox7).BeginInit();
		headerTable4.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox8).BeginInit();
		memoryTable.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox9).BeginInit();
		processorTable.SuspendLayout();
		SuspendLayout();
		// 
		// logoPictureBox
		// 
		logoPictureBox.Image = ImageResources.Logo;
		logoPictureBox.Location = new Point(90, 12);
		logoPictureBox.Name = "logoPictureBox";
		logoPictureBox.Size = new Size(240, 55);
		logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// textLabel1
		// 
		textLabel1.AutoSize = false;
		textLabel1.Location = new Point(10, 72);
		textLabel1.Name = "textLabel1";
		textLabel1.Size = new Size(400, 24);
		textLabel1.StateCommon.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
		textLabel1.StateCommon.TextColor = Color.Black;
		// 
		// textLabel2
		// 
		textLabel2.AutoSize = false;
		textLabel2.Location = new Point(10, 98);
		textLabel2.Name = "textLabel2";
		textLabel2.Size = new Size(400, 36);
		textLabel2.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		textLabel2.StateCommon.TextColor = Color.Black;
		// 
		// textLabel5
		// 
		textLabel5.AutoSize = false;
		textLabel5.Location = new Point(10, 136);
		textLabel5.Name = "textLabel5";
		textLabel5.Size = new Size(400, 22);
		textLabel5.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Bold);
		textLabel5.StateCommon.TextColor = Color.Black;
		// 
		// tableLayout
		// 
		tableLayout.ColumnCount = 2;
		tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24f));
		tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		tableLayout.Controls.Add(pictureBox1, 0, 0);
		tableLayout.Controls.Add(headerTable1, 1, 0);
		tableLayout.Controls.Add(pictureBox2, 0, 1);
		tableLayout.Controls.Add(compnameTable, 1, 1);
		tableLayout.Controls.Add(pictureBox3, 0, 2);
		tableLayout.Controls.Add(headerTable2, 1, 2);
		tableLayout.Controls.Add(pictureBox4, 0, 3);
		tableLayout.Controls.Add(brandTable, 1, 3);
		tableLayout.Controls.Add(pictureBox5, 0, 4);
		tableLayout.Controls.Add(headerTable3, 1, 4);
		tableLayout.Controls.Add(pictureBox6, 0, 5);
		tableLayout.Controls.Add(systemTable, 1, 5);
		tableLayout.Controls.Add(pictureBox7, 0, 6);
		tableLayout.Controls.Add(headerTable4, 1, 6);
		tableLayout.Controls.Add(pictureBox8, 0, 7);
		tableLayout.Controls.Add(memoryTable, 1, 7);
		tableLayout.Controls.Add(pictureBox9, 0, 8);
		tableLayout.Controls.Add(processorTable, 1, 8);
		tableLayout.Location = new Point(10, 160);
		tableLayout.Name = "tableLayout";
		tableLayout.RowCount = 9;
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
		tableLayout.Size = new Size(400, 260);
		// 
		// pictureBox1
		// 
		pictureBox1.Image = ImageResources.Bullet;
		pictureBox1.Margin = new Padding(4, 6, 0, 0);
		pictureBox1.Name = "pictureBox1";
		pictureBox1.Size = new Size(15, 15);
		pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// headerTable1
		// 
		headerTable1.ColumnCount = 1;
		headerTable1.Controls.Add(headerLabel1, 0, 0);
		headerTable1.Dock = DockStyle.Fill;
		headerTable1.Name = "headerTable1";
		headerTable1.RowCount = 1;
		// 
		// headerLabel1
		// 
		headerLabel1.AutoSize = false;
		headerLabel1.BackColor = Color.Transparent;
		headerLabel1.Dock = DockStyle.Fill;
		headerLabel1.Location = new Point(0, 0);
		headerLabel1.Name = "headerLabel1";
		headerLabel1.Size = new Size(0, 0);
		headerLabel1.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Bold);
		headerLabel1.StateCommon.TextColor = Color.White;
		// 
		// pictureBox2
		// 
		pictureBox2.Image = ImageResources.Bullet;
		pictureBox2.Margin = new Padding(4, 6, 0, 0);
		pictureBox2.Name = "pictureBox2";
		pictureBox2.Size = new Size(15, 15);
		pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// compnameTable
		// 
		compnameTable.ColumnCount = 1;
		compnameTable.Controls.Add(compname, 0, 0);
		compnameTable.Dock = DockStyle.Fill;
		compnameTable.Name = "compnameTable";
		compnameTable.RowCount = 1;
		// 
		// compname
		// 
		compname.AutoSize = false;
		compname.BackColor = Color.Transparent;
		compname.Dock = DockStyle.Fill;
		compname.Location = new Point(0, 0);
		compname.Name = "compname";
		compname.Size = new Size(0, 0);
		compname.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		compname.StateCommon.TextColor = Color.Black;
		// 
		// pictureBox3
		// 
		pictureBox3.Image = ImageResources.Bullet;
		pictureBox3.Margin = new Padding(4, 6, 0, 0);
		pictureBox3.Name = "pictureBox3";
		pictureBox3.Size = new Size(15, 15);
		pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// headerTable2
		// 
		headerTable2.ColumnCount = 1;
		headerTable2.Controls.Add(headerLabel2, 0, 0);
		headerTable2.Dock = DockStyle.Fill;
		headerTable2.Name = "headerTable2";
		headerTable2.RowCount = 1;
		// 
		// headerLabel2
		// 
		headerLabel2.AutoSize = false;
		headerLabel2.BackColor = Color.Transparent;
		headerLabel2.Dock = DockStyle.Fill;
		headerLabel2.Location = new Point(0, 0);
		headerLabel2.Name = "headerLabel2";
		headerLabel2.Size = new Size(0, 0);
		headerLabel2.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Bold);
		headerLabel2.StateCommon.TextColor = Color.White;
		// 
		// pictureBox4
		// 
		pictureBox4.Image = ImageResources.Bullet;
		pictureBox4.Margin = new Padding(4, 6, 0, 0);
		pictureBox4.Name = "pictureBox4";
		pictureBox4.Size = new Size(15, 15);
		pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// brandTable
		// 
		brandTable.ColumnCount = 1;
		brandTable.Controls.Add(ComputerBrand, 0, 0);
		brandTable.Dock = DockStyle.Fill;
		brandTable.Name = "brandTable";
		brandTable.RowCount = 1;
		// 
		// ComputerBrand
		// 
		ComputerBrand.AutoSize = false;
		ComputerBrand.BackColor = Color.Transparent;
		ComputerBrand.Dock = DockStyle.Fill;
		ComputerBrand.Location = new Point(0, 0);
		ComputerBrand.Name = "ComputerBrand";
		ComputerBrand.Size = new Size(0, 0);
		ComputerBrand.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		ComputerBrand.StateCommon.TextColor = Color.Black;
		// 
		// pictureBox5
		// 
		pictureBox5.Image = ImageResources.Bullet;
		pictureBox5.Margin = new Padding(4, 6, 0, 0);
		pictureBox5.Name = "pictureBox5";
		pictureBox5.Size = new Size(15, 15);
		pictureBox5.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// headerTable3
		// 
		headerTable3.ColumnCount = 1;
		headerTable3.Controls.Add(headerLabel3, 0, 0);
		headerTable3.Dock = DockStyle.Fill;
		headerTable3.Name = "headerTable3";
		headerTable3.RowCount = 1;
		// 
		// headerLabel3
		// 
		headerLabel3.AutoSize = false;
		headerLabel3.BackColor = Color.Transparent;
		headerLabel3.Dock = DockStyle.Fill;
		headerLabel3.Location = new Point(0, 0);
		headerLabel3.Name = "headerLabel3";
		headerLabel3.Size = new Size(0, 0);
		headerLabel3.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Bold);
		headerLabel3.StateCommon.TextColor = Color.White;
		// 
		// pictureBox6
		// 
		pictureBox6.Image = ImageResources.Bullet;
		pictureBox6.Margin = new Padding(4, 6, 0, 0);
		pictureBox6.Name = "pictureBox6";
		pictureBox6.Size = new Size(15, 15);
		pictureBox6.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// systemTable
		// 
		systemTable.ColumnCount = 1;
		systemTable.Controls.Add(SystemOS, 0, 0);
		systemTable.Dock = DockStyle.Fill;
		systemTable.Name = "systemTable";
		systemTable.RowCount = 1;
		// 
		// SystemOS
		// 
		SystemOS.AutoSize = false;
		SystemOS.BackColor = Color.Transparent;
		SystemOS.Dock = DockStyle.Fill;
		SystemOS.Location = new Point(0, 0);
		SystemOS.Name = "SystemOS";
		SystemOS.Size = new Size(0, 0);
		SystemOS.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		SystemOS.StateCommon.TextColor = Color.Black;
		// 
		// pictureBox7
		// 
		pictureBox7.Image = ImageResources.Bullet;
		pictureBox7.Margin = new Padding(4, 6, 0, 0);
		pictureBox7.Name = "pictureBox7";
		pictureBox7.Size = new Size(15, 15);
		pictureBox7.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// headerTable4
		// 
		headerTable4.ColumnCount = 1;
		headerTable4.Controls.Add(headerLabel4, 0, 0);
		headerTable4.Dock = DockStyle.Fill;
		headerTable4.Name = "headerTable4";
		headerTable4.RowCount = 1;
		// 
		// headerLabel4
		// 
		headerLabel4.AutoSize = false;
		headerLabel4.BackColor = Color.Transparent;
		headerLabel4.Dock = DockStyle.Fill;
		headerLabel4.Location = new Point(0, 0);
		headerLabel4.Name = "headerLabel4";
		headerLabel4.Size = new Size(0, 0);
		headerLabel4.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Bold);
		headerLabel4.StateCommon.TextColor = Color.White;
		// 
		// pictureBox8
		// 
		pictureBox8.Image = ImageResources.Bullet;
		pictureBox8.Margin = new Padding(4, 6, 0, 0);
		pictureBox8.Name = "pictureBox8";
		pictureBox8.Size = new Size(15, 15);
		pictureBox8.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// memoryTable
		// 
		memoryTable.ColumnCount = 1;
		memoryTable.Controls.Add(RAMDetails, 0, 0);
		memoryTable.Dock = DockStyle.Fill;
		memoryTable.Name = "memoryTable";
		memoryTable.RowCount = 1;
		// 
		// RAMDetails
		// 
		RAMDetails.AutoSize = false;
		RAMDetails.BackColor = Color.Transparent;
		RAMDetails.Dock = DockStyle.Fill;
		RAMDetails.Location = new Point(0, 0);
		RAMDetails.Name = "RAMDetails";
		RAMDetails.Size = new Size(0, 0);
		RAMDetails.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		RAMDetails.StateCommon.TextColor = Color.Black;
		// 
		// pictureBox9
		// 
		pictureBox9.Image = ImageResources.Bullet;
		pictureBox9.Margin = new Padding(4, 6, 0, 0);
		pictureBox9.Name = "pictureBox9";
		pictureBox9.Size = new Size(15, 15);
		pictureBox9.SizeMode = PictureBoxSizeMode.StretchImage;
		// 
		// processorTable
		// 
		processorTable.ColumnCount = 1;
		processorTable.Controls.Add(ProcessorDetails, 0, 0);
		processorTable.Dock = DockStyle.Fill;
		processorTable.Name = "processorTable";
		processorTable.RowCount = 1;
		// 
		// ProcessorDetails
		// 
		ProcessorDetails.AutoSize = false;
		ProcessorDetails.BackColor = Color.Transparent;
		ProcessorDetails.Dock = DockStyle.Fill;
		ProcessorDetails.Location = new Point(0, 0);
		ProcessorDetails.Name = "ProcessorDetails";
		ProcessorDetails.Size = new Size(0, 0);
		ProcessorDetails.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		ProcessorDetails.StateCommon.TextColor = Color.Black;
		// 
		// textLabel3
		// 
		textLabel3.AutoSize = false;
		textLabel3.Location = new Point(10, 426);
		textLabel3.Name = "textLabel3";
		textLabel3.Size = new Size(400, 36);
		textLabel3.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular);
		textLabel3.StateCommon.TextColor = Color.Black;
		// 
		// textLabel4
		// 
		textLabel4.AutoSize = false;
		textLabel4.Location = new Point(10, 464);
		textLabel4.Name = "textLabel4";
		textLabel4.Size = new Size(400, 22);
		textLabel4.StateCommon.Font = new Font("Microsoft Sans Serif", 9.25f, FontStyle.Italic);
		textLabel4.StateCommon.TextColor = Color.Black;
		// 
		// closeButton
		// 
		closeButton.Location = new Point(135, 494);
		closeButton.Name = "closeButton";
		closeButton.Size = new Size(150, 35);
		// 
		// HardwareInfoForm
		// 
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.White;
		ClientSize = new Size(420, 540);
		Controls.Add(logoPictureBox);
		Controls.Add(textLabel1);
		Controls.Add(textLabel2);
		Controls.Add(textLabel5);
		Controls.Add(tableLayout);
		Controls.Add(textLabel3);
		Controls.Add(textLabel4);
		Controls.Add(closeButton);
		DoubleBuffered = true;
		FormBorderStyle = FormBorderStyle.None;
		Name = "HardwareInfoForm";
		StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
		StateCommon.Border.Rounding = 10;
		((System.ComponentModel.ISupportInitialize)logoPictureBox).EndInit();
		tableLayout.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
		headerTable1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
		compnameTable.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
		headerTable2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
		brandTable.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)pictureBox5).EndInit();
		headerTable3.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)pictureBox6).EndInit();
		systemTable.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)pictureBox7).EndInit();
		headerTable4.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)pictureBox8).EndInit();
		memoryTable.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)pictureBox9).EndInit();
		processorTable.ResumeLayout(false);
		ResumeLayout(false);

	}

	/// <summary>
	/// The close button closes the dialog.
	/// </summary>
	private void SetupComponents()
	{
		closeButton.MouseClick += closeButton_MouseClick;
	}

	private void closeButton_MouseClick(object sender, MouseEventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Fills the config's hardware fields: from .NET where it has the value, from WMI where it
	/// has not. A failed query leaves its field empty.
	/// </summary>
	private void LoadingSplash()
	{
		config.CompName = Environment.MachineName;
		config.NameOs = Environment.OSVersion.VersionString;
		config.Manufacturer = FingerPrint.Query("Win32_ComputerSystem", "Manufacturer");
		config.Model = FingerPrint.Query("Win32_ComputerSystem", "Model");
		string memory = FingerPrint.Query("Win32_ComputerSystem", "TotalPhysicalMemory");
		config.Memory = memory.Length == 0 ? memory : Math.Round(ulong.Parse(memory) / 1073741824.0, 1).ToString();
		config.BitsCpu = FingerPrint.Query("Win32_Processor", "DataWidth");
		config.Processor = FingerPrint.Query("Win32_Processor", "Name");
	}

	private void HardwareInfoForm_Load(object sender, EventArgs e)
	{
		CenterToScreen();
	}

	private void HardwareInfoForm_Shown(object sender, EventArgs e)
	{
		Activate();
	}

	private void HardwareInfoForm_MouseClick(object sender, MouseEventArgs e)
	{
		if (new LabelSetup(Size).IsCloseClick(e))
		{
			Close();
		}
	}

	/// <summary>
	/// Paints a header panel's background, a blue gradient under its white text.
	/// </summary>
	private void HeaderTable_Paint(object sender, PaintEventArgs e)
	{
		Rectangle bounds = ((Control)sender).ClientRectangle;
		if (bounds.Width == 0 || bounds.Height == 0)
		{
			return;
		}

		using (var brush = new LinearGradientBrush(bounds, Color.FromArgb(43, 87, 154), Color.FromArgb(74, 144, 217), LinearGradientMode.Horizontal))
		{
			e.Graphics.FillRectangle(brush, bounds);
		}
	}
}
