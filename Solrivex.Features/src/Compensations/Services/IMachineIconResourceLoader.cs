/*
 * Builds a machine icon Node asynchronously from a currency parameters string.
 */
using System.Threading.Tasks;
using Pulse.Scene;
namespace Solrivex.Features.Compensations.Services
{
    public interface IMachineIconResourceLoader
    {
        Task<Node> CreateMachineIcon(string currencyParams, bool noMask = false);
    }

}
