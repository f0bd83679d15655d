/*
 * Runs the VIP steps of a flow, choosing behaviour from the action description's SubType string.
 * Some branches start a VIP operation directly. The welcome paths instead record a follow-up
 * FlowActionDescription in _nextAction, which is read through GetNextActionDescription. Execute
 * must therefore finish before GetNextActionDescription is called, or the caller gets whatever the
 * field held before.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Profile.UI;
using Solrivex.Features.Vip.Services;
using Solrivex.Features.Vip.UI;

namespace Solrivex.Features.Vip.Actions
{
    [FlowAction("vip")]
    public class VipAction : IFlowAction, INextActionDescriptionProvider
    {
        private readonly FlowActionDescription _flowActionDescription;
        private readonly IVipManager _vipManager;

        /// <summary>
        /// Stays null unless a welcome path sets it. Only a completed welcome with an Ok result
        /// leads to benefits, and welcome_or_main with no welcome due leads to main.
        /// </summary>
        private FlowActionDescription _nextAction;

        public VipAction(
            FlowActionDescription flowActionDescription,
            IVipManager vipManager)
        {
            _flowActionDescription = flowActionDescription;
            _vipManager = vipManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Subtypes are compared exactly, and a SubType that matches none of these strings
            // makes Execute return without doing anything.
            if (_flowActionDescription.SubType == "remember_last_tier")
            {
                _vipManager.RememberLastTier();
            }
            else if (_flowActionDescription.SubType == "welcome")
            {
                await Welcome(environment).ConfigureAwait(false);
            }
            else if (_flowActionDescription.SubType == "congrat")
            {
                await environment.Context.StartOperation<VipCongratsOperation>(false).ConfigureAwait(false);
            }
            else if (_flowActionDescription.SubType == "main")
            {
                await ShowMainScreen(environment).ConfigureAwait(false);
            }
            else if (_flowActionDescription.SubType == "welcome_or_main")
            {
                await WelcomeOrMainScreen(environment).ConfigureAwait(false);
            }
            else if (_flowActionDescription.SubType == "benefits")
            {
                await Benefits(environment).ConfigureAwait(false);
            }
        }

        private async Task ShowMainScreen(IExecutionEnvironment environment)
        {
            // Tier info is refreshed first so the promotion lookup below works on current data. A
            // pending TierUp promotion is shown in place of the main screen.
            await _vipManager.RefreshTierInfo().ConfigureAwait(false);

            var promoInfo = _vipManager.GetPromotion(PromotionType.TierUp);
            if (promoInfo != null)
            {
                await environment.Context.StartOperation<VipTierPromotionOperation>().ConfigureAwait(false);
            }
            else
            {
                await environment.Context.StartOperation<VipMainScreenOperation>().ConfigureAwait(false);
            }
        }

        private static async Task Benefits(IExecutionEnvironment environment)
        {
            await environment.Context.StartOperation<ProfilePopupOperation>(ProfileViewMode.BenefitsTable).ConfigureAwait(false);
        }

        private async Task WelcomeOrMainScreen(IExecutionEnvironment environment)
        {
            if (_vipManager.NeedTierWelcome())
            {
                await Welcome(environment).ConfigureAwait(false);
            }
            else
            {
                // When no welcome is due, the main screen is not opened here but queued as the
                // next action, so the flow runs the vip/main step afterwards.
                _nextAction = new FlowActionDescription("vip", "main");
            }
        }

        private async Task Welcome(IExecutionEnvironment environment)
        {
            // The check is repeated here because the plain welcome subtype reaches this method
            // without going through WelcomeOrMainScreen.
            if (_vipManager.NeedTierWelcome())
            {
                var unlockedOperation = await environment.Context.StartOperation<VipWelcomeOperation>().ConfigureAwait(false);
                // Declining or not finishing the welcome leaves _nextAction unchanged, so no
                // benefits step follows.
                if (unlockedOperation.IsCompleted && unlockedOperation.ResultTask.Result == OkCancelResult.Ok)
                {
                    _nextAction = new FlowActionDescription("vip", "benefits");
                }
            }
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextAction;
        }
    }
}
