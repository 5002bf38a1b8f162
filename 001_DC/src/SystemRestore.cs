/*
 * Reads System Restore points from the WMI SystemRestore class in root\default and turns each
 * instance into a RestorePoint with a parsed creation time and numeric fields. Enumerate also
 * caches the final instance in the static last field, and the Last property refreshes that cache
 * by enumerating again on every read. RestorePoint.Remove deletes a point through
 * Win32.RemoveRestorePoint using its sequence number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.Runtime.InteropServices;

namespace DC
{
	public static class SystemRestore
	{
		/// <summary>
		/// Set only when an enumeration returns at least one point; an empty or failed query keeps
		/// the previous value, which starts as null.
		/// </summary>
		private static SystemRestore.RestorePoint last;

		public static SystemRestore.RestorePoint Last
		{
			get
			{
				// Every read runs a full WMI query; the returned array is discarded because only
				// its side effect on last matters.
				SystemRestore.Enumerate();
				return SystemRestore.last;
			}
		}

		public static SystemRestore.RestorePoint[] Enumerate()
		{
			List<SystemRestore.RestorePoint> list = new List<SystemRestore.RestorePoint>();
			try
			{
				using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = new ManagementClass("root\\default", "SystemRestore", new ObjectGetOptions()).GetInstances().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)enumerator.Current;
						string creationTime = managementObject["CreationTime"] as string;
						// Missing text properties are replaced so that the RestorePoint
						// constructor never receives null.
						if (creationTime == null)
						{
							creationTime = "";
						}
						string description = managementObject["Description"] as string;
						if (description == null)
						{
							description = "";
						}
						// Numeric properties that are missing or not integers become -1 through
						// Parse.
						int eventType = SystemRestore.Parse(managementObject["EventType"]);
						int restorePointType = SystemRestore.Parse(managementObject["RestorePointType"]);
						int sequenceNumber = SystemRestore.Parse(managementObject["SequenceNumber"]);
						list.Add(new SystemRestore.RestorePoint(creationTime, description, eventType, restorePointType, sequenceNumber));
					}
				}
				if (list.Count > 0)
				{
					// The last element in the order WMI returned counts as the latest point.
					SystemRestore.last = list[list.Count - 1];
				}
			}
			catch
			{
			}
			// Any exception is swallowed, so a WMI failure returns whatever points were gathered
			// before it, which may be none.
			return list.ToArray();
		}

		/// <summary>
		/// Converts through ToString and then int.TryParse: a boxed uint 42 gives 42, while null,
		/// or a value above int.MaxValue such as 3000000000, gives -1.
		/// </summary>
		private static int Parse(object o)
		{
			if (o == null)
			{
				return -1;
			}
			int result;
			if (!int.TryParse(o.ToString(), out result))
			{
				return -1;
			}
			return result;
		}

		public class RestorePoint
		{
			private DateTime creationTime;

			private string description;

			private int eventType;

			private int restorePointType;

			private int sequenceNumber;

			private bool isRemovable;

			public DateTime CreationTime
			{
				get
				{
					return this.creationTime;
				}
				set
				{
					this.creationTime = value;
				}
			}

			public string Description
			{
				get
				{
					return this.description;
				}
				set
				{
					this.description = value;
				}
			}

			public int EventType
			{
				get
				{
					return this.eventType;
				}
				set
				{
					this.eventType = value;
				}
			}

			public int RestorePointType
			{
				get
				{
					return this.restorePointType;
				}
				set
				{
					this.restorePointType = value;
				}
			}

			public int SequenceNumber
			{
				get
				{
					return this.sequenceNumber;
				}
				set
				{
					this.sequenceNumber = value;
				}
			}

			public bool IsRemovable
			{
				get
				{
					return this.isRemovable;
				}
			}

			public RestorePoint(string datetime, string description, int eventType, int restorePointType, int sequenceNumber)
			{
				// A string that ManagementDateTimeConverter rejects becomes DateTime.MinValue,
				// which ToString treats as an unknown date.
				this.CreationTime = this.ParseDateTime(datetime);
				this.Description = description;
				this.EventType = eventType;
				this.RestorePointType = restorePointType;
				this.SequenceNumber = sequenceNumber;
			}

			private void SetAsRemovable(bool isCustom)
			{
				this.isRemovable = isCustom;
			}

			private DateTime ParseDateTime(string cimdatetime)
			{
				try
				{
					return ManagementDateTimeConverter.ToDateTime(cimdatetime);
				}
				catch (Exception)
				{
				}
				return DateTime.MinValue;
			}

			public override string ToString()
			{
				// DateTime.MinValue marks an unknown date, so the date part is left out in that
				// case.
				string created = (this.CreationTime == DateTime.MinValue) ? "" : string.Format("", this.CreationTime.ToShortDateString(), this.CreationTime.ToShortTimeString());
				return string.Format("", new object[]
				{
					this.SequenceNumber,
					created,
					this.Description,
					this.IsRemovable
				});
			}

			public void Remove()
			{
				// -1 means Parse could not read the sequence number, so there is no point that can
				// be addressed for removal.
				if (this.SequenceNumber < 0)
				{
					throw new InvalidEnumArgumentException(this + " has not sequence number to perform action");
				}
				// Any non-zero return counts as failure, and the last Win32 error is wrapped as
				// the inner exception.
				if (Win32.RemoveRestorePoint((uint)this.SequenceNumber) != 0)
				{
					throw new InvalidOperationException(this + " could not be removed", new Win32Exception(Marshal.GetLastWin32Error()));
				}
				// default(DateTime) equals DateTime.MinValue, so after removal ToString shows no
				// date.
				this.CreationTime = default(DateTime);
			}
		}
	}
}
