/*
 * Declares the asynchronous slot calls: bonus, scatter and static picks, buy-feature options and
 * payment creation, several spin variants, machine and gamble start, and jackpot state. The
 * non-generic ISlotsApiService fixes the interface's type parameter to object.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.Contribution.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;

namespace Solrivex.Common.Services
{
	public interface ISlotsApiService<T>
	{
		Task<BonusInfoResponseDTO> PickBonus(BonusPickRequest request);

		Task<BonusInfoResponseDTO> PickScatter(ScatterPickRequest request);

		Task<TStaticGamesInfoDTO> PickStatic(TStaticActionParams request);

		Task<BuyFeatureDTO> GetBuyOptions(GetBuyOptionsRequest request);

		/// <summary>
		/// PaymentOptionDTO is written with its full namespace, Solrivex.Network.Api.Common.Dto,
		/// which is not among this file's using directives.
		/// </summary>
		Task<Solrivex.Network.Api.Common.Dto.PaymentOptionDTO> CreateBuyFeaturePayment(CreatePaymentOptionRequest request);

		/// <summary>
		/// Each spin and start call has its own type parameter T1, chosen per call, which sets the
		/// payload type inside the returned response.
		/// </summary>
		Task<SpinResultResponse<T1>> Spin<T1>(SpinRequest request);

		Task<SpinResultResponse<T1>> ExtraBetSpin<T1>(SpinRequest request);

		Task<ModularSpinResultResponse<T1>> ModularSpin<T1>(SpinRequest request);

		Task<SpinResultResponse<T1>> TutorialSpin<T1>(SpinRequest request);

		Task<MachineInfoDTO<T1>> StartMachine<T1>(StartMachineRequest request);

		Task<ModularMachineInfoDTO<T1>> StartModularMachine<T1>(StartMachineRequest request);

		Task<BonusInfoResponseDTO> StartGamble(StartMachineRequest request);

		Task<JackpotStateResponse> GetJackpotState(long interval);

		/// <summary>
		/// Won is a parameterless Action, so subscribers learn only that it fired, not any amount.
		/// </summary>
		event Action Won;
	}

	/// <summary>
	/// The slot calls as the lobby hands them to machines, games and features.
	/// </summary>
	public interface ISlotsApiService : ISlotsApiService<object>
	{
	}
}
