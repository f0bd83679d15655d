/*
 * Reports a personal-offer trigger to the offers manager as a flow step, passes the returned
 * PoTriggerResult to the base class, and then stores that result in the flow's shared data under
 * "LogTriggerResult" so later steps can read it. It carries no FlowAction attribute. The trigger
 * and its extra parameters come in through the constructor.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.PersonalOffers.ClientEvents;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Toasts;

namespace Solrivex.Features.PersonalOffers.Actions
{
    public class LogPoTriggerAction: PersonalOfferActionBase, IFlowAction
    {
        private readonly TriggerType _trigger;
        private readonly IPersonalOffersManager _personalOffersManager;
        /// <summary>
        /// Extra trigger data, forwarded unchanged to LogTrigger; nothing here reads or checks it.
        /// </summary>
        private readonly IDictionary<string, object> _triggerParams;

        public LogPoTriggerAction(FlowContext flowContext, TriggerType trigger, IPersonalOffersManager personalOffersManager, ILobbyArenaHolder lobbyArenaHolder, IUserInfoHolder userInfoHolder, IToastShower toastShower
        , IPersonalOffersClientEvents personalOfferClientEvents, IDictionary<string, object> triggerParams) : base(flowContext, lobbyArenaHolder, userInfoHolder, toastShower, personalOfferClientEvents)
        {
            _trigger = trigger;
            _triggerParams = triggerParams;
            _personalOffersManager = personalOffersManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            OnStartExecution(environment);
            // The manager call must finish before ProcessResult, which may set the base class's
            // last action to open a machine or the choose-free-spins screen.
            var res = await _personalOffersManager.LogTrigger(_trigger, environment.Context, triggerParams: _triggerParams).ConfigureAwait(false);
            await ProcessResult(res).ConfigureAwait(false);
            // Written only after ProcessResult completes; if either await throws, the key is not
            // set.
            FlowContext.Data["LogTriggerResult"] = res;
        }
    }

}
