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
		logoPictureBox = new PictureBox { Name = "logoPictureBox", Location = new Point(90, 12), Size = new Size(240, 55), SizeMode = PictureBoxSizeMode.StretchImage, Image = ImageResources.ex() };
		textLabel1 = DialogLayout.NewLabel("textLabel1", 10, 72, 400, 24, 11f, FontStyle.Bold);
		textLabel2 = DialogLayout.NewLabel("textLabel2", 10, 98, 400, 36, 9.25f, FontStyle.Regular);
		textLabel5 = DialogLayout.NewLabel("textLabel5", 10, 136, 400, 22, 9.25f, FontStyle.Bold);
		tableLayout = new FixedTableLayoutPanel { Name = "tableLayout", Location = new Point(10, 160), Size = new Size(400, 260), ColumnCount = 2, RowCount = 9 };
		pictureBox1 = DialogLayout.NewBullet("pictureBox1");
		pictureBox2 = DialogLayout.NewBullet("pictureBox2");
		pictureBox3 = DialogLayout.NewBullet("pictureBox3");
		pictureBox4 = DialogLayout.NewBullet("pictureBox4");
		pictureBox5 = DialogLayout.NewBullet("pictureBox5");
		pictureBox6 = DialogLayout.NewBullet("pictureBox6");
		pictureBox7 = DialogLayout.NewBullet("pictureBox7");
		pictureBox8 = DialogLayout.NewBullet("pictureBox8");
		pictureBox9 = DialogLayout.NewBullet("pictureBox9");
		headerTable1 = Cell("headerTable1", headerLabel1 = Value("headerLabel1", Color.White));
		compnameTable = Cell("compnameTable", compname = Value("compname", Color.Black));
		headerTable2 = Cell("headerTable2", headerLabel2 = Value("headerLabel2", Color.White));
		brandTable = Cell("brandTable", ComputerBrand = Value("ComputerBrand", Color.Black));
		headerTable3 = Cell("headerTable3", headerLabel3 = Value("headerLabel3", Color.White));
		systemTable = Cell("systemTable", SystemOS = Value("SystemOS", Color.Black));
		headerTable4 = Cell("headerTable4", headerLabel4 = Value("headerLabel4", Color.White));
		memoryTable = Cell("memoryTable", RAMDetails = Value("RAMDetails", Color.Black));
		processorTable = Cell("processorTable", ProcessorDetails = Value("ProcessorDetails", Color.Black));
		textLabel3 = DialogLayout.NewLabel("textLabel3", 10, 426, 400, 36, 9.25f, FontStyle.Regular);
		textLabel4 = DialogLayout.NewLabel("textLabel4", 10, 464, 400, 22, 9.25f, FontStyle.Italic);
		closeButton = new HoverButton { Name = "closeButton", Location = new Point(135, 494), Size = new Size(150, 35) };
		tableLayout.SuspendLayout();
		SuspendLayout();
		// 
		// tableLayout: a bullet and a header or a value on each row
		// 
		tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24f));
		tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		PictureBox[] bullets = { pictureBox1, pictureBox2, pictureBox3, pictureBox4, pictureBox5, pictureBox6, pictureBox7, pictureBox8, pictureBox9 };
		FixedTableLayoutPanel[] cells = { headerTable1, compnameTable, headerTable2, brandTable, headerTable3, systemTable, headerTable4, memoryTable, processorTable };
		for (int row = 0; row < cells.Length; row++)
		{
			// Manufacturer and model, and bits and processor, take two lines.
			tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, cells[row] == brandTable || cells[row] == processorTable ? 36f : 24f));
			tableLayout.Controls.Add(bullets[row], 0, row);
			tableLayout.Controls.Add(cells[row], 1, row);
		}
		// 
		// HardwareInfoForm
		// 
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.White;
		ClientSize = new Size(420, 540);
		Controls.AddRange(new Control[] { logoPictureBox, textLabel1, textLabel2, textLabel5, tableLayout, textLabel3, textLabel4, closeButton });
		DoubleBuffered = true;
		FormBorderStyle = FormBorderStyle.None;
		Name = "HardwareInfoForm";
		StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
		StateCommon.Border.Rounding = 10;
		tableLayout.ResumeLayout(false);
		ResumeLayout(false);
	}

	private static KryptonWrapLabel Value(string name, Color textColor)
	{
		KryptonWrapLabel label = DialogLayout.NewLabel(name, 0, 0, 0, 0, 9.25f, textColor == Color.White ? FontStyle.Bold : FontStyle.Regular);
		label.BackColor = Color.Transparent;
		label.Dock = DockStyle.Fill;
		label.StateCommon.TextColor = textColor;
		return label;
	}

	private static FixedTableLayoutPanel Cell(string name, KryptonWrapLabel label)
	{
		var cell = new FixedTableLayoutPanel { Name = name, Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 1 };
		cell.Controls.Add(label, 0, 0);
		return cell;
	}

	/// <summary>
	/// The close button closes the dialog.
	/// </summary>
	private void SetupComponents()
	{
		closeButton.MouseClick += (sender, e) => Close();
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
