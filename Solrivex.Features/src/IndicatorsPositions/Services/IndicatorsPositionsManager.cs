/*
 * Fetches the server's indicator layout and answers where a named indicator goes. The layout names
 * the indicator shown in each of six screen slots, for both the lobby and the slot screen, in a
 * regular and an Hr variant. Refresh replaces State, stamps UpdateTime, and raises ProgressUpdate
 * when the layout differs from the previous one. A timer callback compares each variant's
 * TimeToEnd with UpdateTime and refreshes once that end passes. When the client property is off,
 * the next refresh clears State and GetPosition reports None, though the lobby lookup still has a
 * fallback for LevelMap.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.IndicatorPos;
using Solrivex.Network.Api.IndicatorPos.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.Features.IndicatorsPositions.Services
{
    public class IndicatorsPositionsManager : IIndicatorsPositionsManager, IDisposable
    {
        /// <summary>
        /// Local time of the last successful fetch. TimeToEnd values are counted in milliseconds
        /// from this moment.
        /// </summary>
        public DateTime UpdateTime { get; private set; }

        public MergedPositionsStateDTO State { get; private set; }

        public bool Enabled => _clientProperties.Get<bool>(IndicatorsPositionsConstants.ClientProperties.Enabled, true);

        /// <summary>
        /// Starts with an empty handler so it can be invoked without a null check. It is raised on
        /// layout changes and after every timer-driven refresh.
        /// </summary>
        public event Action ProgressUpdate = () => { };

        private readonly IndicatorPosApiService _apiService;
        private readonly IClientProperties _clientProperties;
        private readonly ISessionHolder _sessionHolder;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("IndicatorsPositionsManager");
        private AppPauseResumeAwareTimer _endPromotionTimer;

        public IndicatorsPositionsManager(
            IClientProperties clientProperties,
            IndicatorPosApiService apiService,
            ISessionHolder sessionHolder,
            AppPauseResumeAwareTimer endPromotionTimer)
        {
            _apiService = apiService;
            _clientProperties = clientProperties;
            _sessionHolder = sessionHolder;
            _endPromotionTimer = endPromotionTimer;
            // Registers EndPromotionTimerOnElapsedAsync with the injected timer, which Dispose
            // stops.
            _endPromotionTimer.Setup(5000, 5000, EndPromotionTimerOnElapsedAsync, true);
        }

        private async Task EndPromotionTimerOnElapsedAsync()
        {
            if (State != null)
            {
                // Example: an UpdateTime of 12:00:00 and a TimeToEnd of 30000 give an end of
                // 12:00:30. From then on this branch refreshes and raises ProgressUpdate, whether
                // or not the layout changed. The regular variant is checked first, and a hit
                // returns before the Hr variant is checked.
                if (State.IndicatorPositionsState?.TimeToEnd != null && (UpdateTime.AddMilliseconds((double)State.IndicatorPositionsState.TimeToEnd) - DateTime.Now).TotalSeconds <= 0)
                {
                    await Refresh();
                    ProgressUpdate.Invoke();
                    return;
                }


                if (State.HrIndicatorPositionsState?.TimeToEnd != null && (UpdateTime.AddMilliseconds((double)State.HrIndicatorPositionsState.TimeToEnd) - DateTime.Now).TotalSeconds <= 0)
                {
                    await Refresh();
                    ProgressUpdate.Invoke();
                    return;
                }
            }
        }

        public async Task Refresh()
        {
            if (!Enabled)
            {
                // When the feature is off, State is dropped without raising ProgressUpdate, and no
                // request is made.
                if (State != null)
                {
                    State = null;
                }
                return;
            }
            // Any failure leaves State and UpdateTime as they were. A missing connection is
            // ignored without a log entry, while other errors are logged.
            try
            {
                var response = await _apiService.GetIndicatorPosConfig(new BaseRequest
                {
                    Session = _sessionHolder.SessionToken
                }).ConfigureAwait(false);
                // The previous state is kept so the change check can compare against it after
                // State is replaced.
                var oldState = State;
                State = response;
                UpdateTime = DateTime.Now;
                UpdateIfConfigIsChanged(oldState, response);
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                Log.Error("Error on refresh IndicatorsPositionsManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on refresh IndicatorsPositionsManager", e);
            }
        }

        /// <summary>
        /// Only slot names are compared, so a response that differs just in TimeToEnd raises no
        /// event. A change between a null and a non-null state always raises it.
        /// </summary>
        private void UpdateIfConfigIsChanged(MergedPositionsStateDTO oldState, MergedPositionsStateDTO newState)
        {
            if(oldState == null && newState == null) return;

            if (oldState == null || newState == null)
            {
                ProgressUpdate?.Invoke();

            }
            else if (!CheckIfIndicatorsStatesEqual(oldState.HrIndicatorPositionsState, newState.HrIndicatorPositionsState) ||
                     !CheckIfIndicatorsStatesEqual(oldState.IndicatorPositionsState, newState.IndicatorPositionsState))
            {
                ProgressUpdate?.Invoke();
            }
        }

        private bool CheckIfIndicatorsStatesEqual(IndicatorPositionsStateDTO oldHr,
            IndicatorPositionsStateDTO newHr)
        {
            if (oldHr == null && newHr == null)
            {
                return true;
            }
            
            if (oldHr == null || newHr == null)
            {
                return false;
            }
            
            // Two variants match only when both their lobby layouts and their slot layouts match.
            return CheckIfPositionAreEqual(oldHr.Lobby, newHr.Lobby) && CheckIfPositionAreEqual(oldHr.Slot, newHr.Slot);
        }

        private bool CheckIfPositionAreEqual(IndicatorPositionsDTO oldPositions, IndicatorPositionsDTO newPositions)
        {
            if (oldPositions == null || newPositions == null)
            {
                // A null layout equals the other only when both are null.
                return oldPositions == newPositions;
            }

            return oldPositions.BottomLeft == newPositions.BottomLeft &&
                   oldPositions.BottomRight == newPositions.BottomRight &&
                   oldPositions.MiddleLeft == newPositions.MiddleLeft &&
                   oldPositions.MiddleRight == newPositions.MiddleRight &&
                   oldPositions.TopLeft == newPositions.TopLeft &&
                   oldPositions.TopRight == newPositions.TopRight;
        }

        public IndicatorsPositionsPlace GetLobbyPosition(string indicatorName)
        {
            var result = GetPosition(indicatorName, true, false);
            // LevelMap falls back to the top left in the lobby whenever no slot names it,
            // including when State is null or the feature is off.
            if (result == IndicatorsPositionsPlace.None)
            {
                if (indicatorName == "LevelMap")
                    return IndicatorsPositionsPlace.TopLeft;
            }
            return result;
        }

        public IndicatorsPositionsPlace GetSlotPosition(string indicatorName, bool isHrr)
        {
            return GetPosition(indicatorName, false, isHrr);
        }

        private IndicatorsPositionsPlace GetPosition(string indicatorName, bool isLobby, bool isHrr)
        {
            if (State == null || !Enabled)
                return IndicatorsPositionsPlace.None;

            // isHrr picks the variant and isLobby picks the screen. A missing variant or screen
            // gives None.
            var indicatorState = isHrr ? State.HrIndicatorPositionsState : State.IndicatorPositionsState;
            var position = isLobby ? indicatorState?.Lobby : indicatorState?.Slot;
            if (position == null)
                return IndicatorsPositionsPlace.None;

            // Slots are tried in a fixed order, so a name listed in two slots reports the first
            // one; for example, bottom left wins over top right.
            if (position.BottomLeft == indicatorName)
            {
                return IndicatorsPositionsPlace.BottomLeft;
            }

            if (position.BottomRight == indicatorName)
            {
                return IndicatorsPositionsPlace.BottomRight;
            }

            if (position.MiddleLeft == indicatorName)
            {
                return IndicatorsPositionsPlace.MiddleLeft;
            }

            if (position.MiddleRight == indicatorName)
            {
                return IndicatorsPositionsPlace.MiddleRight;
            }

            if (position.TopLeft == indicatorName)
            {
                return IndicatorsPositionsPlace.TopLeft;
            }

            if (position.TopRight == indicatorName)
            {
                return IndicatorsPositionsPlace.TopRight;
            }

            return IndicatorsPositionsPlace.None;
        }

        public void Dispose()
        {
            _endPromotionTimer?.Stop();
        }
    }
}
