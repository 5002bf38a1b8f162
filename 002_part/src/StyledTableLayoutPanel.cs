/*
 * Table layout panel with double-buffered user painting, transparent background support and no
 * margin on any side.
 */
using System.Windows.Forms;

sealed class StyledTableLayoutPanel : System.Windows.Forms.TableLayoutPanel {
	public StyledTableLayoutPanel() { SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserMouse | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true); Margin = new Padding() {Bottom = 0, Left = 0, Right = 0, Top = 0}; }
}
