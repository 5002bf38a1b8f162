// Stand-in for the Krypton toolkit's palette types: the states, borders, backs and texts that the
// Splash forms set. Each setting is applied to its control as soon as it is set.
using System;
using System.Drawing;

namespace ComponentFactory.Krypton.Toolkit
{
	[Flags]
	public enum PaletteDrawBorders
	{
		None = 0,
		Top = 1,
		Bottom = 2,
		Left = 4,
		Right = 8,
		All = Top | Bottom | Left | Right
	}

	public enum PaletteImageStyle
	{
		CenterMiddle
	}

	/// <summary>
	/// Which sides get a border, how round its corners are and how wide it is.
	/// </summary>
	public class PaletteBorder
	{
		private readonly Action changed;
		private PaletteDrawBorders drawBorders = PaletteDrawBorders.All;
		private int rounding;
		private int width = 1;

		internal PaletteBorder(Action changed)
		{
			this.changed = changed;
		}

		public PaletteDrawBorders DrawBorders
		{
			get { return drawBorders; }
			set { drawBorders = value; changed(); }
		}

		public int Rounding
		{
			get { return rounding; }
			set { rounding = value; changed(); }
		}

		public int Width
		{
			get { return width; }
			set { width = value; changed(); }
		}
	}

	/// <summary>
	/// A background image and how it is placed.
	/// </summary>
	public class PaletteBack
	{
		private readonly Action changed;
		private Image image;
		private PaletteImageStyle imageStyle;

		internal PaletteBack(Action changed)
		{
			this.changed = changed;
		}

		public Image Image
		{
			get { return image; }
			set { image = value; changed(); }
		}

		public PaletteImageStyle ImageStyle
		{
			get { return imageStyle; }
			set { imageStyle = value; changed(); }
		}
	}

	/// <summary>
	/// The colour and font of a text.
	/// </summary>
	public class PaletteContentText
	{
		private readonly Action changed;
		private Color color1 = Color.Empty;
		private Font font;

		internal PaletteContentText(Action changed)
		{
			this.changed = changed;
		}

		public Color Color1
		{
			get { return color1; }
			set { color1 = value; changed(); }
		}

		public Font Font
		{
			get { return font; }
			set { font = value; changed(); }
		}
	}

	public class PaletteContent
	{
		private readonly PaletteContentText shortText;

		internal PaletteContent(Action changed)
		{
			shortText = new PaletteContentText(changed);
		}

		public PaletteContentText ShortText
		{
			get { return shortText; }
		}
	}

	/// <summary>
	/// The look of a control in one state: its back, border and content.
	/// </summary>
	public class PaletteTriple
	{
		private readonly PaletteBack back;
		private readonly PaletteBorder border;
		private readonly PaletteContent content;

		internal PaletteTriple(Action changed)
		{
			back = new PaletteBack(changed);
			border = new PaletteBorder(changed);
			content = new PaletteContent(changed);
		}

		public PaletteBack Back
		{
			get { return back; }
		}

		public PaletteBorder Border
		{
			get { return border; }
		}

		public PaletteContent Content
		{
			get { return content; }
		}
	}

	/// <summary>
	/// The font and text colour of a label.
	/// </summary>
	public class PaletteWrapLabel
	{
		private readonly Action changed;
		private Font font;
		private Color textColor = Color.Empty;

		internal PaletteWrapLabel(Action changed)
		{
			this.changed = changed;
		}

		public Font Font
		{
			get { return font; }
			set { font = value; changed(); }
		}

		public Color TextColor
		{
			get { return textColor; }
			set { textColor = value; changed(); }
		}
	}
}
