namespace Setup
{
	/// <summary>
	/// What a notice shows: the days until the licence expires, whether renewing is offered, and
	/// the computer's hardware for the hardware dialog.
	/// </summary>
	public class LabelConfig
	{
		public int WillExpireInDays;
		public bool NeedsRenewal;
		public string CompName;
		public string Manufacturer;
		public string Model;
		public string NameOs;
		public string Memory;
		public string BitsCpu;
		public string Processor;
	}
}
