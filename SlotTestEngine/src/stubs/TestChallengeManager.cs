/*
 * Provides a challenge manager for tests that builds exactly like ChallengeManager but never
 * checks for new challenges. The constructor passes all nine dependencies to the base unchanged.
 * The overridden check returns a task that is already complete, so any code that awaits it goes on
 * at once and no work is done.
 */
namespace SlotTestEngine.stubs
{
    using Solrivex.Common;
    using Solrivex.Common.Notifications;
    using Solrivex.Common.Services;
    using Solrivex.Features.Challenges;
    using Solrivex.Features.Challenges.Network;
    using Solrivex.Features.Challenges.Network.Dto;
    using Solrivex.Features.Challenges.Network.Response;
    using Solrivex.Features.Challenges.Services;
    using Solrivex.Features.Challenges.TreasureBox;
    using Solrivex.Features.Challenges.TreasureBox.Dto;
    using Solrivex.Features.Common;
    using Solrivex.Network.Api;
    using System.Threading.Tasks;
    using Solrivex.Features.Challenges.Popups;
    using Solrivex.Features.Challenges.Network.Request;
    using Solrivex.Features.Challenges.Gifts;
    using Solrivex.Features.Challenges.Gifts.Dto;
    using Solrivex.Features.Challenges.Popups.Dto;

    public class TestChallengeManager : ChallengeManager
    {
        /// <summary>
        /// The arguments go to the base in the same order they are received, with nothing wrapped
        /// or replaced.
        /// </summary>
        public TestChallengeManager(IClientProperties clientProperties,
                                    IChallengeService challengeService,
                                    ISlotApiWatcher slotApiWatcher,
                                    IRequestWatcher requestWatcher,
                                    ChallengeResourceLoader challengeResourceLoader,
                                    IBalanceUpdaterRegistrator balanceUpdaterRegistrator,
                                    IAuthState authState,
                                    ITreasureBox treasureBox,
                                    INotificationsService notificationService)
            : base(clientProperties, challengeService, slotApiWatcher, requestWatcher, 
                  challengeResourceLoader, balanceUpdaterRegistrator, authState, treasureBox, notificationService)
        {
            
        }

        /// <summary>
        /// Returns a finished Task&lt;object&gt; with a null result, which counts as a plain Task,
        /// so callers see an immediate success.
        /// </summary>
        protected override Task CheckForNewChallengeIfNeeded()
        {
            return Task.FromResult<object>(null);
        }
    }
}
