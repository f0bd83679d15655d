/*
 * Declares a single asynchronous refresh operation with no arguments.
 */
using System.Threading.Tasks;

namespace Solrivex.Features.Common
{
	public interface IRefreshService
	{
		Task Refresh();
	}
}
