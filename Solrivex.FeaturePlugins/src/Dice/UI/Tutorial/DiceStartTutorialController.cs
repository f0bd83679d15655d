/*
 * Shows the dice start-tutorial popup and completes its operation with no result value when the
 * view's OK button is clicked or the dice manager raises EndFeature. Initialization reports the
 * popup as displayed, registers both handlers and starts the show transition. Stopping reports the
 * popup as closed, and the async stop then waits for the hide state.
 */
namespace Solrivex.FeaturePlugins.Dice.UI.Tutorial
{
    using System.Threading.Tasks;

    using Solrivex.Common.Controllers;
    using Solrivex.Common.Util;
    using Solrivex.FeaturePlugins.Dice.BaseViews;
    using Solrivex.FeaturePlugins.Dice.ClientEvents;
    using Solrivex.FeaturePlugins.Dice.Services;

    using Pulse.Scene;

    /// <summary>
    /// Start tutorial popup controller: the OK button or the feature ending completes the
    /// operation.
    /// </summary>
    public class DiceStartTutorialController : OperationControllerBase<DiceStartTutorialOperation, DicePopupstutorialPopupViewBase>
    {
        private readonly IDiceManager _featureManager;
        private readonly IDiceClientEvents _featureClientEvents;

        public DiceStartTutorialController(DicePopupstutorialPopupViewBase view, DiceStartTutorialOperation operation,
                                           IDiceManager featureManager,
                                           IDiceClientEvents featureClientEvents)
            : base(view, operation)
        {
            this._featureManager = featureManager;
            this._featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Displayed/Closed client events pair with OnStop, which sends Closed.
            this._featureClientEvents.PopupEvent(DicePopupName.StartTutorial, DicePopupEventValue.Displayed);

            // Each registration gives the base class both the add and the remove lambda for the
            // event, so it holds what it needs to detach the handler.
            this.SetupActionEventHandler(act => this.View.okBtnClicked += act, act => this.View.okBtnClicked -= act, this.CloseClicked);
            this.SetupActionEventHandler(act => this._featureManager.EndFeature += act, act => this._featureManager.EndFeature -= act, this.EndFeature);

            // The show transition starts only after both handlers are registered.
            this.View.Modes_popup_show();
        }

        /// <summary>
        /// A feature end completes the operation the same way as the OK button, with
        /// VoidType.Value.
        /// </summary>
        private void EndFeature() => this.Operation.Complete(VoidType.Value);

        public void CloseClicked() => this.Operation.Complete(VoidType.Value);

        protected override void OnStop()
        {
            // The Closed event is sent before the base stop logic runs.
            this._featureClientEvents.PopupEvent(DicePopupName.StartTutorial, DicePopupEventValue.Closed);

            base.OnStop();
        }

        protected override async Task OnStopAsync()
        {
            await base.OnStopAsync().ConfigureAwait(false);
            // Waits for the hide animation after the base stop so the popup disappears before the
            // operation finishes.
            await this.View.Modes.SendEventAndWait(this.View.PopupHideState).ConfigureAwait(false);
        }
    }
}
