/*
 * Keeps the level-up free spins goal fetched from the server and raises StateChanged when the goal
 * is replaced or cleared. Refresh fetches only while the feature is enabled and an authorization
 * key exists; otherwise it drops any state it holds. GetModel turns the held goal into the UI
 * model through the converter. Two client properties pick the showing approach and the popup
 * auto-close delay.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Slots.ShowingStrategy;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Levelupfs;
using Solrivex.Network.Api.Levelupfs.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services
{
    /// <summary>
    /// Holds the level-up free spins goal from the server. A disabled feature or a missing
    /// authorization drops the state.
    /// </summary>
    public class FreeSpinsLevelUpManager : IFreeSpinsLevelUpManager
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FreeSpinsLevelUpManager>();
        /// <summary>
        /// Fallback auto-close delay of 5 seconds, used when the client property gives no value.
        /// </summary>
        private const int DefaultDurationAppearingPopupBeforeAutoCloseInMs = 5000;

        private readonly LevelupfsApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IFreeSpinsLevelUpConverter _converter;
        private readonly IAuthorizationHolder _authorizationHolder;

        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check.
        /// </summary>
        public event Action StateChanged = () => { };

        public FreeSpinsLevelUpManager(LevelupfsApiService apiService, ISessionHolder sessionHolder,
            IClientProperties clientProperties, IFreeSpinsLevelUpConverter converter, IAuthorizationHolder authorizationHolder)
        {
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _clientProperties = clientProperties;
            _converter = converter;
            _authorizationHolder = authorizationHolder;
        }

        public bool Enabled => _clientProperties.Get(FreeSpinsLevelUpConstants.ClientProperties.Enabled, false);

        public LevelUpFreeSpinsGoalDTO State { get; private set; }

        public int DurationAppearingPopupBeforeAutoCloseInMs =>
            _clientProperties.Get(FreeSpinsLevelUpConstants.ClientProperties.DurationAppearingPopupBeforeAutoCloseInMs, DefaultDurationAppearingPopupBeforeAutoCloseInMs);

        public FreeSpinsLevelUpModel GetModel()
        {
            var state = State;
            // With no goal, the model is null and the converter is not called.
            return state == null ? null : _converter.ConvertStateToModel(state);
        }

        /// <summary>
        /// The tooltip approach is used only when the property names it; any other value means the
        /// popup.
        /// </summary>
        public Type GetShowingApproachType()
        {
            var approach = _clientProperties.Get(FreeSpinsLevelUpConstants.ClientProperties.ShowingApproach, FreeSpinsLevelUpConstants.ShowingApproach.Popup);
            return approach == FreeSpinsLevelUpConstants.ShowingApproach.Tooltip
                ? typeof(FreeSpinsLevelUpEndTooltip)
                : typeof(FreeSpinsLevelUpEndPopup);
        }

        public async Task Refresh()
        {
            if (!Enabled || _authorizationHolder.GetAuthorizationKey() == null)
            {
                // StateChanged fires only when a state was actually dropped, so repeated refreshes
                // while disabled stay silent.
                if (State != null)
                {
                    State = null;
                    StateChanged();
                }
                return;
            }

            // On either caught failure the previous state stays and no event is raised. A missing
            // connection is ignored without logging, while a server error is logged.
            try
            {
                // A successful fetch replaces the state and raises StateChanged even when the goal
                // is unchanged.
                State = await _apiService.GetCurrentState(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                StateChanged();
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                Log.Error("Error on refresh free spins level up state", e);
            }
        }
    }
}
