/*
 * Drives the race's globe popup. It marks each continent as completed, current or upcoming from
 * the manager's state, shows each continent's prize and the grand prize, and loads the user's
 * avatar. It completes the operation with the continent the user picks, or with Continent.None.
 * Initialization builds the scene and wires the handlers. Start then plays the map-finished
 * animation when the operation carries a finished map, and runs the tutorial when it is a
 * tutorial. Tutorial steps advance either on a timer or on a tutorial button press; both paths
 * share _tutorialStep under one semaphore, so each step runs once.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.Features.Avatars;
using Solrivex.Network.Api.UserService.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Scene;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceGlobeController : OperationControllerBase<FantasticRaceGlobeOperation, FantasticRaceGlobeView>
    {
        private readonly IFantasticRaceClientEvents _featureClientEvents;
        private readonly IFantasticRaceManager _featureManager;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
        private readonly IProfileService _profileService;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FantasticRaceGlobeController>();

        /// <summary>
        /// Filled during initialization before LoadAvatar runs, because LoadAvatar reads its
        /// AvatarId.
        /// </summary>
        private UserLocalProfileResponse _profileResponse;
        /// <summary>
        /// Has a count of one, so only one tutorial step at a time can check and change
        /// _tutorialStep. This stops a button press and a pending timer from both advancing the
        /// same step.
        /// </summary>
        private readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);
        /// <summary>
        /// Zero until the tutorial starts. Steps 1, 3 and 5 are the ones a tutorial button can skip
        /// ahead from, and 7 is the last step.
        /// </summary>
        private int _tutorialStep;

        public FantasticRaceGlobeController(FantasticRaceGlobeView view
            , FantasticRaceGlobeOperation operation
            , IFantasticRaceClientEvents featureClientEvents
            , IFantasticRaceManager featureManager
            , IUserInfoHolder userInfoHolder
            , IUserAvatarSceneProvider userAvatarSceneProvider
            , IProfileService profileService)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            _userInfoHolder = userInfoHolder;
            _userAvatarSceneProvider = userAvatarSceneProvider;
            _profileService = profileService;
        }

        /// <summary>
        /// Reports the popup as closed before the base teardown runs.
        /// </summary>
        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(FantasticRacePopupName.Globe, FantasticRacePopupEventValue.Closed);
            base.OnStop();
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();

            _featureClientEvents.PopupEvent(FantasticRacePopupName.Globe, FantasticRacePopupEventValue.Displayed);

            SetupActionEventHandler(act => View.closeBTNClicked += act, act => View.closeBTNClicked -= act, CloseClicked);
            SetupEventHandler(act => View.infoBTNClicked += act, act => View.infoBTNClicked -= act, InfoClicked);
            // If the feature ends while the globe is open, the popup completes with
            // Continent.None.
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
            // Both tutorial buttons go to TutorialClose, which advances only from steps 1, 3 and
            // 5.
            SetupActionEventHandler(act => View.Tutorial.closeBtnClicked += act, act => View.Tutorial.closeBtnClicked -= act, TutorialClose);
            SetupActionEventHandler(act => View.Tutorial.startBtnClicked += act, act => View.Tutorial.startBtnClicked -= act, TutorialClose);

            // Sets the view's BlockEvents flag when a finished map is present, which is the case
            // in which FinishMap plays its animation on start.
            if (Operation.FinishedMap != null)
            {
                View.BlockEvents = true;
            }

            // The tutorial hides close and info, so it ends only through its own steps or when the
            // feature ends.
            if (Operation.IsTutorial)
            {
                View.CloseBTN.Hidden = true;
                View.InfoBTN.Hidden = true;
            }

            // Order matters: the continents need the manager state, and the profile must be loaded
            // before LoadAvatar reads its avatar id.
            await SetupContinents().ConfigureAwait(false);
            _profileResponse = await _profileService.GetLocalUserProfile().ConfigureAwait(false);
            await LoadAvatar().ConfigureAwait(false);
            SetupGrandPrizePanel();
        }

        /// <summary>
        /// Tutorial button handler: at steps 1, 3 and 5 it skips the timed wait and calls the next
        /// step directly, without awaiting the returned task. At any other step a press does
        /// nothing. The later timer-driven call then finds _tutorialStep already past its limit and
        /// returns.
        /// </summary>
        private void TutorialClose()
        {
            Log.Info($"TutorialClose: {_tutorialStep}");
            if (_tutorialStep == 1)
            {
                ProcessToTutorial2();
            }
            else if (_tutorialStep == 3)
            {
                ProcessToTutorial4();
            }
            else if (_tutorialStep == 5)
            {
                ProcessToTutorial6();
            }
        }

        /// <summary>
        /// Runs the finished-map animation first and then the tutorial; each returns at once when
        /// its case does not apply.
        /// </summary>
        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync();

            await FinishMap().ConfigureAwait(false);
            await ContinueTutorial().ConfigureAwait(false);
        }

        /// <summary>
        /// Starts the tutorial at step 1, then moves on by itself after TutorialStepDuration unless
        /// a button press already did. When the operation is not a tutorial it returns early
        /// without waiting.
        /// </summary>
        private async Task ContinueTutorial()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (Operation.IsTutorial)
                {
                    SetTutorialStep(1);
                    View.Tutorial.tutorial_tutorial_2();
                }
                else
                {
                    return;
                }
            }
            finally
            {
                _semaphoreSlim.Release();
            }

            // The wait sits outside the semaphore so that TutorialClose can advance the step
            // during it.
            await GameTimer.Wait(_featureManager.TutorialStepDuration);
            await ProcessToTutorial2();
        }

        /// <summary>
        /// Each ProcessToTutorialN follows one pattern. Under the semaphore it goes on only if the
        /// operation is not completed, the tutorial is in the expected state and _tutorialStep is
        /// below N. It then sets the step, plays the next state, releases, waits and chains to N+1.
        /// Example: a press at step 1 sets step 2; when the timer later calls here, the check 2
        /// &lt; 2 fails and that path stops.
        /// </summary>
        private async Task ProcessToTutorial2()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                // IsTutorialState matches by prefix, so "tutorial_2" is also true in
                // "tutorial_2_end"; the step check is what keeps this step from running twice.
                if (!Operation.IsCompleted && IsTutorialState("tutorial_2") && _tutorialStep < 2)
                {
                    SetTutorialStep(2);
                    View.Tutorial.tutorial_tutorial_2_end();
                }
                else
                {
                    return;
                }
            }
            finally
            {
                _semaphoreSlim.Release();
            }

            await GameTimer.Wait(1000);
            await ProcessToTutorial3();
        }

        private async Task ProcessToTutorial3()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (!Operation.IsCompleted && IsTutorialState("tutorial_2_end") && _tutorialStep < 3)
                {
                    View.grandPrizePanel_showPanel();
                    View.flag_flagTutorial();
                    // The semaphore stays held through this delay. A button press during it finds
                    // step 2, which TutorialClose ignores.
                    await Task.Delay(2000);
                    SetTutorialStep(3);
                    View.Tutorial.tutorial_tutorial_3();
                }
                else
                {
                    return;
                }
            }
            finally
            {
                _semaphoreSlim.Release();
            }

            await GameTimer.Wait(_featureManager.TutorialStepDuration);
            await ProcessToTutorial4();
        }

        private async Task ProcessToTutorial4()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (!Operation.IsCompleted && IsTutorialState("tutorial_3") && _tutorialStep < 4)
                {
                    SetTutorialStep(4);
                    View.Tutorial.tutorial_tutorial_3_end();
                }
                else
                {
                    return;
                }
            }
            finally
            {
                _semaphoreSlim.Release();
            }
            await GameTimer.Wait(1000);
            await ProcessToTutorial5();
        }

        private async Task ProcessToTutorial5()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (!Operation.IsCompleted && IsTutorialState("tutorial_3_end") && _tutorialStep < 5)
                {
                    SetTutorialStep(5);
                    View.Tutorial.tutorial_tutorial_4();
                }
                else
                {
                    return;
                }
            }
            finally
            {
                _semaphoreSlim.Release();
            }
            await GameTimer.Wait(_featureManager.TutorialStepDuration);
            await ProcessToTutorial6();
        }

        private async Task ProcessToTutorial6()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (!Operation.IsCompleted && IsTutorialState("tutorial_4") && _tutorialStep < 6)
                {
                    SetTutorialStep(6);
                    View.Tutorial.tutorial_tutorial_4_end();
                }
                else
                {
                    return;
                }
            }
            finally
            {
                _semaphoreSlim.Release();
            }
            await GameTimer.Wait(1000);
            await ProcessToTutorial7();
        }

        /// <summary>
        /// Last step: shows the fun fact for Australia. Once that operation returns and the
        /// semaphore is released, the globe completes with Continent.None.
        /// </summary>
        private async Task ProcessToTutorial7()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();
                if (!Operation.IsCompleted && IsTutorialState("tutorial_4_end") && _tutorialStep < 7)
                {
                    SetTutorialStep(7);
                    await Operation.Context.StartOperation<FantasticRaceFunFactOperation>(Continent.Australia).ConfigureAwait(false);
                }
                else
                {
                    return;
                }
            }
            finally
            {
                _semaphoreSlim.Release();
            }
            Operation.Complete(Continent.None);
        }

        private void SetTutorialStep(int tutorialStep)
        {
            Log.Info($"_tutorialStep = {_tutorialStep}");
            _tutorialStep = tutorialStep;
        }

        /// <summary>
        /// True when any active state of the tutorial node has an id starting with the given text;
        /// a null id counts as no match.
        /// </summary>
        private bool IsTutorialState(string tutorialStep)
        {
            return View.Tutorial.Tutorial.AnyActiveStateMarshal(st => st.Id?.StartsWith(tutorialStep) == true);
        }

        /// <summary>
        /// Plays the completion of Operation.FinishedMap and then completes with Continent.None.
        /// Nodes are taken from ContinentsDictionary by position, so it must enumerate in the same
        /// order as state.Maps. Example: finished index 2 sends "collected_3", marks continent 2
        /// Completed and gives continent 3 prizeOn and YouAreHere, then opens its fun fact. For the
        /// last of five maps (index 4), index 5 is out of range, so the marker goes nowhere and no
        /// fun fact opens.
        /// </summary>
        private async Task FinishMap()
        {
            if (Operation.FinishedMap == null) return;

            var state = _featureManager.State;
            var finishedMapIndex = state.Maps.IndexOf(Operation.FinishedMap);
            var finishedContinentKvp = View.ContinentsDictionary.ElementAt(finishedMapIndex);
            var finishedContinentNode = finishedContinentKvp.Value;

            var nextMapIndex = finishedMapIndex + 1;

            await Task.Delay(1500);
            View.FlagCollected.SendEventIfNeeded($"collected_{nextMapIndex}");

            await Task.Delay(2000);
            finishedContinentNode.SendEventIfNeeded("Completed");
            finishedContinentNode.SendEventIfNeeded("prizeOff");
            finishedContinentNode.SendEventIfNeeded("YouNoAreHere");

            var hasNextMap = View.ContinentsDictionary.Count > nextMapIndex;
            if (hasNextMap)
            {
                var nextContinentKvp = View.ContinentsDictionary.ElementAt(nextMapIndex);
                var nextContinentNode = nextContinentKvp.Value;
                nextContinentNode.SendEventIfNeeded("prizeOn");
                nextContinentNode.SendEventIfNeeded("YouAreHere");
            }
            else
            {
                View.YouAreHere_nowhere();
            }

            await Task.Delay(1500);
            if (hasNextMap)
            {
                var nextContinentKvp = View.ContinentsDictionary.ElementAt(nextMapIndex);
                await Operation.Context.StartOperation<FantasticRaceFunFactOperation>(nextContinentKvp.Key).ConfigureAwait(false);
            }

            Operation.Complete(Continent.None);
        }

        /// <summary>
        /// Marks continents relative to the current map index. Those before it get Completed; the
        /// current one gets its prize, plus YouAreHere outside the tutorial; later ones get only
        /// their prize. Every continent's buttons are wired. Example: index 2 gives Completed on 0
        /// and 1, the marker on 2, and prizes on 2 to 4.
        /// </summary>
        private async Task SetupContinents()
        {
            var state = _featureManager.State;
            if (state == null) return;

            // Exactly five maps are expected. Any other count logs an error and leaves the
            // continents unmarked and their buttons unsubscribed.
            var continentsCount = 5;
            if (state.Maps.Count != continentsCount)
            {
                Log.Error($"Maps.Count does not equal {continentsCount}");
                return;
            }


            // With a finished map, that map's own index is used, so the scene starts where it was
            // before FinishMap animates the move. A missing MapIndex counts as 0.
            var currentMapIndex = Operation.FinishedMap != null
                ? state.Maps.IndexOf(Operation.FinishedMap)
                : state.MapIndex.GetValueOrDefault();
            for (var i = 0; i < state.Maps.Count; i++)
            {
                var continentKvp = View.ContinentsDictionary.ElementAt(i);
                var continentNode = continentKvp.Value;
                var continentName = continentKvp.Key;

                var map = state.Maps[i];
                if (i < currentMapIndex)
                {
                    continentNode.SendEventIfNeeded("Completed");
                }
                else if (i == currentMapIndex)
                {
                    SetupContinentPrize(continentNode, map);
                    if (!Operation.IsTutorial)
                    {
                        continentNode.SendEventIfNeeded("YouAreHere");
                    }
                }
                else
                {
                    SetupContinentPrize(continentNode, map);
                }

                SubscribeToContinentButtons(continentNode, continentName);
            }
        }


        /// <summary>
        /// Shows the prize marker except in the tutorial, then writes the rounded coin amount into
        /// the node's winText; a missing RewardValue counts as 0.
        /// </summary>
        private void SetupContinentPrize(Node continentNode, Network.Api.Fanrace.Dto.FantasticRaceMapDTO map)
        {
            if (!Operation.IsTutorial)
            {
                continentNode.SendEventIfNeeded("prizeOn");
            }

            var winText = continentNode.FindById<BitmapTextNode>("winText");
            // The prize shown is the coin reward of the map's last Station step. With no Station
            // step, the text is left as it is.
            var step = map.Steps.LastOrDefault(p => p.Type == FantasticRaceStepType.Station.GetDescription());
            var reward = step?.Rewards
                .FirstOrDefault(p => p.RewardCurrency == FantasticRaceRewardType.Coins.GetDescription());
            if (reward == null) return;

            var value = reward.RewardValue.GetValueOrDefault();
            winText.Text = NumberFormatter.FormatLongCoins1K(Math.Round(value));
        }

        /// <summary>
        /// Sets the grand prize text, showing a missing GrandPrize as 0. It then puts the flag in
        /// its "recovery_collected_N" state for the current index, for example 2 gives
        /// "recovery_collected_2"; FinishMap later sends "collected_3". In the tutorial,
        /// ProcessToTutorial3 reveals the panel instead.
        /// </summary>
        private void SetupGrandPrizePanel()
        {
            var state = _featureManager.State;
            if (state == null) return;

            if (!Operation.IsTutorial)
            {
                View.grandPrizePanel_showPanel();
            }
            var grandPrize = state.GrandPrize.GetValueOrDefault();
            View.GrandPrizePanelwinText.Text = NumberFormatter.FormatLongCoins1K(Math.Round(grandPrize));

            var mapIndex = Operation.FinishedMap != null
                ? state.Maps.IndexOf(Operation.FinishedMap)
                : state.MapIndex.GetValueOrDefault();
            View.FlagCollected.SendEventIfNeeded($"recovery_collected_{mapIndex}");
        }

        /// <summary>
        /// Requests an avatar icon for the current user, sized to the AvatarHolder node's bounds,
        /// and hands it to the view, which inserts it on the game thread.
        /// </summary>
        private async Task LoadAvatar()
        {
            var avatarHolder = View.FindById("AvatarHolder");
            var avatarSize = avatarHolder.BoundingRect.Size;

            var avatarNode = await _userAvatarSceneProvider.GetIconNode(
                    _userInfoHolder.User.SocialId,
                    _userInfoHolder.User.UserId,
                    avatarSize,
                    avatarId: _profileResponse.AvatarId?.ToString())
                .ConfigureAwait(false);
            View.SetAvatar(avatarNode, avatarHolder);
        }

        /// <summary>
        /// Finds the continent's buttons by probing the ids "&lt;description&gt;Btn_0",
        /// "&lt;description&gt;Btn_1" and so on, and sends each button's clicks to
        /// ContinentClicked. The first missing id ends the search, because continue jumps to the
        /// while check, which fails for null.
        /// </summary>
        private void SubscribeToContinentButtons(Node continentNode, Continent continent)
        {
            var i = 0;
            ButtonNode buttonNode;
            do
            {
                var name = continent.GetDescription();
                buttonNode = continentNode.FindById<ButtonNode>($"{name}Btn_{i++}");
                if (buttonNode == null) continue;
                // buttonNode is shared across passes, so each pass takes a local copy to give
                // every lambda its own button to subscribe and unsubscribe.
                var button = buttonNode;
                SetupEventHandler(act => button.Clicked += act, act => button.Clicked -= act, () => ContinentClicked(continent));
            } while (buttonNode != null);
        }

        /// <summary>
        /// Ignored during the tutorial or when there is no state. A continent beyond the current
        /// map index opens the locked popup as a child operation, given the current and clicked
        /// continents. The current continent or an earlier one completes the globe with it.
        /// Example: with current index 1, clicking index 3 opens the locked popup, while clicking 0
        /// or 1 completes.
        /// </summary>
        private async Task ContinentClicked(Continent continent)
        {
            if (Operation.IsTutorial) return;

            var state = _featureManager.State;
            if (state == null) return;

            var currentMapIndex = state.MapIndex.GetValueOrDefault();
            var clickedMapIndex = _featureManager.Continents.IndexOf(continent);

            if (clickedMapIndex > currentMapIndex)
            {
                var currentContinent = _featureManager.Continents[currentMapIndex];
                await Operation.Context.StartChildOperation<FantasticRaceLockedOperation>(
                    currentContinent, continent).ConfigureAwait(false);
            }
            else
            {
                Operation.Complete(continent);
            }
        }

        private void EndFeature()
        {
            Operation.Complete(Continent.None);
        }

        /// <summary>
        /// Opens the info popup as a child operation over the globe.
        /// </summary>
        private async Task InfoClicked()
        {
            await Operation.Context.StartChildOperation<FantasticRaceInfoOperation>().ConfigureAwait(false);
        }

        private void CloseClicked()
        {
            Operation.Complete(Continent.None);
        }
    }
}
