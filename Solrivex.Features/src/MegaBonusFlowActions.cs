/*
 * Starts the "daily_bonus" flow, whose single action is "daily_bonus_new", and passes the bonus
 * options to it as a keyed parameter dictionary. The tutorial action "daily_bonus_tutorial" reads
 * the bonus holder's wheel data. When that data matches the tutorial case, it runs the tutorial
 * operation and, only on a true result, names "daily_bonus_new" as the next action.
 * GetNextActionDescription reports whatever Execute stored, so it returns null until Execute has
 * run and taken that path.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Common;
using System;
using Solrivex.Features.Bonus;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.MegaBonus.UI;

namespace Solrivex.Features
{
    /// <summary>
    /// Entry points into the daily bonus flow.
    /// </summary>
    public static class MegaFlowExtensions
    {
        /// <summary>
        /// The wheelIndex key is always added, even when its value is null. The payment page goes
        /// in under its own key, and the true dontRefresh flag is the only thing that separates
        /// this entry point from ShowMegaBonus.
        /// </summary>
        public static Task ShowMegaBonusWithoutRefresh(this IFlowCoordinator flowCoordinator, PaymentPageDTO paymenPage,
            int? wheelIndex = null)
        {
            var parameters = new Dictionary<string, object>()
            {
                { "megabonus.wheelIndex", wheelIndex },
                { "megabonus.gwheelsPaymentPage", paymenPage },
                { "megabonus.dontRefresh", true }
            };

            return flowCoordinator.ExecuteFlow(
                new FlowDescription(
                    "daily_bonus", 
                    new FlowActionDescription("daily_bonus_new").WithParams(parameters)));
        }

        /// <summary>
        /// Only the wheel index is passed, so the payment page and dontRefresh keys are absent from
        /// the parameters.
        /// </summary>
        public static Task ShowMegaBonus(this IFlowCoordinator flowCoordinator, int? wheelIndex = null)
        {
            var parameters = new Dictionary<string, object>()
            {
                { "megabonus.wheelIndex", wheelIndex },
            };

            return flowCoordinator.ExecuteFlow(
                new FlowDescription(
                    "daily_bonus", 
                    new FlowActionDescription("daily_bonus_new").WithParams(parameters)));
        }
    }

    /// <summary>
    /// Shows the tutorial before the daily bonus when its conditions hold, then sets the next
    /// action.
    /// </summary>
    [FlowAction("daily_bonus_tutorial")]
    public class MegaBonusTutorialAction : IFlowAction, INextActionDescriptionProvider
    {
        private readonly IBonusHolder _bonusHolder;
        private readonly IFlowActionBuilder _flowActionBuilder;
        /// <summary>
        /// Execute sets this field on one path only, so it stays null when the tutorial is skipped,
        /// cancelled or returns false.
        /// </summary>
        private FlowActionDescription _nextActionDescription;

        public MegaBonusTutorialAction(IBonusHolder bonusHolder, IFlowActionBuilder flowActionBuilder)
        {
            _bonusHolder = bonusHolder;
            _flowActionBuilder = flowActionBuilder;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // With no bonus info or no wheel list, Execute returns at once and leaves the next
            // action null.
            if (_bonusHolder.MegaBonusInfo != null && _bonusHolder.MegaBonusInfo.Wheels != null)
            {
                // Only for a single 16-wedge wheel with the first tutorial stage flagged.
                if (_bonusHolder.MegaBonusInfo.Wheels.Count == 1 &&
                    _bonusHolder.MegaBonusInfo.Wheels[0].Wedges.Count == 16 &&
                    _bonusHolder.MegaBonusInfo.ShowTutorialStage1 == true)
                {
                    // Spinner and fog are hidden for the tutorial and the spinner restored after
                    // it.
                    environment.Context.ViewContext.HideSpinner();
                    environment.Context.ViewContext.HideFogging();

                    // The operation is awaited before its ResultTask is read, so the spinner is
                    // restored only once the operation has been awaited.
                    var tutorialOperation = await environment.Context.StartOperation<ShowMegaBonusTutorialOperation>(
                            0, 1, Pulse.Vector2D.Zero)
                        .ConfigureAwait(false);

                    environment.Context.ViewContext.ShowSpinner();

                    // A cancelled or false result leaves no next action, so the flow stops here.
                    if (!tutorialOperation.ResultTask.IsCanceled && tutorialOperation.ResultTask.Result)
                    {
                        _nextActionDescription = new FlowActionDescription("daily_bonus_new");
                    }
                }
            }
        }

        public FlowActionDescription GetNextActionDescription()
        {
            // Returns null whenever Execute did not reach the assignment.
            return _nextActionDescription;
        }
    }
}
