/*
 * Answers level-up triggers by queuing a contest leaderboard unlocked toast when the player
 * reaches exactly the configured minimum level. Both methods apply the same checks: the trigger
 * must be LevelUp, the feature flag (default true) must be on, the user must have a social id, and
 * the level must equal contestLeaderboards.minLevel (default 200). WillBeTriggered reports true
 * only when all of these pass. HandleTrigger queues the toast in that case and returns false on
 * every path.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Toasts;
using Solrivex.Features.Triggers.Services;
using Solrivex.Network.Api.Contests.Dto;
using Pulse;

namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
    public class ContestLeaderboardTriggerHandler : IPredictableTriggerHandler
    {
        private readonly IClientProperties _clientProperties;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IToastShower _toastShower;

        public ContestLeaderboardTriggerHandler(IClientProperties clientProperties, IUserInfoHolder userInfoHolder, IToastShower toastShower)
        {
            _clientProperties = clientProperties;
            _userInfoHolder = userInfoHolder;
            _toastShower = toastShower;
        }

        public async Task<bool> HandleTrigger(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            if (trigger != Trigger.LevelUp)
            {
                return false;
            }
            
            if (!_clientProperties.Get<bool>("features.contestLeaderboards.enabled", true) || _userInfoHolder.User.SocialId == null)
            {
                return false;
            }
            
            // The test is equality, not at-least: a jump from 199 to 201 skips the toast, and no
            // later level-up shows it.
            if (_userInfoHolder.User.Level == _clientProperties.Get<int>("contestLeaderboards.minLevel", 200))
            {
                _toastShower.QueryToast(new ContestLeaderboardUnlockedToast(_userInfoHolder.User.Level));
            }
            
            return false;
        }

        /// <summary>
        /// Repeats HandleTrigger's checks and must be kept in step with them, so the prediction
        /// matches what is handled.
        /// </summary>
        public Task<bool> WillBeTriggered(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            if (trigger != Trigger.LevelUp)
            {
                return Task.FromResult(false);
            }
            else if (!_clientProperties.Get<bool>("features.contestLeaderboards.enabled", true) || _userInfoHolder.User.SocialId == null)
            {
                return Task.FromResult(false);
            }
            else if (_userInfoHolder.User.Level == _clientProperties.Get<int>("contestLeaderboards.minLevel", 200))
            {
                return Task.FromResult(true);
            }
            
            return Task.FromResult(false);
        }
    }
}
