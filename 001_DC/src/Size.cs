using System.Drawing;
using Util;

namespace DC
{
	/// <summary>
	/// File, folder or some other size representation
	/// </summary>
	public struct Size
	{
		private readonly long sizeInBytes;
		public Size(long sizeInBytes)
		{
			this.sizeInBytes = sizeInBytes;
		}

		/// <summary>
		/// get size in KB
		/// </summary>
		public double SizeInKB
		{
			get
			{
				return this.sizeInBytes * (1 / 1024.0);
			}
		}

		/// <summary>
		/// get size in MB
		/// </summary>
		public double SizeInMB
		{
			get
			{
				return this.sizeInBytes * (1 / 1024.0) * (1 / 1024.0);
			}
		}

		/// <summary>
		/// get size in GB
		/// </summary>
		public double SizeInGB
		{
			get
			{
				return this.sizeInBytes * (1 / 1024.0) * (1 / 1024.0) * (1 / 1024.0);
			}
		}

		public long SizeInBytes
		{
			get { return sizeInBytes; }
		}

		/// <summary>
		/// Divides by 1024 at most three times, stepping down only while the value is above 999.
		/// For example, 1,500,000 bytes becomes about 1464.8, then about 1.43, and uses units[1].
		/// </summary>
		public string Dynamic(int decimals = 1)
		{
			// ovo je neoptimalan algoritam, ali na današnje se uređaje to ne moze odraziti toliko da bi se to promijenilo
			int i = 4;
			double size = sizeInBytes;
			while (--i > 0 && size > 999)
			{
				size /= 1024;
			}
			string[] units = { u.dy(1798977441), u.dy(1798977454), u.dy(1798977463), u.dy(1798977468) };
			// The inner format builds the pattern with the decimal count and unit, and the outer
			// one inserts the number.
			return string.Format(string.Format(u.dy(1798977412), decimals, units[i]), size);
		}

		public static Size GetFromFile(string filePath)
		{
			return new Size(new System.IO.FileInfo(filePath).Length);
		}

		public override string ToString()
		{
			if (SizeInBytes != 0)
			{
				return Dynamic();
			}

			return string.Empty;
		}

		/// <summary>
		/// The implicit conversion allows a Size to be used anywhere a long is expected.
		/// </summary>
		public static implicit operator long(Size size)
		{
			return size.SizeInBytes;
		}

		public static Size operator +(Size a, Size b)
		{
			return new Size(a.SizeInBytes + b.SizeInBytes);
		}

		public static Size operator -(Size a, Size b)
		{
			return new Size(a.SizeInBytes - b.SizeInBytes);
		}


	}





}
