/*
 * Shows a personal offer as one step of a flow. It first tries to notify an offer that
 * RememberActiveOfferAction stored earlier in the same flow, and stops there if that path handles
 * the step. Otherwise it activates an offer in this order: by the action's id, with a trigger
 * taken from the flow type, then by its subtype, then by the on-login trigger. A displayed result
 * sets a flag in the flow data that DisplayActiveOfferAction checks, and every result then goes to
 * the base class's ProcessResult.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using static Solrivex.Common.Services.Properties;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.PersonalOffers.ClientEvents;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Toasts;

namespace Solrivex.Features.PersonalOffers.Actions
{
    [FlowAction("personal_offer")]
    public class PersonalOfferAction : PersonalOfferActionBase, IFlowAction
    {
        /// <summary>
        /// DisplayActiveOfferAction reads the same literal string, so both must stay equal for it
        /// to skip a second display in one flow.
        /// </summary>
        public const string OfferWasDisplayedKey = "OfferWasDisplayed";

        private readonly FlowContext _flowContext;
        private readonly FlowActionDescription _description;
        private readonly IPersonalOffersManager _personalOffersManager;
        private readonly ICampaignHolder _campaignHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IInAppManager _inappManager;

        public PersonalOfferAction(
            FlowContext flowContext,
            FlowActionDescription description,
            IPersonalOffersManager personalOffersManager,
            ICampaignHolder campaignHolder,
            IClientProperties clientProperties,
            IInAppManager inappManager,
            IUserInfoHolder userInfoHolder,
            IToastShower toastShower,
            ILobbyArenaHolder lobbyArenaHolder,
            IPersonalOffersClientEvents personalOffersClientEvents)
            : base(flowContext, lobbyArenaHolder, userInfoHolder, toastShower, personalOffersClientEvents)
        {
            _flowContext = flowContext;
            _description = description;
            _personalOffersManager = personalOffersManager;
            _campaignHolder = campaignHolder;
            _clientProperties = clientProperties;
            _inappManager = inappManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            OnStartExecution(environment);

            // True means the remembered-offer path took over the step, whether or not anything was
            // actually notified.
            if (await TryNotifyActiveOffer(environment).ConfigureAwait(false))
            {
                return;
            }

            PoTriggerResult res;
            // An id takes precedence over a subtype; null, empty and whitespace-only values all
            // count as absent.
            if (!string.IsNullOrWhiteSpace(_description.Id))
            {
                string trigger = GetTrigger(_flowContext.Flow);

                res = await _personalOffersManager.ActivateOfferById(_description.Id, trigger, environment.Context, NeedDisplayOfferInCampaign(), null).ConfigureAwait(false);
            }
            else if (!string.IsNullOrWhiteSpace(_description.SubType))
            {
                res = await _personalOffersManager.ActivateOfferByTrigger(_description.SubType, environment.Context).ConfigureAwait(false);
            }
            else
            {
                res = await _personalOffersManager.ActivateOfferByTrigger(PoConstants.SubTypes.LogPoTrigger.OnLogin, environment.Context).ConfigureAwait(false);
            }

            if (res.WasDisplayed)
            {
                // Only a displayed offer sets the flag; a result that is only queued leaves the
                // flow data unchanged.
                _flowContext.Data[OfferWasDisplayedKey] = true;
            }

            await ProcessResult(res).ConfigureAwait(false);
        }

        /// <summary>
        /// Login and Relogin both map to "on_login"; any other flow type is passed on as is, so a
        /// "Lobby" flow gives "Lobby".
        /// </summary>
        private string GetTrigger(FlowDescription flow)
        {
            if(flow.Type == "Login" || flow.Type == "Relogin")
            {
                return "on_login";
            }
            return flow.Type;
        }

        private bool NeedDisplayOfferInCampaign()
        {
            // Both properties default to true when missing. If either is off, the offer is always
            // shown in the campaign. Otherwise it is shown only when there is no campaign or its
            // Disabled is not true (a null counts as enabled), and the user has not clicked "don't
            // show".
            if (!_clientProperties.Get("features.inbox.enabled", true) || !_clientProperties.Get("features.inbox.allowHideOffers.enabled", true))
            {
                return true;
            }
            return (_campaignHolder.Campaign == null || _campaignHolder.Campaign.Disabled != true) && !_inappManager.DontShowClicked;
        }

        private async Task<bool> TryNotifyActiveOffer(IExecutionEnvironment environment)
        {
            var activeOffer = _personalOffersManager.ActiveOffer;

            // A missing offer, or one with zero duration, is never re-notified. The same holds
            // when this action's subtype (or its type, if there is no subtype) has a higher
            // showing priority than the active offer. In both cases the method returns false and
            // normal activation follows.
            bool poWithoutDuration = activeOffer?.PersonalOffer == null || activeOffer.PersonalOffer.DurationInSeconds == 0;
            if (poWithoutDuration || _personalOffersManager.HasHigherShowingPriority(_description.SubType ?? _description.Type, activeOffer))
                return false;

            // Taken only when the remembered id equals the active offer's id, and the action has
            // either no id or the same id as text. The cast assumes the stored value is the boxed
            // int written by RememberActiveOfferAction.
            if (_flowContext.Data.TryGetValue(RememberActiveOfferAction.RememberedActiveOfferKey, out object id) &&
                activeOffer.PersonalOffer.Id == (int)id
                && (string.IsNullOrWhiteSpace(_description.Id) || _description.Id == id.ToString()))
            {
                //Notification should be to campaign no need to use inbox path for this
                if (_description.Id != null && NeedDisplayOfferInCampaign())
                {
                    // When the action has no id, or campaign display is not wanted, nothing is
                    // shown, yet the method still returns true and the step ends.
                    var res = await _personalOffersManager.NotifyActiveOffer(environment.Context).ConfigureAwait(false);
                    await ProcessResult(res).ConfigureAwait(false);
                }

                return true;
            }

            return false;
        }
    }
}
