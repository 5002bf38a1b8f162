/*
 * Abstract base for the scanners. A subclass fills Items in Analyse, usually through AddItem, and
 * raises Found for each hit. DeleteTargets then walks Items, calls each item's DeleteTarget,
 * counts the successes in DeletedCount, reports progress through the Delete event and records each
 * deleted FullName through Mutual. Size and SizeFreed add up the item sizes. Serialize and
 * DeleteSerializedFile write or remove an XML file named after the runtime type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;

using Setup;
using Util;


namespace DC
{
	/// <summary>
	/// item scanners
	/// </summary>
	public abstract class Scanner
	{
		#region delegates
		public delegate void FoundEventHandler(object sender, FoundEventArgs e);
		public delegate void DeleteEventHandler(object sender, float percentCompleted);
		public delegate void ScanStartedEventHandler(object sender);
		#endregion

		#region Events
		public event FoundEventHandler Found;
		public event DeleteEventHandler Delete;
		public event ScanStartedEventHandler ScanStarted;
		#endregion

		#region Properties
		public virtual bool RequireClosing
		{
			get { return false; }
		}

		public virtual string ProcessToClose
		{
			get { return null; }
		}
		#endregion

		#region Virtual Methods
		public virtual string AppName
		{
			get { return null; }
		}
		#endregion

		#region Basic functionality
		/// <summary>
		/// Passes howMany 0, so without a deep clean this deletes nothing and returns 0. With
		/// fromDeepClean true, every item is visited.
		/// </summary>
		public virtual int DeleteTargets(bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
		{
			return this.DeleteTargets(0, wipeFreeSpace, worker, ea, fromDeepClean);
		}

		/// <summary>
		/// Deletes scanned results by calling DeleteTarget method of the specified IScanResult implementation
		/// </summary>
		/// <param name="howMany">Specifies how many items will be deleted. Pass -1 to delete all found items.</param>
		/// <param name="worker">Working thread</param>
		/// <param name="ea">Working thread event arguments</param>
		public virtual int DeleteTargets(int howMany, bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
		{
			// Reset on every call, so CountDeleted reports only the latest run, including one that
			// returns early.
			DeletedCount = 0;

			if (!fromDeepClean && howMany == 0)
			{
				return DeletedCount;
			}

			ocisceneStavkeCache = Mutual.UbaciZapisOciscenihStavaka(Mutual.TipOcisceneStavke.FOLDERI);

			for (var i = 0; i < Items.Count; i++)
			{
				// With howMany = 2 indexes 0 and 1 are visited, so up to two items are deleted.
				// Excluded items still use up indexes. A deep clean ignores howMany completely.
				if (worker.CancellationPending || (!fromDeepClean && howMany != -1 && i >= howMany))
				{
					break; 
				}

				try
				{
					var item = Items[i];
					if (item.IsExcluded)
					{
						continue;
					}

					if (item.DeleteTarget(wipeFreeSpace))
					{
						++DeletedCount;

						// The percentage divides by all items, counting excluded ones and ones
						// past howMany. With 3 deleted out of 12 items it reports 25, so a limited
						// run may never reach 100.
						OnDelete(this, 100f * DeletedCount / Items.Count);

						if (!string.IsNullOrEmpty(item.FullName))
						{
							// All returns true for an empty cache. The item is recorded only when
							// no cached record has exactly the same FullPath, using an ordinal,
							// case-sensitive comparison.
							var isHandled = ocisceneStavkeCache.All(stavka => stavka.FullPath != item.FullName);
							// zapiši da je očišćeno
							if (isHandled)
							{
								Mutual.OnoStoJePocisceno(Mutual.TipOcisceneStavke.FOLDERI, item.FullName, null, null);
							}
						}
					}

				}
				catch (Exception ex)
				{
					// A failure on one item is logged, with the stack trace only, and the loop
					// goes on with the next index.
					Logger.WriteErrorLog(ex.StackTrace);
				}
			}

			return DeletedCount;
		}
		#endregion

		#region Size properties
		/// <summary>
		/// Sums every item, including excluded and already deleted ones. SizeFreed counts only
		/// those flagged IsDeleted.
		/// </summary>
		public virtual Size Size
		{
			get
			{
				long size = 0;
				foreach (IItem iii in Items)
				{
					size += iii.Size;
				}

				return new Size(size);
			}
		}



		public virtual Size SizeFreed
		{
			get
			{
				long size = 0;
				foreach (IItem iii in Items)
				{
					if (iii.IsDeleted)
					{
						size += iii.Size;
					}
				}

				return new Size(size);
			}
		} 
		#endregion

	
		#region Backing fields
		private string desc;
		private bool content;
		private int imageIdx;
		private object tag;
		private List<ZapisOciscenihStavki> ocisceneStavkeCache;
		#endregion

		#region Properties
		public string Description
		{
			get { return desc; }
			set { desc = value; }
		}

		public virtual bool Content
		{
			get { return content; }
			set { content = value; }
		}

		public int ImageIndex
		{
			get { return imageIdx; }
			set { imageIdx = value; }
		}
		#endregion


		public override string ToString()
		{
			return Description;
		}

		/// <summary>
		/// XmlIgnore keeps Items and Tag out of Serialize output. The public read/write properties
		/// Description, Content and ImageIndex are still written.
		/// </summary>
		[XmlIgnore]
		public List<IItem> Items = new List<IItem>();

		protected List<string> ExcludedList = new List<string>();

		[XmlIgnore]
		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		#region Persisting
		public void DeleteSerializedFile()
		{
			try
			{
				// The file name comes from the runtime type, so each subclass has its own file.
				// Errors are logged, not thrown.
				string fileName = Win32.GetSerializedFileName(GetType());
				if (File.Exists(fileName))
				{
					File.Delete(fileName);
				}
			}
			catch (Exception ex)
			{
				Logger.WriteErrorLog(ex.StackTrace);
			}
		}

		public void Serialize()
		{
			try
			{
				// The serializer is built for the runtime type, so the subclass's public state is
				// included. StreamWriter overwrites an existing file.
				XmlSerializer s = new XmlSerializer(GetType());
				using (TextWriter w = new StreamWriter(Win32.GetSerializedFileName(GetType())))
				{
					s.Serialize(w, this);
				}
			}
			catch (Exception ex)
			{
				Logger.WriteErrorLog(ex.StackTrace);
			}
		}
		#endregion

		#region On... event raisers
		public virtual void OnFound(object sender, FoundEventArgs ea)
		{
			if (Found != null)
			{
				Found(sender, ea);
			}
		}

		public virtual void OnDelete(object sender, float percentCompleted)
		{
			if (Delete != null)
			{
				Delete(sender, percentCompleted);
			}
		}

		public virtual void OnScanStarted(object sender)
		{
			if (ScanStarted != null)
			{
				ScanStarted(sender);
			}
		}
		#endregion

		#region Virtual properties
		public virtual int Count
		{
			get { return Items.Count; }
		}

		public virtual int CountDeleted
		{
			get { return DeletedCount; }
		}
		#endregion

		#region Protected members
		protected int DeletedCount;

		/// <summary>
		/// Matches whole names only, case-insensitively in the invariant culture, with no
		/// wildcards. An empty list gives false.
		/// </summary>
		protected bool IsExcluded(string name)
		{
			foreach (var s in ExcludedList)
			{
				if (string.Equals(s, name, StringComparison.InvariantCultureIgnoreCase))
				{
					return true;
				}
			}

			return false;
		}
		#endregion

	

		/// <summary>
		/// reset scan results
		/// </summary>
		public virtual void Reset()
		{
			Items.Clear();
		}
		public abstract void Analyse(BackgroundWorker worker, DoWorkEventArgs ea);

		/// <summary>
		/// Stamps this scanner's ImageIndex on the item. Items added straight to Items skip this.
		/// </summary>
		public void AddItem(IItem item)
		{
			item.ImageIndex = this.ImageIndex;
			Items.Add(item);
		}
	}
}
