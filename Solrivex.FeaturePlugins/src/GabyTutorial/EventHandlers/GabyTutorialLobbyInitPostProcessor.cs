/*
 * Runs as a task at lobby init and does nothing unless the tutorial should show. It first resets
 * the completed steps of a force-enabled tutorial whose lobby and slot steps are all done. Then,
 * unless WelcomeBonus is among the completed steps, it locks the inbox top button with a count
 * built from inbox items and unread Intercom messages.
 */
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Inbox.UI.Services;
using Solrivex.Common.Intercom;

namespace Solrivex.FeaturePlugins.GabyTutorial.EventHandlers
{
    public class GabyTutorialLobbyInitPostProcessor : ITaskFactory
    {
        private readonly IGabyTutorialManager _gabyTutorialManager;
        private readonly ITopButtonsProvider _topButtonsProvider;
        private readonly IInboxCounter _inboxCounter;
        private readonly IIntercom _intercom;

        public GabyTutorialLobbyInitPostProcessor(IGabyTutorialManager gabyTutorialManager, ITopButtonsProvider topButtonsProvider, 
            IInboxCounter inboxCounter, IIntercom intercom)
        {
            _gabyTutorialManager = gabyTutorialManager;
            _topButtonsProvider = topButtonsProvider;
            _inboxCounter = inboxCounter;
            _intercom = intercom;
        }
        public Task CreateTask()
        {
            return ResetUserBalanceTask();
        }

        private async Task ResetUserBalanceTask()
        {
            if (_gabyTutorialManager.ShouldShowTutorial())
            {
                // The reset happens before the completed steps are read, so the WelcomeBonus check
                // below sees the list as it stands after the reset.
                if (_gabyTutorialManager.ForceEnabled && !_gabyTutorialManager.GetUncompletedStepsForLocations("lobby", "slot").Any())
                {
                    await _gabyTutorialManager.ResetCompletedSteps().ConfigureAwait(false);
                }

                var competedSteps = _gabyTutorialManager.GetCompletedSteps();
                // A null list is treated as no steps completed.
                if (competedSteps == null || !competedSteps.Contains(GabyTutorialStep.WelcomeBonus))
                {
                    var inboxCounter = _inboxCounter.GetItemCount();
                    var intercomCount = await _intercom.GetUnreadMessagesCount();
                    var lockCount = inboxCounter + intercomCount;
                    // The combined count is lowered by one when positive and never goes below
                    // zero. For example, 2 inbox items and 1 unread message give 3, so 2 is
                    // passed; 0 and 0 pass 0.
                    if (lockCount > 0)
                    {
                        lockCount--;
                    }
                    _topButtonsProvider.TopButtons.LockInbox(lockCount);
                }
            }
        }

    }
}
