/*
 * Decides whether the piggy bank popup answers a game trigger, and opens it through a
 * PiggyBankClickOperation. WillBeTriggered and the overrides feed the base handler's checks. This
 * class adds an enabled test on the piggy bank's payment option, maps some triggers to the trigger
 * whose settings apply, and picks per-session or per-user counters. It also gives a cancelled
 * purchase inside an OnClosePP trigger its own chance before the generic close.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.PiggyBank.UI;
using Solrivex.Features.Triggers.Services;
using System.Collections.Generic;

namespace Solrivex.Features.PiggyBank.Triggers
{
    public class PiggyBankTriggerHandler : TriggerHandlerBase
    {
        private readonly IPiggyBankManager _piggyBankManager;
        private readonly IContextHolder _contextHolder;

        public PiggyBankTriggerHandler(IUserInfoHolder userInfoHolder, IClientProperties clientProperties,
            IPiggyBankManager piggyBankManager, IContextHolder contextHolder) : base(userInfoHolder, clientProperties)
        {
            _piggyBankManager = piggyBankManager;
            _contextHolder = contextHolder;
        }

        public override string HandlerName
        {
            get { return "piggyBank"; }
        }

        protected override bool IsEnabled(Trigger trigger, IDictionary<string, object> triggerParams)
        {
            // Without a payment option, the popup is never triggered.
            return _piggyBankManager.PiggyBank?.PaymentOption != null;
        }

        public override async Task<bool> WillBeTriggered(Trigger trigger,
            IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            if (!this.IsEnabled(trigger, triggerParams))
            {
                return false;
            }

            // For OnClosePP carrying a subTrigger of OnCancelPurchase, the OnCancelPurchase
            // settings are tried first, and OnClosePP is tried only when they do not fire. A
            // missing or different subTrigger checks OnClosePP directly. The subTrigger value must
            // be a boxed Trigger for the cast to succeed.
            if (trigger == Trigger.OnClosePP && triggerParams != null)
            {
                if (!triggerParams.ContainsKey("subTrigger"))
                {
                    return await base.WillBeTriggered(trigger, triggerParams, environment).ConfigureAwait(false);
                }

                if ((Trigger) triggerParams["subTrigger"] != Trigger.OnCancelPurchase)
                {
                    return await base.WillBeTriggered(trigger, triggerParams, environment).ConfigureAwait(false);
                }

                var result = await base.WillBeTriggered(Trigger.OnCancelPurchase, triggerParams, environment)
                    .ConfigureAwait(false);
                if (!result)
                    result = await base.WillBeTriggered(Trigger.OnClosePP, triggerParams, environment)
                        .ConfigureAwait(false);
                return result;
            }

            return await base.WillBeTriggered(trigger, triggerParams, environment).ConfigureAwait(false);
        }

        protected override Trigger GetTriggerToHandle(Trigger trigger, IDictionary<string, object> triggerParams)
        {
            // Big wins are handled under the specific trigger stored in triggerParams under
            // big_win_name, which must be present and must hold a Trigger. Unlocking machines is
            // handled as a level up.
            if (trigger == Trigger.BigWin || trigger == Trigger.FreeSpinsBigWin)
            {
                return (Trigger) triggerParams["big_win_name"];
            }

            if (trigger == Trigger.UnlockMachines)
            {
                return Trigger.LevelUp;
            }

            return trigger;
        }

        protected override async Task<bool> HandleInner(Trigger trigger, IDictionary<string, object> triggerParams,
            IExecutionEnvironment environment)
        {
            // Reports the trigger as handled whatever TryStartInEnvironment produces.
            await _contextHolder.RootContext.TryStartInEnvironment<PiggyBankClickOperation>(environment)
                    .ConfigureAwait(false);
            return true;
        }

        protected override int GetValueFromCounter(Trigger trigger, TriggerCounter counter)
        {
            // Start, pause, continue, entering the high roller room and free spin start triggers
            // read the per-session count. Every other trigger reads the per-user count.
            switch (trigger)
            {
                case Trigger.OnStart:
                case Trigger.OnBeforePause:
                case Trigger.OnContinue:
                case Trigger.EnterHighRollerRoom:
                case Trigger.FreeSpinStartPause:
                case Trigger.FreeSpinStartContinue:
                    return counter.PerSession;
                default:
                    return counter.PerUser;
            }
        }
    }
}
