using System;
using System.Management;

namespace Setup
{
	/// <summary>
	/// The computer's hardware ids, as the licence dialog last read them.
	/// </summary>
	public static class Global
	{
		public static string Cpu;
		public static string Bios;
		public static string Board;
		public static string Disk;
	}

	/// <summary>
	/// Hardware ids read through WMI; "" where a query fails.
	/// </summary>
	public static class FingerPrint
	{
		public static string CpuId()
		{
			return Query("Win32_Processor", "ProcessorId");
		}

		public static string BiosId()
		{
			return Query("Win32_BIOS", "SerialNumber");
		}

		public static string BaseId()
		{
			return Query("Win32_BaseBoard", "SerialNumber");
		}

		public static string DiskId()
		{
			return Query("Win32_DiskDrive", "SerialNumber");
		}

		/// <summary>
		/// The first non-empty value of the property among the class's instances; "" when there is
		/// none or the query fails.
		/// </summary>
		internal static string Query(string wmiClass, string property)
		{
			try
			{
				using (var searcher = new ManagementObjectSearcher("SELECT " + property + " FROM " + wmiClass))
				{
					foreach (ManagementBaseObject instance in searcher.Get())
					{
						object value = instance[property];
						if (value != null && value.ToString().Trim().Length > 0)
						{
							return value.ToString().Trim();
						}
					}
				}
			}
			catch (Exception)
			{
			}

			return string.Empty;
		}
	}
}
