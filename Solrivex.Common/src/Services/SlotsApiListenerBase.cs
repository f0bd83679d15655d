/*
 * Supplies do-nothing defaults for every slots API listener hook, so a subclass overrides only the
 * events it cares about. Each async hook ignores its request and result and returns an
 * already-completed task, so callers can await it without delay.
 */
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Common.Services
{
	public class SlotsApiListenerBase : ISlotsApiListener
	{
		/// <summary>
		/// Returns false, so no spin result asks the caller to wait unless a subclass says
		/// otherwise.
		/// </summary>
		public virtual bool NeedToWait<T>(SpinResultResponse<T> result)
		{
			return false;
		}

		public virtual Task OnPickBonus(BonusPickRequest request, BonusInfoResponseDTO result)
		{
			// Task.FromResult gives a completed Task<VoidType>, which is returned as the plain
			// Task this signature declares.
			return Task.FromResult(VoidType.Value);
		}

		public virtual Task OnPickScatter(ScatterPickRequest request, BonusInfoResponseDTO result)
		{
			return Task.FromResult(VoidType.Value);
		}

		public virtual Task OnPickStatic(TStaticActionParams request, TStaticGamesInfoDTO result)
		{
			return Task.FromResult(VoidType.Value);
		}

		public virtual Task OnGetBuyOptions(GetBuyOptionsRequest request, BuyFeatureDTO result)
		{
			return Task.FromResult(VoidType.Value);
		}

		public virtual Task OnCreateBuyFeaturePayment(CreatePaymentOptionRequest request, PaymentOptionDTO result)
		{
			return Task.FromResult(VoidType.Value);
		}

		/// <summary>
		/// The payload type parameter stays open, so a single override handles spin results of
		/// every T.
		/// </summary>
		public virtual Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
		{
			return Task.FromResult(VoidType.Value);
		}

		public virtual Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
		{
			return Task.FromResult(VoidType.Value);
		}

		public virtual Task OnStartMachine<T>(StartMachineRequest request, MachineInfoDTO<T> result)
		{
			return Task.FromResult(VoidType.Value);
		}

		public virtual Task OnStartGamble(StartMachineRequest request, BonusInfoResponseDTO result)
		{
			return Task.FromResult(VoidType.Value);
		}

		public virtual Task OnStartModularMachine<T>(StartMachineRequest request, ModularMachineInfoDTO<T> result)
		{
			return Task.FromResult(VoidType.Value);
		}

		public virtual Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
		{
			return Task.FromResult(VoidType.Value);
		}
	}
}
