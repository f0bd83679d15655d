using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.ViewModels.Adapters.Blitz;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.EventStream;
using Solrivex.Shared.Settings;
using Pulse;
using Pulse.Component.Audio;
using Pulse.Utils;
using ReelEngine.NetAPI;

namespace Solrivex.Common.Services
{
	/// <summary>
	/// Attempts to buy free spins again after a spin, given the operation context, the spin
	/// response and a ServiceContainer.
	/// </summary>
	public interface IReBuyFreeSpinsService
	{
		Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins(IOperationContext context, ISpinResponse response, ServiceContainer container);
	}
}
