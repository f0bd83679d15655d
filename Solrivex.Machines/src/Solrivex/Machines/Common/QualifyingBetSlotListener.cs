/*
 * A slot API listener that passes the per-feature qualifying bets from each regular, tutorial and
 * modular spin result to a QualifyingBetService, then continues with the base handling. That
 * service raises its change event on every call.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Machines.Common
{
    public class QualifyingBetSlotListener : SlotsApiListenerBase
    {
        private readonly QualifyingBetService _qualifyingBetService;

        public QualifyingBetSlotListener(QualifyingBetService qualifyingBetService)
        {
            _qualifyingBetService = qualifyingBetService;
        }

        public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            // The service is updated before the base handler runs, even when
            // FeatureTotalQualifyBet is null. Subscribers such as QualifyingBetBehavior skip null
            // with a null check.
            _qualifyingBetService.UpdateQualifyingBets(result.FeatureTotalQualifyBet);
            return base.OnSpin(request, result);
        }

        public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            _qualifyingBetService.UpdateQualifyingBets(result.FeatureTotalQualifyBet);
            return base.OnTutorialSpin(request, result);
        }

        public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
        {
            _qualifyingBetService.UpdateQualifyingBets(result.FeatureTotalQualifyBet);
            return base.OnModularSpin(request, result);
        }
    }
}
