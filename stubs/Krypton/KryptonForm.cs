// Stand-in for the Krypton toolkit's KryptonForm: a plain WinForms form that draws the borders
// its StateCommon is given.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
	public class KryptonForm : Form
	{
		private readonly PaletteTriple stateCommon;

		public KryptonForm()
		{
			stateCommon = new PaletteTriple(Invalidate);
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		public PaletteTriple StateCommon
		{
			get { return stateCommon; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			PaletteBorder border = stateCommon.Border;
			if (border.DrawBorders == PaletteDrawBorders.None || border.Width <= 0)
			{
				return;
			}

			Rectangle bounds = new Rectangle(0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
			// This stub always draws the border in SystemColors.ControlDark, while Krypton takes
			// the border colour from its palette.
			using (var pen = new Pen(SystemColors.ControlDark, border.Width))
			{
				if (border.DrawBorders == PaletteDrawBorders.All && border.Rounding > 0)
				{
					e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
					using (GraphicsPath path = RoundedRectangle(bounds, border.Rounding))
					{
						e.Graphics.DrawPath(pen, path);
					}
					return;
				}

				if ((border.DrawBorders & PaletteDrawBorders.Top) != 0)
				{
					e.Graphics.DrawLine(pen, bounds.Left, bounds.Top, bounds.Right, bounds.Top);
				}
				if ((border.DrawBorders & PaletteDrawBorders.Bottom) != 0)
				{
					e.Graphics.DrawLine(pen, bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom);
				}
				if ((border.DrawBorders & PaletteDrawBorders.Left) != 0)
				{
					e.Graphics.DrawLine(pen, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
				}
				if ((border.DrawBorders & PaletteDrawBorders.Right) != 0)
				{
					e.Graphics.DrawLine(pen, bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
				}
			}
		}

		private static GraphicsPath RoundedRectangle(Rectangle bounds, int radius)
		{
			int diameter = 2 * radius;
			var path = new GraphicsPath();
			path.AddArc(bounds.Left, bounds.Top, diameter, diameter, 180, 90);
			path.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270, 90);
			path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0, 90);
			path.AddArc(bounds.Left, bounds.Bottom - diameter, diameter, diameter, 90, 90);
			path.CloseFigure();
			return path;
		}
	}
}
