// Stand-in for the Krypton toolkit's KryptonButton: a flat WinForms button, on the default
// palette's blue, whose Values.Text is its text, whose StateCommon sets its border, font and text
// colour, and which shows the back image of its state: normal, tracking (mouse over) or pressed.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
	public class KryptonButton : Button
	{
		/// <summary>
		/// The button's content values.
		/// </summary>
		public class ButtonValues
		{
			private readonly Control owner;

			internal ButtonValues(Control owner)
			{
				this.owner = owner;
			}

			public string Text
			{
				get { return owner.Text; }
				set { owner.Text = value; }
			}
		}

		private readonly ButtonValues values;
		private readonly PaletteTriple stateCommon;
		private readonly PaletteTriple stateNormal;
		private readonly PaletteTriple statePressed;
		private readonly PaletteTriple stateTracking;
		private bool tracking;
		private bool pressed;

		public KryptonButton()
		{
			FlatStyle = FlatStyle.Flat;
			// The default palette's blue, under the state images.
			BackColor = Color.FromArgb(43, 87, 154);
			values = new ButtonValues(this);
			stateCommon = new PaletteTriple(ApplyCommon);
			stateNormal = new PaletteTriple(ApplyState);
			statePressed = new PaletteTriple(ApplyState);
			stateTracking = new PaletteTriple(ApplyState);
		}

		public ButtonValues Values
		{
			get { return values; }
		}

		public PaletteTriple StateCommon
		{
			get { return stateCommon; }
		}

		public PaletteTriple StateNormal
		{
			get { return stateNormal; }
		}

		public PaletteTriple StatePressed
		{
			get { return statePressed; }
		}

		public PaletteTriple StateTracking
		{
			get { return stateTracking; }
		}

		private void ApplyCommon()
		{
			PaletteContentText text = stateCommon.Content.ShortText;
			if (text.Font != null)
			{
				Font = text.Font;
			}
			if (text.Color1 != Color.Empty)
			{
				ForeColor = text.Color1;
			}
			FlatAppearance.BorderSize = stateCommon.Border.DrawBorders == PaletteDrawBorders.None ? 0 : Math.Max(0, stateCommon.Border.Width);
		}

		/// <summary>
		/// Shows the back image of the current state.
		/// </summary>
		private void ApplyState()
		{
			PaletteBack back = pressed ? statePressed.Back : tracking ? stateTracking.Back : stateNormal.Back;
			BackgroundImage = back.Image;
			BackgroundImageLayout = ImageLayout.Center;
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			tracking = true;
			ApplyState();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			tracking = false;
			ApplyState();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			pressed = e.Button == MouseButtons.Left;
			ApplyState();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			pressed = false;
			ApplyState();
			base.OnMouseUp(e);
		}
	}
}
