/*
 * Entry point that shows the re-buy free spins popup and returns its result.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Pulse;
using ReelEngine.NetAPI;
using System.Threading.Tasks;

namespace Solrivex.Lobby.Lobby.ReBuyFreeSpin
{
    public class ReBuyFreeSpinsService : IReBuyFreeSpinsService
    {
        public ReBuyFreeSpinsService()
        {
        }

        public async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins(IOperationContext context, ISpinResponse response, ServiceContainer container)
        {
            // Starts the popup as a child of the given context. The array order matches the first
            // two parameters of the operation's constructor, the response and then the container.
            var result = await context.StartChildOperation<ReBuyFreeSpinsPopupOperation, ReBuyFreeSpinsResult>(new object[] { response, container })
                .ConfigureAwait(false);
            return result;
        }
    }
}
