/*
 * Flow layout panel whose mouse wheel scrolling can be switched off and on at run time; the wheel
 * scrolls normally until SetWheelSuppressed(true) is called.
 */
using System.Windows.Forms;

sealed class WheelToggleFlowPanel : FlowLayoutPanel {
	public WheelToggleFlowPanel() { SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserMouse | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true); Margin = new Padding() {Bottom = 0, Left = 0, Right = 0, Top = 0}; }
	bool wheelSuppressed = false;
	public bool IsWheelSuppressed() { return wheelSuppressed; } public void SetWheelSuppressed(bool value) { wheelSuppressed = value; }
	/// <summary>
	/// When suppressed, the event is marked handled and the base call is skipped; otherwise the
	/// base scrolling runs.
	/// </summary>
	protected override void OnMouseWheel(MouseEventArgs e) { ((HandledMouseEventArgs)e).Handled = IsWheelSuppressed(); if (!IsWheelSuppressed()) { base.OnMouseWheel(e); } }
}
