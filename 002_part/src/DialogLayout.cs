using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

/// <summary>
/// The controls the info dialogs lay out alike: their labels and their buttons.
/// </summary>
internal static class DialogLayout
{
	internal static KryptonWrapLabel NewLabel(string name, int x, int y, int width, int height, float fontSize, FontStyle style)
	{
		return new KryptonWrapLabel { Name = name, AutoSize = false, Location = new Point(x, y), Size = new Size(width, height), StateCommon = { Font = new Font("Microsoft Sans Serif", fontSize, style), TextColor = Color.Black } };
	}

	/// <summary>
	/// A bullet picture for a row of a table.
	/// </summary>
	internal static PictureBox NewBullet(string name)
	{
		return new PictureBox { Name = name, Size = new Size(15, 15), Margin = new Padding(4, 6, 0, 0), SizeMode = PictureBoxSizeMode.StretchImage, Image = ImageResources.ef() };
	}

	/// <summary>
	/// White bold text on the button images of the notices, as SplashForm's button has.
	/// </summary>
	internal static KryptonButton NewButton(string name, int x, int y)
	{
		var button = new KryptonButton { Name = name, Location = new Point(x, y), Size = new Size(150, 35), TabIndex = 0 };
		button.StateCommon.Border.Width = 0;
		button.StateCommon.Content.ShortText.Color1 = Color.White;
		button.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
		button.StateNormal.Back.Image = ImageResources.ei();
		button.StatePressed.Back.Image = ImageResources.ej();
		button.StateTracking.Back.Image = ImageResources.eh();
		return button;
	}
}
