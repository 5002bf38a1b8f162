/*
 * Panel that swallows mouse wheel input instead of scrolling, and paints itself double-buffered
 * with zero margin.
 */
using System.Windows.Forms;

/// <remarks>Prevent Scrolling with Mouse Wheel</remarks>
public sealed class NoWheelPanel : System.Windows.Forms.Panel {
	public NoWheelPanel() { SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserMouse | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true); Margin = new Padding() {Bottom = 0, Left = 0, Right = 0, Top = 0}; }
	/// <summary>
	/// Marking the event handled and skipping the base call keeps the wheel from scrolling the
	/// panel.
	/// </summary>
	protected override void OnMouseWheel(MouseEventArgs e) { ((HandledMouseEventArgs)e).Handled = true; }
}
