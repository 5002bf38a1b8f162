namespace DC
{
	/// <summary>
	/// Forwards every found item to the owning scanner, so results gather in the owner's list and
	/// events.
	/// </summary>
	public class FileSubScanner : FileScanner
	{
		private Scanner _owner;

		public FileSubScanner(Scanner owner)
			: base()
		{
			_owner = owner;
		}

		public override void OnFound(object sender, FoundEventArgs ea)
		{
			_owner.AddItem(ea.Item);

			_owner.OnFound(sender, ea);
		}
	}
}
