/*
 * Shared flow action that shows the challenge popup. Execute calls the hooks NeedShow,
 * NeedShowToolTip and NeedShowMainPage in that order, and subclasses override them. It then
 * downloads the popup, records challenge_id in the flow data and runs ChallengePopupOperation. If
 * the popup completes with a task id that exists in the config, it stores a
 * "challenges.navigateToTask" description as the last action. The next action description always
 * points to the treasure tutorial.
 */
using System;
using System.Dynamic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.TooltipQueue;
using Solrivex.Common.Services;
using Solrivex.Features.Challenges.UI;

namespace Solrivex.Features.Challenges.Actions
{
    /// <inheritdoc />
    public class ChallengeActionBase : IFlowAction, ILastActionDescriptionProvider, INextActionDescriptionProvider
    {
        #region Fields

        private readonly FlowContext _flowContext;
        private readonly IExtendedTooltipQueue _tooltipShower;
        private readonly FlowActionDescription _description;
        private readonly ChallengeResourceLoader _challengeResourceLoader;
        /// <summary>
        /// Stays null until a popup completes with a known task id. It is never cleared within an
        /// instance.
        /// </summary>
        private FlowActionDescription _lastActionDescription;
        private readonly float _tooltipDuration;

        #endregion Fields

        #region Properties

        protected IChallengeManager Manager { get; private set; }

        #endregion Properties

        #region Constructor

        public ChallengeActionBase(FlowContext flowContext, FlowActionDescription description, IChallengeManager challengeManager, ChallengeResourceLoader challengeResourceLoader, IExtendedTooltipQueue tooltipShower, IClientProperties clientProperties)
        {
            _flowContext = flowContext;
            _description = description;
            Manager = challengeManager;
            _challengeResourceLoader = challengeResourceLoader;
            _tooltipShower = tooltipShower;
            // Read as an int with a default of 3000 and passed as the tooltip's duration argument.
            _tooltipDuration = clientProperties.Get<int>("features.challenges.nextTaskTooltipShowDuration", 3000);
        }

        #endregion

        #region Public interface

        /// <inheritdoc />
        public async Task Execute(IExecutionEnvironment environment)
        {
            if (!NeedShow(_description))
                return;

            // The tooltip is shown before the main-page check, so it still appears when the main
            // page is skipped.
            if(NeedShowToolTip(_description))
                _tooltipShower.ShowTooltip("challenge_tooltip_enable", duration: _tooltipDuration, trigger: "challenge_trigger_panelShowed");
            if(!NeedShowMainPage(_description))
                return;
            
            var view = await _challengeResourceLoader.DownloadAndCreateChallengePopup(Manager.Config).ConfigureAwait(false);
            // log challenge_id after view download to exclude loading from session time.
            var config = Manager.Config;
            // A null config or null Info leaves challenge_id unset. A null Id is written as "0".
            if (config?.Info != null)
            {
                _flowContext.Data["challenge_id"] = config.Info.Id.GetValueOrDefault().ToString();
            }
            var operation = await environment.Context.StartOperation<ChallengePopupOperation>(view).ConfigureAwait(false);

            // Result is read only after IsCompleted, so it does not block. A popup that ends
            // without completing leaves no last action.
            if (operation.IsCompleted)
            {
                long taskId = operation.ResultTask.Result;
                // The config is read again after the popup closes, and the id must exist in Tasks,
                // so navigation is queued only for a known task.
                if (Manager.IsConfigValid && Manager.Config.Tasks != null && Manager.Config.Tasks.ContainsKey(taskId))
                {
                    // The task id travels as a string. NavigateToTaskAction reads its Id with
                    // int.TryParse.
                    _lastActionDescription = new FlowActionDescription("challenges.navigateToTask", null, taskId.ToString());
                }
            }
        }

        #endregion Public interface
        
        /// <summary>
        /// Default hooks: always show, show no tooltip, open the main page.
        /// </summary>
        protected virtual bool NeedShow(FlowActionDescription flowActionDescription)
        {
            return true;
        }

        protected virtual bool NeedShowToolTip(FlowActionDescription flowActionDescription)
        {
            return false;
        }

        protected virtual bool NeedShowMainPage(FlowActionDescription flowActionDescription)
        {
            return true;
        }

        public FlowActionDescription GetLastActionDescription()
        {
            return _lastActionDescription;
        }

        public FlowActionDescription GetNextActionDescription()
        {
            // Every run, shown or not, offers the treasure tutorial as the next step.
            return new FlowActionDescription("challenges.treasureTutorial");
        }
    }
}
