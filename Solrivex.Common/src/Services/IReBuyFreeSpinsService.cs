/*
 * Declares one asynchronous re-buy attempt on a spin response.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Utils;
using ReelEngine.NetAPI;

namespace Solrivex.Common.Services
{
	public interface IReBuyFreeSpinsService
	{
		/// <summary>
		/// It takes the operation context, the spin response and a ServiceContainer, and resolves
		/// to a ReBuyFreeSpinsResult.
		/// </summary>
		Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins(IOperationContext context, ISpinResponse response, ServiceContainer container);
	}
}
