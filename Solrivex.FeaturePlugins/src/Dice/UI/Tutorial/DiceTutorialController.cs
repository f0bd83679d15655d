/*
 * Runs the dice tutorial as a step machine kept in stored properties, so progress survives
 * restarts: the step is read once in the constructor, and each change is saved before the field is
 * updated. TryToStartTutorial shows the start popup as a child of the dice popup, then moves to
 * YetiBrr for a first-time player or straight to HandPointer otherwise. The view then alternates
 * TryToShowCurrentTutorialStep and TryToPromoteToNextTutorialStep through YetiWant and HandPointer
 * to None. Finishing records the campaign id, which IsTutorialNeeded compares against to decide
 * whether to run again.
 */
namespace Solrivex.FeaturePlugins.Dice.UI.Tutorial
{
    using System;
    using System.Threading.Tasks;

    using Solrivex.Common.Services;
    using Solrivex.FeaturePlugins.Dice.Services;
    using Solrivex.Network.Api.Icedice.Dto;

    using MetroLog;

    public class DiceTutorialController : IDiceTutorialController
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DiceTutorialController>();

        /// <summary>
        /// Returned as the previous campaign id when there is no state or the tutorial is disabled;
        /// being non-empty, it fails both the first-run and the new-campaign checks.
        /// </summary>
        private const string UnknownCampaignId = "n/a";

        private readonly DicePopupOperation _popupOperation;
        private readonly DicePopupView _popupView;
        private readonly IDiceManager _featureManager;
        private readonly IStoredProperties _storedProperties;
        private readonly IClientProperties _clientProperties;

        private DiceTutorialStep _currentTutorialStep;

        public DiceTutorialController(
            DicePopupOperation popupOperation,
            DicePopupView popupView,
            IDiceManager featureManager,
            IStoredProperties storedProperties,
            IClientProperties clientProperties)
        {
            this._popupOperation = popupOperation;
            this._popupView = popupView;
            this._featureManager = featureManager;
            this._storedProperties = storedProperties;
            this._clientProperties = clientProperties;

            this._currentTutorialStep = this.GetCurrentTutorialStep();
        }

        public async Task TryToStartTutorial()
        {
            if (!this.IsTutorialNeeded())
            {
                return;
            }

            // Only a fresh start or a resume of an interrupted popup proceeds; any later step
            // means the popup was already passed.
            if (this._currentTutorialStep != DiceTutorialStep.None &&
                this._currentTutorialStep != DiceTutorialStep.Popup)
            {
                return;
            }

            // Saved before the popup opens so that quitting while it is shown resumes at the popup
            // next time.
            await this.SetCurrentTutorialStep(DiceTutorialStep.Popup);

            await this._popupOperation.Context.StartChildOperation<DiceStartTutorialOperation>().ConfigureAwait(false);

            // The previous campaign id is still unset here, since it is only written when
            // HandPointer finishes.
            if (this.IsFirstTutorial())
            {
                await this.SetCurrentTutorialStep(DiceTutorialStep.YetiBrr);
            }
            else
            {
                await this.SetCurrentTutorialStep(DiceTutorialStep.HandPointer);
            }
        }

        public async Task TryToShowCurrentTutorialStep()
        {
            if (!this.IsTutorialNeeded())
            {
                return;
            }

            await this.ShowCurrentTutorialStep();
        }

        private async Task ShowCurrentTutorialStep()
        {
            switch (this._currentTutorialStep)
            {
                case DiceTutorialStep.YetiBrr:
                    this._popupView.tutorial_show_hand_Sync();
                    this._popupView.tutorial_show_tutorial_yeti_0_Sync();
                    break;
                case DiceTutorialStep.YetiWant:
                    this._popupView.tutorial_show_hand_Sync();
                    this._popupView.tutorial_show_tutorial_yeti_1_Sync();
                    this._popupView.tutorial_show_tutorial_1_Sync();
                    break;
                case DiceTutorialStep.HandPointer:
                    this._popupView.tutorial_show_hand_Sync();
                    break;
                // None and Popup have nothing to show.
                default:
                    return;
            }
        }

        public async Task TryToPromoteToNextTutorialStep()
        {
            if (!this.IsTutorialNeeded())
            {
                return;
            }

            await this.HideAndPromoteToNextTutorialStep();
        }

        private async Task HideAndPromoteToNextTutorialStep()
        {
            switch (this._currentTutorialStep)
            {
                case DiceTutorialStep.YetiBrr:
                    this._popupView.tutorial_hide_hand();
                    this._popupView.tutorial_hide_tutorial_yeti_0();
                    await this.SetCurrentTutorialStep(DiceTutorialStep.YetiWant);
                    break;
                case DiceTutorialStep.YetiWant:
                    this._popupView.tutorial_hide_hand_Sync();
                    this._popupView.tutorial_hide_tutorial_yeti_1_Sync();
                    this._popupView.tutorial_hide_tutorial_1_Sync();
                    await this.SetCurrentTutorialStep(DiceTutorialStep.HandPointer);
                    break;
                // Last step: clearing to None and storing the campaign id ends the tutorial until
                // a different campaign starts.
                case DiceTutorialStep.HandPointer:
                    this._popupView.tutorial_hide_hand_Sync();
                    await this.SetCurrentTutorialStep(DiceTutorialStep.None);

                    await this.SetupPreviousCampaignId();
                    break;
                // None and Popup have no next step, so promoting from them throws.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private async Task SetupPreviousCampaignId()
        {
            var campaignId = this._featureManager.State?.CampaignId;
            // Without a campaign id nothing is stored, so the previous id stays empty and the
            // tutorial counts as first again.
            if (!campaignId.HasValue)
            {
                return;
            }

            await this._storedProperties.SaveProperty("dice.previousCampaignId", campaignId.ToString()).ConfigureAwait(false);
        }

        private async Task SetCurrentTutorialStep(DiceTutorialStep currentTutorialStep)
        {
            // The enum is stored as its integer value in text and read back by
            // GetCurrentTutorialStep.
            var currentTutorialStepVal = ((int) currentTutorialStep).ToString();
            await this._storedProperties.SaveProperty("dice.currentTutorialStep", currentTutorialStepVal).ConfigureAwait(false);

            this._currentTutorialStep = currentTutorialStep;
            Log.Info($"Tutorial was changed to {currentTutorialStep}");
        }

        private DiceTutorialStep GetCurrentTutorialStep()
        {
            // A missing value reads as 0 and is cast to the enum as is.
            var currentTutorialStep = this._storedProperties.GetClientProperty<int>("dice.currentTutorialStep", 0);
            return (DiceTutorialStep) currentTutorialStep;
        }

        private bool IsTutorialNeeded()
        {
            var state = this._featureManager.State;
            if (state == null)
            {
                return false;
            }

            var previousCampaignId = this.GetPreviousCampaignId();
            // A null campaign id compares as "0".
            var currentCampaignId = state.CampaignId.GetValueOrDefault().ToString();

            // Example: stored "12" with current campaign 13 gives "12" != "13", so the tutorial
            // runs for the new campaign; stored "13" with campaign 13 does not. An empty stored id
            // always counts as first and so qualifies.
            return this.IsFirstTutorial() || (previousCampaignId != currentCampaignId && previousCampaignId != UnknownCampaignId);
        }

        private bool IsFirstTutorial()
        {
            var previousCampaignId = this.GetPreviousCampaignId();
            return string.IsNullOrEmpty(previousCampaignId);
        }

        private string GetPreviousCampaignId()
        {
            var state = this._featureManager.State;
            if (state == null)
            {
                return UnknownCampaignId;
            }

            // With the flag off the method returns the unknown marker, which switches the tutorial
            // off entirely.
            var isTutorialEnabled = this._clientProperties.Get("features.dice.tutorial.enabled", false);
            if (!isTutorialEnabled)
            {
                return UnknownCampaignId;
            }

            var previousCampaignId = this._storedProperties.GetClientProperty<string>("dice.previousCampaignId", string.Empty);
            return previousCampaignId;
        }
    }
}
