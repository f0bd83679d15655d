/*
 * Sends crash models, optionally with logs; SendCrashForce is the forcing variant.
 */
using System.Threading.Tasks;

namespace Solrivex.Common
{
	public interface ISilentCrashSender
	{
		Task SendCrash(ICrashModel crash, bool includeLogs);
		Task SendCrashForce(ICrashModel crash, bool includeLogs);
	}
}
