/*
 * Reports memory and disk figures. Total RAM is read once from the first line of /proc/meminfo and
 * cached through Lazy. Memory usage adds the Java heap in use to native heap allocations. Free
 * disk space comes from the file system statistics of the data directory.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Solrivex.Common.Services;
using Java.IO;
using Java.Lang;
using Environment = Android.OS.Environment;

namespace Solrivex.Android
{
	public class AndroidSystemInfo : ISystemInfo
	{
		private readonly Lazy<long> _totalMemory;

		public AndroidSystemInfo()
		{
			_totalMemory = new Lazy<long>(GetTotalMemory);
		}

		public long TotalMemory => _totalMemory.Value;

		public long MemoryUsage
		{
			get
			{
				Runtime runtime = Runtime.GetRuntime();

				long usedMemInBytes = runtime.TotalMemory() - runtime.FreeMemory();

				long nativeMemInBytes = Debug.NativeHeapAllocatedSize;

				return usedMemInBytes + nativeMemInBytes;
			}
		}

		private long GetTotalMemory()
		{
			try
			{
				using var reader = new RandomAccessFile("/proc/meminfo", "r");
				// Keeps only the digits of the first line and converts meminfo's kB to bytes, so
				// "MemTotal: 3887540 kB" gives 3887540 * 1024.
				return long.Parse(new string(reader.ReadLine().Where(char.IsDigit).ToArray())) * 1024;
			}
			catch
			{
				// Any failure, including a line with no digits, returns 0, and Lazy then caches
				// that 0 for the life of the instance.
				return 0;
			}
		}

		public Task<long> GetAvailableDiskSpace()
		{
			StatFs stat = new StatFs(Environment.DataDirectory.Path);
			long blockSize = stat.BlockSize;
			// The available block count times the block size gives the free space in bytes.
			long availableSize = stat.AvailableBlocks * blockSize;
			return Task.FromResult(availableSize);
		}
	}
}
