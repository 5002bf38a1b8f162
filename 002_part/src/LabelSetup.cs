using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace Setup
{
	/// <summary>
	/// The product's name, from the program's config file, and the close corner of a notice of a
	/// given size: a square at its top right.
	/// </summary>
	public class LabelSetup
	{
		private const int CornerSize = 24;
		private const int CornerMargin = 4;

		private readonly Point splashCloseButtonPosTl;
		private readonly Point splashCloseButtonPosBr;

		public LabelSetup(Size formSize)
		{
			splashCloseButtonPosTl = new Point(formSize.Width - CornerMargin - CornerSize, CornerMargin);
			splashCloseButtonPosBr = new Point(formSize.Width - CornerMargin, CornerMargin + CornerSize);
		}

		/// <summary>
		/// The appSettings value LabelName.
		/// </summary>
		public static string LabelName
		{
			get { return ConfigurationManager.AppSettings["LabelName"]; }
		}

		public static string LabelNameNoSpace
		{
			get { return LabelName.Replace(" ", string.Empty); }
		}

		public Point SplashCloseButtonPosTl
		{
			get { return splashCloseButtonPosTl; }
		}

		public Point SplashCloseButtonPosBr
		{
			get { return splashCloseButtonPosBr; }
		}

		/// <summary>
		/// A left click strictly inside the close corner; a click on its edge is not.
		/// </summary>
		public bool IsCloseClick(MouseEventArgs e)
		{
			return e.Button == MouseButtons.Left
				&& e.X > splashCloseButtonPosTl.X && e.X < splashCloseButtonPosBr.X
				&& e.Y > splashCloseButtonPosTl.Y && e.Y < splashCloseButtonPosBr.Y;
		}
	}
}
