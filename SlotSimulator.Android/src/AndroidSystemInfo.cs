/*
 * Reports device memory and storage figures. Total memory is read once from the kernel's meminfo
 * file and cached. Memory usage adds the Java heap in use to the native heap. Disk figures are
 * computed from block counts of the data directory on every read.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Solrivex.Common.Services;
using Java.IO;
using Java.Lang;
using Environment = Android.OS.Environment;

namespace SlotSimulator.Android
{
    public class AndroidSystemInfo : ISystemInfo
    {
        private Lazy<long> _totalMemory;

        public AndroidSystemInfo()
        {
            // Lazy defers the file read until the first TotalMemory access and returns the same
            // value after that.
            _totalMemory = new Lazy<long>(GetTotalMemory);
        }

        public long TotalMemory
        {
            get
            {
                return _totalMemory.Value;
            }
        }

        public long MemoryUsage
        {
            get
            {
                var instance = Runtime.GetRuntime();
                // Heap in use is the runtime's reserved heap minus its free part.
                var usedMemInBytes = instance.TotalMemory() - instance.FreeMemory();
                var nativeUsage = Debug.NativeHeapAllocatedSize;
                return usedMemInBytes + nativeUsage;
            }
        }

        public Task<long> GetAvailableDiskSpace()
        {
            return Task.FromResult(0L);
        }

        private long GetTotalMemory()
        {
            try
            {
                using (var reader = new RandomAccessFile("/proc/meminfo", "r"))
                {
                    // Keeps only the digits of the first line, which gives total memory in kB. For
                    // example, "MemTotal: 3882764 kB" yields 3882764, times 1024 bytes. Any
                    // failure returns 0, and Lazy keeps that 0 for later reads.
                    return System.Convert.ToInt64(new string(reader.ReadLine().Where(char.IsDigit).ToArray()))
                           * 1024;//Kb to bite
                }
            }
            catch
            {
                return 0;
            }
        }

        public long TotalDiskSpace
        {
            get
            {
                var stat = new StatFs(Environment.DataDirectory.Path);
                // Holding the block size in a long makes the multiplication 64-bit. 4096-byte
                // blocks times 3,000,000 blocks is 12,288,000,000, which is past the int range.
                long blockSize = stat.BlockSize;
                return stat.BlockCount * blockSize;
            }
        }

        public long AvailableDiskSpace
        {
            get
            {
                var stat = new StatFs(Environment.DataDirectory.Path);
                long blockSize = stat.BlockSize;
                return stat.AvailableBlocks * blockSize;
            }
        }
    }
}
