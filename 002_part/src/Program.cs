using System;
using System.Windows.Forms;
using Setup;

namespace Splash
{
	/// <summary>
	/// Splash.exe &lt;Form&gt; &lt;daysToExpiry&gt; [count1 … count5]: shows one of the notices.
	/// </summary>
	public static class Program
	{
		private const string Usage = "usage: Splash.exe <Form> <daysToExpiry> [count1 count2 count3 count4 count5]\n"
			+ "  Form: SplashForm, ExpiryNoticeForm or LicenseExpiryForm (these take the five counts),\n"
			+ "        ProductInfoForm, HardwareInfoForm or MessageForm";

		[STAThread]
		public static int Main(string[] args)
		{
			Func<Form> createForm = FormFor(args);
			if (createForm == null)
			{
				Console.Error.WriteLine(Usage);
				return 1;
			}

			Application.EnableVisualStyles();
			Application.Run(createForm());
			return 0;
		}

		/// <summary>
		/// What creates the form the arguments name, or null when they are missing or wrong.
		/// Counts not given are -1, which the forms leave out.
		/// </summary>
		public static Func<Form> FormFor(string[] args)
		{
			int days;
			if (args.Length < 2 || !int.TryParse(args[1], out days))
			{
				return null;
			}

			var counts = new[] { -1, -1, -1, -1, -1 };
			bool takesCounts = args[0] == "SplashForm" || args[0] == "ExpiryNoticeForm" || args[0] == "LicenseExpiryForm";
			if (args.Length != 2 && !(takesCounts && args.Length == 7))
			{
				return null;
			}
			for (int i = 2; i < args.Length; i++)
			{
				if (!int.TryParse(args[i], out counts[i - 2]))
				{
					return null;
				}
			}

			// Renewal is offered until a form finds the expiry outside its window.
			var config = new LabelConfig { WillExpireInDays = days, NeedsRenewal = true };
			switch (args[0])
			{
				case "SplashForm":
					return () => new SplashForm(counts[0], counts[1], counts[2], counts[3], counts[4], config);
				case "ExpiryNoticeForm":
					return () => new ExpiryNoticeForm(counts[0], counts[1], counts[2], counts[3], counts[4], config);
				case "LicenseExpiryForm":
					return () => new LicenseExpiryForm(counts[0], counts[1], counts[2], counts[3], counts[4], config);
				case "ProductInfoForm":
					return () => new ProductInfoForm(config);
				case "HardwareInfoForm":
					return () => new HardwareInfoForm(config);
				case "MessageForm":
					return () => new MessageForm();
				default:
					return null;
			}
		}
	}
}
