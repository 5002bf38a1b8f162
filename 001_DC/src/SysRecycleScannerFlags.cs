using System;

namespace DC
{
	public partial class SysRecycleScanner
	{
		/// <summary>
		/// Flags of SHEmptyRecycleBin.
		/// </summary>
		[Flags]
		private enum RecycleFlags : uint
		{
			SHERB_NOCONFIRMATION = 0x00000001,
			SHERB_NOPROGRESSUI = 0x00000002,
			SHERB_NOSOUND = 0x00000004
		}
	}
}
