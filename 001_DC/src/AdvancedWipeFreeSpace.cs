using System.ComponentModel;
using System.IO;

namespace DC
{
	/// <summary>
	/// This class provides the client with a scanner/cleaner module which
	/// can overwrite free space on the disks.
	/// </summary>

	public class AdvancedWipeFreeSpace : Scanner
	{
		#region Variables
		int _stepCount;
		int _stepDone;
		#endregion

		#region Constructors
		/// <summary>
		/// Returns an instance of the scanner.
		/// </summary>
		public AdvancedWipeFreeSpace()
		{
		}
		#endregion

		#region Overridables

		/// <summary>
		/// Finds the disks in the system.
		/// </summary>
		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				// Try to cancel if need
				if (worker.CancellationPending)
				{
					return;
				}

				if (drive.IsReady && drive.DriveType == DriveType.Fixed)
				{
					var wipe = new WipeItem(drive.Name);

					AddItem(wipe);
					OnFound(this, new FoundEventArgs(wipe));
				}
			}
			return;
		}

		/// <summary>
		/// Wipes the free space of each listed fixed drive and reports progress per step.
		/// </summary>
		public override int DeleteTargets(int howMany, bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
		{
			if (this.Items.Count == 0)
			{
				// to do the wiping later.
				Analyse(worker, ea);
			}

			if (this.Items.Count == 0)
			{
				return 0;
			}

			this.DeletedCount = 0;

			// The step counts start again on every run.
			this._stepCount = 0;
			this._stepDone = 0;
			for (int index = 0; index < this.Count; ++index)
			{
				var wfs = (WipeItem)this.Items[index];
				wfs.Worker = worker;
				// The handler is removed before it is added, so WipeStepDone runs once per
				// step however often this runs.
				wfs.OnStepDone -= WipeStepDone;
				wfs.OnStepDone += WipeStepDone;
				this._stepCount = this._stepCount + wfs.StepsToDo;
			}

			foreach (IItem intem in this.Items)
			{
				if (((WipeItem)intem).DeleteTarget(wipeFreeSpace))
				{
					this.DeletedCount++;
				}
			}

			return this.DeletedCount;
		}

		private void WipeStepDone()
		{
			this._stepDone++;
			// Percent of all steps; with 4 of 8 steps done it reports 50.
			this.OnDelete(this, 100f * this._stepDone / this._stepCount);
		}
		#endregion
	}
}
