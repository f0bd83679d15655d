/*
 * Exposes one asynchronous Initialize call that callers can await.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    public interface IPubfinityService
	{
		Task Initialize();
	}
}
