using System.Windows.Forms;

/// <summary>
/// Table layout panel that paints itself double-buffered, allows a transparent background and
/// starts with zero margin on every side.
/// </summary>
sealed class FixedTableLayoutPanel : System.Windows.Forms.TableLayoutPanel { public FixedTableLayoutPanel() { SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserMouse | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true); Margin = new Padding() {Bottom = 0, Left = 0, Right = 0, Top = 0}; } }
