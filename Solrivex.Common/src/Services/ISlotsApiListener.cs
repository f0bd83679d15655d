/*
 * Receives, for each slot call, the request together with its result as paired callbacks;
 * implementations can be registered with ISlotApiWatcher.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Common.Services
{
	public interface ISlotsApiListener
	{
		/// <summary>
		/// NeedToWait returns a plain bool synchronously, unlike every other member here, each of
		/// which returns a Task.
		/// </summary>
		bool NeedToWait<T>(SpinResultResponse<T> result);

		Task OnPickBonus(BonusPickRequest request, BonusInfoResponseDTO result);

		Task OnPickStatic(TStaticActionParams request, TStaticGamesInfoDTO result);

		Task OnPickScatter(ScatterPickRequest request, BonusInfoResponseDTO result);

		Task OnGetBuyOptions(GetBuyOptionsRequest request, BuyFeatureDTO result);

		Task OnCreateBuyFeaturePayment(CreatePaymentOptionRequest request, Solrivex.Network.Api.Common.Dto.PaymentOptionDTO result);

		/// <summary>
		/// The generic callbacks mirror the ISlotsApiService&lt;T&gt; calls of the same name
		/// (OnSpin for Spin and so on); ExtraBetSpin and GetJackpotState have no callback in this
		/// interface.
		/// </summary>
		Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result);

		Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result);

		Task OnStartMachine<T>(StartMachineRequest request, MachineInfoDTO<T> result);

		Task OnStartGamble(StartMachineRequest request, BonusInfoResponseDTO result);

		Task OnStartModularMachine<T>(StartMachineRequest request, ModularMachineInfoDTO<T> result);

		Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result);
	}
}
