// Placeholders for Splash's images. The art is not part of this source: each image is a
// blank (transparent) bitmap of the size its control shows, made once and reused, and Main is a
// blank icon.
using System.Drawing;

internal sealed partial class ImageResources
{
	private static readonly Bitmap buttonNormal = new Bitmap(150, 35);
	private static readonly Bitmap buttonPressed = new Bitmap(150, 35);
	private static readonly Bitmap buttonTracking = new Bitmap(150, 35);
	private static readonly Bitmap logo = new Bitmap(240, 55);
	private static readonly Bitmap bullet = new Bitmap(15, 15);
	private static readonly Bitmap background = new Bitmap(296, 450);
	private static readonly Bitmap watermark = new Bitmap(150, 35);
	private static readonly Bitmap watermarkOn = new Bitmap(150, 35);
	private static readonly Bitmap watermarkClick = new Bitmap(150, 35);
	private static readonly Icon main = Icon.FromHandle(new Bitmap(32, 32).GetHicon());

	/// <summary>
	/// A button's normal back image.
	/// </summary>
	internal static Bitmap ButtonNormal
	{
		get { return buttonNormal; }
	}

	/// <summary>
	/// A button's pressed back image.
	/// </summary>
	internal static Bitmap ButtonPressed
	{
		get { return buttonPressed; }
	}

	/// <summary>
	/// A button's mouse-over back image.
	/// </summary>
	internal static Bitmap ButtonTracking
	{
		get { return buttonTracking; }
	}

	/// <summary>
	/// The logo.
	/// </summary>
	internal static Bitmap Logo
	{
		get { return logo; }
	}

	/// <summary>
	/// A bullet.
	/// </summary>
	internal static Bitmap Bullet
	{
		get { return bullet; }
	}

	/// <summary>
	/// The notices' background.
	/// </summary>
	internal static Bitmap Background
	{
		get { return background; }
	}

	internal static Bitmap Watermark
	{
		get { return watermark; }
	}

	internal static Bitmap WatermarkOn
	{
		get { return watermarkOn; }
	}

	internal static Bitmap WatermarkClick
	{
		get { return watermarkClick; }
	}

	internal static Icon Main
	{
		get { return main; }
	}
}
