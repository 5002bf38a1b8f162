/*
 * Adds one clipboard item, and raises Found for it, when a ClipItem reports a positive Count.
 */
using System.ComponentModel;

namespace DC
{
	/// <summary>
	/// Clipboard Scanner
	/// </summary>
	public class SysClipboardScanner : Scanner
	{
		public SysClipboardScanner()
		{
		}	

		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			var cItem = new ClipItem();
			// With a Count of 0 the scanner keeps no items, so DeleteTargets has nothing to visit.
			if (cItem.Count > 0)
			{
				this.AddItem(cItem);
				OnFound(this, new FoundEventArgs(cItem));
			}
		}
	}
}
