// Stand-in for the Krypton toolkit's KryptonWrapLabel and KryptonCheckBox: a WinForms label whose
// StateCommon sets its font and text colour, and a plain WinForms check box.
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
	public class KryptonWrapLabel : Label
	{
		private readonly PaletteWrapLabel stateCommon;

		public KryptonWrapLabel()
		{
			stateCommon = new PaletteWrapLabel(Apply);
		}

		public PaletteWrapLabel StateCommon
		{
			get { return stateCommon; }
		}

		private void Apply()
		{
			if (stateCommon.Font != null)
			{
				Font = stateCommon.Font;
			}
			if (stateCommon.TextColor != Color.Empty)
			{
				ForeColor = stateCommon.TextColor;
			}
		}
	}

	public class KryptonCheckBox : CheckBox
	{
	}
}
