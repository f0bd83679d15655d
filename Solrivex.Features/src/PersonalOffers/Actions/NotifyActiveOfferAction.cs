/*
 * Flow step registered as "NotifyActiveOffer". Only when the offers manager holds an active offer,
 * it asks the manager to notify about that offer. It then hands the returned trigger result to the
 * base class, which may schedule opening a machine or the free-spins chooser as the flow's last
 * action.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.PersonalOffers.ClientEvents;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Toasts;

namespace Solrivex.Features.PersonalOffers.Actions
{
    [FlowAction("NotifyActiveOffer")]
    public class NotifyActiveOfferAction: PersonalOfferActionBase, IFlowAction
    {
        private readonly IPersonalOffersManager _personalOfferManager;

        public NotifyActiveOfferAction(FlowContext flowContext, IPersonalOffersManager personalOfferManager, ILobbyArenaHolder lobbyArenaHolder
            , IUserInfoHolder userInfoHolder, IToastShower toastShower, IPersonalOffersClientEvents personalOffersClientEvents) : base(flowContext,
             lobbyArenaHolder, userInfoHolder, toastShower, personalOffersClientEvents)
        {
            _personalOfferManager = personalOfferManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            OnStartExecution(environment);
            // With no active offer the step does nothing, so _lastAction stays null and
            // GetLastAction returns null.
            if (_personalOfferManager.ActiveOffer != null)
            {
                var res = await _personalOfferManager.NotifyActiveOffer(environment.Context).ConfigureAwait(false);
                await ProcessResult(res).ConfigureAwait(false);
            }
        }
    }

}
