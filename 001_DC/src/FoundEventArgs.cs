using System;

namespace DC
{
	/// <summary>
	/// Carries the item a scanner has just found.
	/// </summary>
	public class FoundEventArgs : EventArgs
	{
		private readonly IItem item;

		public FoundEventArgs(IItem item)
		{
			this.item = item;
		}

		public IItem Item
		{
			get { return item; }
		}
	}
}
