/*
 * Asynchronously produces a new ClientEventModel each time it is called.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public interface IClientEventModelFactory
	{
		Task<ClientEventModel> CreateEventModel();
	}
}
