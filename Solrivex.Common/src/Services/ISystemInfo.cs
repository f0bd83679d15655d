/*
 * Reports total and used memory and asynchronously the free disk space.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
	public interface ISystemInfo
	{
		long TotalMemory { get; }
		long MemoryUsage { get; }

		Task<long> GetAvailableDiskSpace();
	}
}
