/*
 * Lists each event log on the machine that has entries as one LogItem and reports the total of
 * their Count values as this scanner's Count, replacing the base count. Logs that are null, empty
 * or throw while being read are skipped, and Reset sets that total back to zero.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace DC
{
	public class AdvancedEventLogScanner : Scanner
	{
		private int _fCount;

		public AdvancedEventLogScanner()
		{
		}

		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			foreach(EventLog key in EventLog.GetEventLogs())
			{
				if (worker.CancellationPending) break;
				if (key == null) continue;
				try
				{
					var log = new LogItem(key);
					if (key.Entries.Count == 0)
					{
						continue;
					}

					this.AddItem(log);
					this.OnFound(this, new FoundEventArgs(log));
				}
				catch (Exception)
				{
					continue;
				}
			}

			_fCount = 0;

			foreach (LogItem logItem in this.Items)
			{
				_fCount += logItem.Count;
			}
		}

		public override int Count
		{
			get
			{
				return _fCount;
			}
		}

		public override void Reset()
		{
			base.Reset();
			_fCount = 0;
		}
	}
}
