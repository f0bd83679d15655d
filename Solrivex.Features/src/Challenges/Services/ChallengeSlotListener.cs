/*
 * Forwards the challenge progress that comes back inside slot API responses to IChallengeManager.
 * Each override checks that the result and its progress field are non-null, then awaits
 * UpdateChallengeState with that progress and true. Otherwise it does nothing. Spin-style results
 * supply SpinChallengeProgress, and pick-style results supply ChallengeProgress. The request
 * arguments are never read.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Challenge.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Features.Challenges.Services
{
    public class ChallengeSlotListener : SlotsApiListenerBase
    {
        private readonly IChallengeManager _challengeManager;
        public ChallengeSlotListener(IChallengeManager challengeManager)
        {
            _challengeManager = challengeManager;
        }

        /// <summary>
        /// Awaiting the manager means the listener's task finishes only after the challenge state
        /// update has completed, and any exception from it surfaces here.
        /// </summary>
        public override async Task OnPickBonus(BonusPickRequest request, BonusInfoResponseDTO result)
        {
            if(result != null && result.ChallengeProgress != null)
                await _challengeManager.UpdateChallengeState(result.ChallengeProgress, true).ConfigureAwait(false);
        }

        public override async Task OnPickScatter(ScatterPickRequest request, BonusInfoResponseDTO result)
        {
            if (result != null && result.ChallengeProgress != null) 
                await _challengeManager.UpdateChallengeState(result.ChallengeProgress, true).ConfigureAwait(false);
        }

        public override async Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            if (result != null && result.SpinChallengeProgress != null)
                    await _challengeManager.UpdateChallengeState(result.SpinChallengeProgress, true).ConfigureAwait(false);
        }

        public override async Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            if (result != null && result.SpinChallengeProgress != null)
                await _challengeManager.UpdateChallengeState(result.SpinChallengeProgress, true).ConfigureAwait(false);
        }

        /// <summary>
        /// Static-game picks follow the same pattern and read ChallengeProgress from the static
        /// games info result.
        /// </summary>
        public override async Task OnPickStatic(TStaticActionParams request, TStaticGamesInfoDTO result)
        {
            if (result != null && result.ChallengeProgress != null)
                await _challengeManager.UpdateChallengeState(result.ChallengeProgress, true).ConfigureAwait(false);
        }

		/// <summary>
		/// Modular spins, like plain and tutorial spins, use SpinChallengeProgress rather than
		/// ChallengeProgress.
		/// </summary>
		public override async Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
		{
            if (result != null && result.SpinChallengeProgress != null)
                await _challengeManager.UpdateChallengeState(result.SpinChallengeProgress, true).ConfigureAwait(false);
		}
	}
}
