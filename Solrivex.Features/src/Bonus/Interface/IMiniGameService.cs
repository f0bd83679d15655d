/*
 * Declares sending a selection for a round index and type, returning the resulting bonus response
 * asynchronously.
 */
using System.Threading.Tasks;
using ReelEngine.NetAPI;

namespace Solrivex.Features.Bonus.Interface
{
    public interface IMiniGameService
    {
        Task<IBonusResponse> Send(int selection, int roundIndex, string type);
    }
}
