/*
 * Lets the piggy bank show its almost-full and full popups during a spin pause. Other code sets
 * flags through ScheduleAlmostFullPopup and ScheduleFullPopup. ProcessSpinPause reports whether
 * either flag is set, and the task returned for post-processing runs the flagged flow actions and
 * then clears their flags.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Banners.Services;

namespace Solrivex.Features.PiggyBank.Services
{
    public class PiggyBankSpinPauseProcessor : ISpinPauseProcessor
    {
        private readonly IPiggyBankManager _piggyBankManager;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IStoredProperties _storedProperties;
        private bool _shouldDisplayAlmostFullPopup;
        private bool _shouldDisplayFullPopup;

        public PiggyBankSpinPauseProcessor(IPiggyBankManager piggyBankManager, IFlowCoordinator flowCoordinator, IStoredProperties storedProperties)
        {
            _piggyBankManager = piggyBankManager;
            _flowCoordinator = flowCoordinator;
            _storedProperties = storedProperties;
        }

        public bool IsUiBlocking { get; private set; }
        public bool IsInterrupting => false;

        public async Task<bool> ProcessSpinPause()
        {
            if (!_piggyBankManager.Enabled)
            {
                return false;
            }

            // When the manager is disabled, IsUiBlocking keeps its previous value, because the
            // early return skips this assignment.
            IsUiBlocking = _shouldDisplayAlmostFullPopup || _shouldDisplayFullPopup;
            return IsUiBlocking;
        }

        public Func<Task> GetPostProcessSpinPauseTask(bool willBlockSlotUi, bool willExitSlot)
        {
            // The same task is returned whatever the arguments are.
            return PostProcessSpinPause;
        }

        private async Task PostProcessSpinPause()
        {
            // The almost-full popup runs before the full popup. Each flag is cleared only after
            // its flow action completes, so an action that throws leaves its popup scheduled.
            if (_shouldDisplayAlmostFullPopup)
            {
                await _flowCoordinator.ExecuteAction("piggyBank.almostFullPopup").ConfigureAwait(false);
                _shouldDisplayAlmostFullPopup = false;
            }

            if (_shouldDisplayFullPopup)
            {
                await _flowCoordinator.ExecuteAction("piggyBank.fullPopup").ConfigureAwait(false);
                // Records for the user that the notification popups have been shown.
                _storedProperties.SavePropertySafe("piggyBank.notificationPopupsShown", "true", BelongsTo.User).ConfigureAwait(false);
                _shouldDisplayFullPopup = false;
            }
        }

        public void ScheduleFullPopup()
        {
            _shouldDisplayFullPopup = true;
        }

        public void ScheduleAlmostFullPopup()
        {
            _shouldDisplayAlmostFullPopup = true;
        }
    }
}
