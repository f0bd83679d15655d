/*
 * Runs the board screen of a timed board game. On initialization it reads the game state from the
 * gold adventure service and draws the map prizes, free spins, wilds, wheel sectors, round label
 * and avatar tile, then wires the view buttons and the service's state-updated event. On start it
 * begins a countdown refresh, may run an adventure-complete child operation, and then shows either
 * a tutorial or a short tooltip. A spin holds the service's refresh semaphore while it calls the
 * service, plays the wheel, avatar walk and prize fly animations, and then writes the win into the
 * shared state before redrawing. A cell index of -1 ends the round: the round reward is collected
 * in parallel, and on success a round-complete child operation runs, this operation completes and
 * a reward flow starts.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Avatars;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews;
using Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Solrivex.Network.Api.BoardGame.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.UserService.Dto;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
// ReSharper disable ConditionIsAlwaysTrueOrFalse
// ReSharper disable ExpressionIsAlwaysNull
// ReSharper disable IdentifierTypo
// ReSharper disable RedundantSuppressNullableWarningExpression
namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGameBoardController : OperationControllerBase<GoldAdventureGameBoardOperation, GoldAdventureGameBoardView>
    {
        /// <summary>
        /// Delay shared by several particle waits and used as the Duration of the prize fly
        /// interpolation, so the fly and the waits around it stay in step.
        /// </summary>
        private const int ParticlesFlyDuration = 1000;
        private readonly IGoldAdventureGameService _goldAdventureGameService;
        private readonly IGoldAdventureGameClientEvents _goldAdventureGameClientEvents;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IProfileService _profileService;
        private readonly IClientProperties _clientProperties;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IStoredProperties _storedProperties;
        private readonly IViewFactory _viewFactory;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IFeatureFactory _featureFactory;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;
        /// <summary>
        /// Loaded in OnInitializeAsync before LoadAvatar runs, because LoadAvatar reads AvatarId
        /// from it.
        /// </summary>
        private UserLocalProfileResponse _profileResponse;
        /// <summary>
        /// Set to true when OnStartAsync begins the tutorial. Cleared when ShowAfterSpinTutorial
        /// finishes, or in OnStopAsync while the stored tutorial flag is still unset.
        /// </summary>
        public bool TutorialShown { get; private set; }
        /// <summary>
        /// Read from client properties on every access, with 4000 as the fallback. Step 1 has no
        /// duration because it stays up until the player spins, and OnSpinButtonClicked ends it.
        /// </summary>
        private int TutorialStep0Duration => _clientProperties.Get("goldAdventureGame.tutorial.step0Duration", 4000);
        private int TutorialStep2Duration => _clientProperties.Get("goldAdventureGame.tutorial.step2Duration", 4000);
        private int TutorialStep3Duration => _clientProperties.Get("goldAdventureGame.tutorial.step3Duration", 4000);
        private int TutorialStep4Duration => _clientProperties.Get("goldAdventureGame.tutorial.step4Duration", 4000);
        private int TutorialStep5Duration => _clientProperties.Get("goldAdventureGame.tutorial.step5Duration", 4000);
        private int SpinMessageShowDuration => _clientProperties.Get("goldAdventureGame.adventureMap.spinMessageShowDuration", 2000);
        /// <summary>
        /// Each tick calls OnRefreshTimerElapsed. The handler is attached in OnStartAsync and
        /// detached in OnStopAsync.
        /// </summary>
        private readonly GameTimer _refreshTimer = new GameTimer(1000f, 1000f);
        /// <summary>
        /// Tile index the avatar is drawn on; -1 means the start position before the first tile. It
        /// is reset from the state by SetAvatarPosition and advanced one tile at a time by
        /// MoveAvatarToPosition.
        /// </summary>
        private int _currentAvatarPosition;
        /// <summary>
        /// Maps each wheel sector index to the number SetupWheel shows on it, e.g. sector 0 shows 1
        /// and sector 4 shows 5.
        /// </summary>
        private readonly Dictionary<int, int> SpinWheelValues = new Dictionary<int, int>
        {
            {0,1},
            {1,2},
            {2,3},
            {3,4},
            {4,5}
        };
        /// <summary>
        /// Set when the tutorial starts. It makes the next spin close tutorial step 1 and then play
        /// steps 2 to 5 on the tile that was reached. It is cleared after that spin so this happens
        /// once.
        /// </summary>
        private bool _needTutorialAfterSpin;
        /// <summary>
        /// Both flying fields stay null unless the state exists at initialization. The spin handler
        /// that reaches ShowFlyAnimation is wired only after they are created, which is why that
        /// method uses them with the null-forgiving operator.
        /// </summary>
        private ActionActivator? _flyingActionActivator;
        private BoardGameFlyParticlesViewBase? _flyingScene;
        public GoldAdventureGameBoardController(GoldAdventureGameBoardView view, GoldAdventureGameBoardOperation operation,
                                                IGoldAdventureGameService goldAdventureGameService,
                                                IGoldAdventureGameClientEvents goldAdventureGameClientEvents,
                                                IUserAvatarSceneProvider userAvatarSceneProvider,
                                                IUserInfoHolder userInfoHolder,
                                                IProfileService profileService,
                                                IClientProperties clientProperties,
                                                IDefaultSceneLoaderConfiguration defaultSceneLoader,
                                                IBundleItemParameterHelper parameterHelper,
                                                IFlowCoordinator flowCoordinator,
                                                IStoredProperties storedProperties,
                                                IViewFactory viewFactory,
                                                IBalanceUpdater balanceUpdater,
                                                IFeatureFactory featureFactory,
                                                ICelebrateWithFriendsService celebrateWithFriendsService)
            : base(view, operation)
        {
            _goldAdventureGameService = goldAdventureGameService;
            _goldAdventureGameClientEvents = goldAdventureGameClientEvents;
            _userAvatarSceneProvider = userAvatarSceneProvider;
            _userInfoHolder = userInfoHolder;
            _profileService = profileService;
            _clientProperties = clientProperties;
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _flowCoordinator = flowCoordinator;
            _storedProperties = storedProperties;
            _viewFactory = viewFactory;
            _balanceUpdater = balanceUpdater;
            _featureFactory = featureFactory;
            _celebrateWithFriendsService = celebrateWithFriendsService;
        }

        protected override async Task OnInitializeAsync()
        {
            // With no game state there is nothing to draw, so the operation completes at once and
            // no handlers are wired.
            if (_goldAdventureGameService.State == null)
            {
                Operation.Complete(VoidType.Value);
                return;
            }

            _profileResponse = await _profileService.GetLocalUserProfile().ConfigureAwait(false);

            // The particle scene is created once, kept hidden, and moved and shown by
            // ShowFlyAnimation for each non-coin prize.
            _flyingScene = _viewFactory.CreateView<BoardGameFlyParticlesViewBase>();
            _flyingScene.Initialize();
            _flyingScene.DrawOrder = int.MaxValue;
            _flyingScene.Modes_Modes_hide();
            View.AddChild(_flyingScene);
            _flyingActionActivator = new ActionActivator(View.Game);

            // Order matters: SetupMap puts a prize on every tile, and SetAvatarPosition then hides
            // the prize on the avatar's own tile.
            SetupMap();
            SetupFreeSpins();
            SetupWheel();
            SetRound();
            LoadAvatar();
            SetAvatarPosition();
            
            SetupEventHandler(act => View.spinBtnClicked += act,
                act => View.spinBtnClicked -= act,
                OnSpinButtonClicked);

            SetupEventHandler(act => View.infoBtnClicked += act,
                act => View.infoBtnClicked -= act,
                InfoClicked);
            
            SetupActionEventHandler(act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                OnCloseBtnClicked);

            SetupEventHandler(act => _goldAdventureGameService.StateUpdated += act,
                act => _goldAdventureGameService.StateUpdated -= act,
                OnStateUpdated);

            // The Displayed event is reported only after setup and wiring succeed; the early exit
            // for missing state sends nothing.
            _goldAdventureGameClientEvents.GameBoard(GoldAdventureGameBoardEventValue.Displayed);
        }

        /// <summary>
        /// Completes the board when the service clears the state or the countdown reaches zero
        /// (TotalSeconds of 0 counts), then checks for newly received friend gifts.
        /// </summary>
        private async Task OnStateUpdated()
        {
            if (_goldAdventureGameService.State == null || _goldAdventureGameService.TimeToEnd.TotalSeconds <= 0)
            {
                Operation.Complete(VoidType.Value);
                await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
            }
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync();
            View.Active = true;
            // The timer is stopped before the handler is attached and started again. The direct
            // call paints the countdown right away instead of waiting for the first tick.
            _refreshTimer.Stop();
            _refreshTimer.Elapsed += OnRefreshTimerElapsed;
            _refreshTimer.Start();
            OnRefreshTimerElapsed();

            // A finished adventure plays its completion child operation with the background sound
            // paused. Both completion flags are then cleared so the flow does not replay on the
            // next start.
            if (_goldAdventureGameService.AdventureCompleted)
            {
                View.bgSound_bgSound_stop();
                await Operation.Context.StartChildOperation<GoldAdventureGameCompleteAdventureOperation>().ConfigureAwait(false);
                View.bgSound_bgSound_play();
                _goldAdventureGameService.RoundCompleted = false;
                _goldAdventureGameService.AdventureCompleted = false;
            }
            
            // The tutorial needs available spins because step 1 points at the spin button. Its
            // step chain is not awaited, so OnStartAsync returns while the steps play.
            if (IsTutorialNeeded() && _goldAdventureGameService.State?.BoardGameProgress?.SpinsCount > 0)
            {
                _goldAdventureGameClientEvents.GameBoard(GoldAdventureGameBoardEventValue.Tutorial);
                TutorialShown = true;
                _needTutorialAfterSpin = true;
                View.Modes_tutorial_0();
                GameTimer.Wait(TutorialStep0Duration).ContinueWith(async obj =>
                {
                    View.Modes_tutorial_0_end();
                    await GameTimer.Wait(500).ConfigureAwait(false);
                    View.Modes_tutorial_1();
                    await GameTimer.Wait(ParticlesFlyDuration).ConfigureAwait(false);
                    View.spinParticles_spinParticles_show();
                });
            }
            else
            {
                // With spins left, the turn tooltip is shown for SpinMessageShowDuration, then the
                // spin particles appear 300 later; the chain is not awaited.
                if (_goldAdventureGameService.State.BoardGameProgress?.SpinsCount > 0)
                {
                    View.tooltips_tooltips_turn_show();
                    GameTimer.Wait(SpinMessageShowDuration).ContinueWith(async obj =>
                    {
                        View.tooltips_tooltips_turn_hide();
                        await GameTimer.Wait(300).ConfigureAwait(false);
                        View.spinParticles_spinParticles_show();
                    });
                }
                else
                {
                    // With no spins left, the keep-playing tooltip is shown. If a round was just
                    // completed, the temple animation plays once after it and the RoundCompleted
                    // flag is cleared.
                    View.tooltips_tooltips_keePlay_show();
                    GameTimer.Wait(SpinMessageShowDuration).ContinueWith(async obj =>
                    {
                        View.tooltips_tooltips_keePlay_hide();
                        if (_goldAdventureGameService.RoundCompleted)
                        {
                            await GameTimer.Wait(500).ConfigureAwait(false);
                            View.templeAnim_templeAnim_show();
                            _goldAdventureGameService.RoundCompleted = false;
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Whenever the board stops while the stored flag is still unset, the flag is saved for the
        /// user, whether or not the tutorial ran. From then on IsTutorialNeeded returns false.
        /// </summary>
        protected override async Task OnStopAsync()
        {
            _refreshTimer.Elapsed -= OnRefreshTimerElapsed;
            _refreshTimer.Stop();
            await base.OnStopAsync().ConfigureAwait(false);
            if (IsTutorialNeeded())
            {
                TutorialShown = false;
                await _storedProperties.SaveProperty("goldAdventureGame.tutorialShown", "true", BelongsTo.User).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// True only when the tutorial is enabled (default true) and the stored flag reads exactly
        /// "false", which is also the value used when nothing is stored. Any other stored text
        /// turns the tutorial off.
        /// </summary>
        private bool IsTutorialNeeded()
        {
            return _clientProperties.Get("goldAdventureGame.tutorial.enabled", true) &&
                   _storedProperties.GetClientProperty("goldAdventureGame.tutorialShown", "false") == "false";
        }

        /// <summary>
        /// A negative remaining time leaves the last text on screen. Below the flashing threshold
        /// (default 24 hours) the timer switches to last_day_timer; for example, 20 hours left
        /// flashes and 30 hours left does not.
        /// </summary>
        private void OnRefreshTimerElapsed()
        {
            var timeToEnd = _goldAdventureGameService.TimeToEnd;
            if (timeToEnd.TotalSeconds >= 0)
            {
                View.Timer.Text = TimeUtils.FormatFeatureTimer(timeToEnd);
                View.TimerStates.SendEvent(timeToEnd.TotalHours < _clientProperties.Get("goldAdventureGame.timer.flashingTimerHoursToEnd", 24) ? "last_day_timer" : "default_timer");
            }
        }

        /// <summary>
        /// Steps without an Id cannot be addressed on the view, so they are skipped.
        /// </summary>
        private void SetupMap()
        {
            foreach (var step in _goldAdventureGameService.State!.Map.Steps)
            {
                if (!step.Id.HasValue)
                {
                    continue;
                }
                View.SetMapStepPrize(step.Id!.Value, step.Prize);
            }
        }

        /// <summary>
        /// A missing free spin count is shown as 0. This method runs again after each win, so the
        /// count and wilds reflect the state that AddWinToState changed. The compensation reward is
        /// set up only on round 3.
        /// </summary>
        private void SetupFreeSpins()
        {
            if (_goldAdventureGameService.State != null)
            {
                View.FsWinTxt.Text = NumberFormatter.Format(_goldAdventureGameService.State.CurrentFreeSpinsCount.GetValueOrDefault(), 2);
                View.SetWilds(_goldAdventureGameService.State.WildReels, _goldAdventureGameService.State.MultiplierToPosition);
                if (_goldAdventureGameService.State.Map.RoundNumber == 3)
                {
                    SetupCompensation(_goldAdventureGameService.State.RewardCompensation);
                }
            }
        }

        /// <summary>
        /// Only the first gift is shown. If its item scene loads, the view switches to the
        /// single-booster layout. The amount text is hidden when any feature lists that currency
        /// type in DisabledAmountCollectibleType. With no gift, or a scene that fails to load, the
        /// regular layout is used.
        /// </summary>
        private void SetupCompensation(CompensationDTO? compensation)
        {
            if (compensation?.Gifts != null && compensation.Gifts.Count > 0)
            {
                var currencyType = compensation.Gifts[0].CurrencyType;
                var itemView = _defaultSceneLoader.LoadDefaultScene("universal_item", currencyType);
                if (itemView != null)
                {
                    itemView.Initialize();
                    _parameterHelper.SetGeneralCollectibleItem(currencyType, itemView, compensation.Gifts[0].CurrencyParams, compensation.Gifts[0].Value.GetValueOrDefault());
                    // The view changes run through ContextMarshaller for View.Game. This method is
                    // reached after an await configured with ConfigureAwait(false).
                    ContextMarshaller.Marshal(View.Game, () =>
                    {
                        View.BoosterCount.Text = _parameterHelper.GetCountText(compensation.Gifts[0]);
                        View.BoosterHolder.AddChild(itemView);
                        View.winController_one_booster_Sync(false);
                        var feature = _featureFactory.GetFeatures().FirstOrDefault(feature => (feature.DisabledAmountCollectibleType != null) && feature.DisabledAmountCollectibleType.Contains(currencyType));
                        if (feature != null)
                        {
                            View.BoosterCount.Hidden = true;
                        }
                    });
                }
                else
                {
                    View.winController_regular_Sync(true);
                }
            }
            else
            {
                View.winController_regular_Sync(true);
            }
        }

        /// <summary>
        /// The spin button is enabled only when SpinsCount is above zero; missing progress disables
        /// it. The method runs again after every spin to re-read the count from the service's
        /// state.
        /// </summary>
        private void SetupWheel()
        {
            foreach (var condition in SpinWheelValues)
            {
                View.SetSpinSectorValue(condition.Key, condition.Value);
            }
            if (_goldAdventureGameService.State?.BoardGameProgress?.SpinsCount > 0)
            {
                View.EnableSpinButton();
            }
            else
            {
                View.DisableSpinButton();
            }
        }

        private void SetRound()
        {
            // Shows the current round and the next one; a missing round number shows as 0 and 1.
            View.SetRound(_goldAdventureGameService.State!.Map.RoundNumber.GetValueOrDefault(), _goldAdventureGameService.State.Map.RoundNumber.GetValueOrDefault() + 1);
        }
        
        /// <summary>
        /// Not awaited by OnInitializeAsync, so the avatar icon may appear after the rest of the
        /// board.
        /// </summary>
        private async void LoadAvatar()
        {
            var ic = await _userAvatarSceneProvider.GetIconNode(_userInfoHolder.User.SocialId, _userInfoHolder.User.UserId, View.AvatarSize, avatarId: _profileResponse.AvatarId?.ToString()).ConfigureAwait(false);
            View.SetAvatar(ic);
        }

        private void SetAvatarPosition()
        {
            // A missing position reads as 0. The value -1 puts the avatar in the start state. Any
            // other value sends a step event, e.g. 3 sends "step_3", and hides the prize on that
            // tile.
            _currentAvatarPosition = _goldAdventureGameService.State!.Position.GetValueOrDefault();
            if (_currentAvatarPosition == -1)
            {
                View.avatarController_step_start();
            }
            else
            {
                View.AvatarController.StateMachine.SendEvent(new ParamEvent<string>($"step_{_currentAvatarPosition}"));
                View.HideMapPrize(_currentAvatarPosition);
            }
        }

        /// <summary>
        /// Spins only while the view reports spin enabled. The service's refresh semaphore is held
        /// for the whole spin, so other users of that semaphore wait until the state edits here are
        /// done; it is released in finally.
        /// </summary>
        private async Task OnSpinButtonClicked()
        {
            if (View.SpinEnabled)
            {
                await _goldAdventureGameService.RefreshStateSemaphore.WaitAsync().ConfigureAwait(false);
                try
                {
                    _goldAdventureGameClientEvents.GameBoard(GoldAdventureGameBoardEventValue.Spin);
                    View.DisableSpinButton();
                    View.DisableInteractions();
                    if (_needTutorialAfterSpin)
                    {
                        View.Modes_tutorial_1_end();
                    }
                    View.SpinWheel();
                    View.wheelSound_wheelSound_play();
                    var spinResult = await _goldAdventureGameService.DoSpin().ConfigureAwait(false);
                    // Used only when the spin ends the round, so the later round-end code can wait
                    // for the reward that is collected in the background.
                    TaskCompletionSource<BoardGameRewardDTO?>? rewrdCompletionSource =  new TaskCompletionSource<BoardGameRewardDTO?>();
                    
                    if (spinResult != null && spinResult.CellIndex == -1)
                    {
                        //Collect round reward runs async as it doesn't need to view reward after spin.
                        _ = Task.Run(async () =>
                        {
                            // A failed collection resolves the source with null, so the round-end
                            // await does not hang and the round-complete flow is skipped.
                            try
                            {
                                var roundReward = await _goldAdventureGameService.CollectRoundReward().ConfigureAwait(false);
                                rewrdCompletionSource.SetResult(roundReward);
                            }
                            catch (Exception)
                            {
                                rewrdCompletionSource.TrySetResult(null);
                            }
                        });
                    }
                    
                    // The wheel spins for at least this delay, even if the service answers sooner.
                    await GameTimer.Wait(ParticlesFlyDuration).ConfigureAwait(false);
                    // With no result, the wheel stops on value 0, interactions come back, and no
                    // state or avatar change is made.
                    if (spinResult == null)
                    {
                        await View.StopWheel(0).ConfigureAwait(false);
                        
                        View.EnableInteractions();
                        return;
                    }

                    if (spinResult.UpdatedUser != null)
                    {
                        await _userInfoHolder.UpdateUserInfoSafe(spinResult.UpdatedUser.User).ConfigureAwait(false);
                    }
                    
                    // Order matters: the wheel stops on the value, the avatar walks, the prize
                    // animates, and only then is the win written into the state and the reels
                    // redrawn.
                    await View.StopWheel(spinResult.SpinValue.GetValueOrDefault()).ConfigureAwait(false);
                    View.wheelSound_wheelSound_stop();
                    await MoveAvatarToPosition(spinResult.CellIndex.GetValueOrDefault()).ConfigureAwait(false);
                    await AnimateWin(spinResult).ConfigureAwait(false);
                    await ApplyWinToReels(spinResult).ConfigureAwait(false);
                    
                    // The tutorial continues 2000 after the win animations, pointing at the tile
                    // that was reached.
                    if (_needTutorialAfterSpin)
                    {
                        _needTutorialAfterSpin = false;
                        await GameTimer.Wait(2000);
                        await ShowAfterSpinTutorial(spinResult.CellIndex.GetValueOrDefault()).ConfigureAwait(false);
                    }

                    SetupWheel();

                    // At round end the code waits for the background collection. On success, the
                    // round-complete child operation runs, this operation completes,
                    // PrizeSpinsIsAboutToStart is set and the reward flow starts. The map, round
                    // and avatar are redrawn from the state either way.
                    if (spinResult.CellIndex.GetValueOrDefault() == -1)
                    {
                        BoardGameRewardDTO? collectResult = await rewrdCompletionSource.Task.ConfigureAwait(false);
                        if (collectResult != null)
                        {
                            View.bgSound_bgSound_stop();
                            await Operation.Context.StartChildOperation<GoldAdventureGameCompleteRoundOperation>().ConfigureAwait(false);
                            Operation.Complete(VoidType.Value);                            
                            _goldAdventureGameService.PrizeSpinsIsAboutToStart = true;
                            _flowCoordinator.StartAction("goldAdventureGame.reward");
                        }
                        SetupMap();
                        SetRound();
                        SetAvatarPosition();
                    }
                }
                finally
                {
                    _goldAdventureGameService.RefreshStateSemaphore.Release();
                }
                View.EnableInteractions();
            }
            else
            {
                // Clicks while spinning is disabled animate the wheel and show the keep-playing
                // tooltip for SpinMessageShowDuration.
                View.wheelController_wheelController_anim();
                View.tooltips_tooltips_keePlay_show();
                GameTimer.Wait(SpinMessageShowDuration).ContinueWith(obj => View.tooltips_tooltips_keePlay_hide());
            }
        }

        /// <summary>
        /// Plays tutorial steps 2 to 5, each for its configured duration, with 500 between steps.
        /// With the 4000 defaults this takes 4 × 4000 + 3 × 500 = 17500 in total.
        /// </summary>
        private async Task ShowAfterSpinTutorial(int tileIndex)
        {
            View.SetSpinTutorialPosition(tileIndex);
            View.Modes_tutorial_2();
            await GameTimer.Wait(TutorialStep2Duration).ConfigureAwait(false);
            View.Modes_tutorial_2_end();
            await GameTimer.Wait(500).ConfigureAwait(false);
            View.Modes_tutorial_3();
            await GameTimer.Wait(TutorialStep3Duration).ConfigureAwait(false);
            View.Modes_tutorial_3_end();
            await GameTimer.Wait(500).ConfigureAwait(false);
            View.Modes_tutorial_4();
            await GameTimer.Wait(TutorialStep4Duration).ConfigureAwait(false);
            View.Modes_tutorial_4_end();
            await GameTimer.Wait(500).ConfigureAwait(false);
            View.Modes_tutorial_5();
            await GameTimer.Wait(TutorialStep5Duration).ConfigureAwait(false);
            View.Modes_tutorial_5_end();
            TutorialShown = false;
        }

        /// <summary>
        /// First the prize on the tile being left is shown again, since it was hidden while the
        /// avatar stood there. The avatar then steps one tile at a time; a target of -1 walks to
        /// the highest step Id. For example, from 2 to 5 it makes three moves, and the move from 4
        /// to 5 plays the final move sound.
        /// </summary>
        private async Task MoveAvatarToPosition(int winPosition)
        {
            if (_currentAvatarPosition != -1 && _goldAdventureGameService.State.Map?.Steps != null &&
                _goldAdventureGameService.State.Map.Steps.Any(s => s.Id == _currentAvatarPosition))
            {
                View.SetMapStepPrize(_currentAvatarPosition, _goldAdventureGameService.State.Map.Steps.FirstOrDefault(s => s.Id == _currentAvatarPosition)!.Prize);
            }
            while (_currentAvatarPosition < winPosition ||
                   (winPosition == -1 && _goldAdventureGameService.State.Map?.Steps != null && _currentAvatarPosition < _goldAdventureGameService.State.Map.Steps.Max(s => s.Id)))
            {
                if (_currentAvatarPosition == winPosition - 1)
                {
                    View.moveSound_moveSound_stop();
                    View.moveSound_moveSound_playFinal();
                }
                else
                {
                    View.moveSound_moveSound_stop();
                    View.moveSound_moveSound_play();
                }
                await MoveAvatarToNextTile().ConfigureAwait(false);
                _currentAvatarPosition++;
            }

            // At round end the avatar gets one more "next" event past the last tile, followed by
            // the reel particle animation.
            if (winPosition == -1)
            {
                View.AvatarController.StateMachine.SendEvent(new ParamEvent<string>("next"));
                View.moveSound_moveSound_stop();
                View.moveSound_moveSound_play();
                await GameTimer.Wait(400).ConfigureAwait(false);
                View.reelsParticlesController_reelsParticlesController_anim();
                await GameTimer.Wait(500).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// One "next" event per tile, followed by a wait of 800 for the step animation before the
        /// position counter advances.
        /// </summary>
        private async Task MoveAvatarToNextTile()
        {
            View.AvatarController.StateMachine.SendEvent(new ParamEvent<string>("next"));
            await GameTimer.Wait(800).ConfigureAwait(false);
        }

        /// <summary>
        /// The prize is shown, and its tile prize hidden, before the fly animation; a round-end
        /// result skips all of this.
        /// </summary>
        private async Task AnimateWin(BoardGameSpinDTO spinResult)
        { 
            if (spinResult.CellIndex.GetValueOrDefault() == -1)
            {
                //No need to animate win if win is a round reward
                return;
            }
            View.SetWinPrize(spinResult.SpinResult);

            View.roadWinController_roadWinController_show();
            View.winParticles_winParticles_show();
            View.HideMapPrize(spinResult.CellIndex.GetValueOrDefault());
            await GameTimer.Wait(ParticlesFlyDuration).ConfigureAwait(false);
            await ShowFlyAnimation(spinResult);
        }

        /// <summary>
        /// COINS prizes are handed to the balance updater as a spiral from the win particles, and
        /// the method returns at once. For other types the particle scene is shown, interpolated
        /// from the win particles to a target chosen by WinType, hidden, and followed by that
        /// type's animation. A type that matches none of the branches flies to Vector2D.Zero and
        /// plays nothing after.
        /// </summary>
        private async Task ShowFlyAnimation(BoardGameSpinDTO spinResult)
        {
            var sourcePosition = View.WinParticles.GetWorldPosition();
            if (spinResult.SpinResult.WinType == "COINS")
            {
                _balanceUpdater.ResumeUpdateWithCoin(sourcePosition, CoinType.Spiral);
                return;
            }

            var destinationPosition = Vector2D.Zero;
            AbstractAction afterFlyAction = new EmptyIntervalAction(0);
            
            if (spinResult.SpinResult.WinType == "FREE_SPINS")
            {
                destinationPosition = View.FsHolder.GetWorldPosition();
                afterFlyAction = new FuncIntervalAction(() => View.fsTitle_fsTitle_anim(), true);
            }

            // Both wild types fly to the reels and play the same reel particle animation.
            if ((spinResult.SpinResult.WinType == "WILD_REEL") || (spinResult.SpinResult.WinType == "WILD"))
            {
                destinationPosition = View.ReelsParticlesController.GetWorldPosition();
                afterFlyAction = new FuncIntervalAction(() => View.reelsParticlesController_reelsParticlesController_anim(), true);
            }

            if (spinResult.SpinResult.WinType == "EXTRA_TURN")
            {
                destinationPosition = View.SpinBtn.GetNodeCenter();
                afterFlyAction = new FuncIntervalAction(() => View.spinParticles_spinParticles_show(), true);
            }

            var flyAction = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = ParticlesFlyDuration,
                    StartValue = sourcePosition,
                    EndValue = destinationPosition,
                    InterpolateFunction = Vector2D.LinearInterpolation,
                };
            flyAction.ValueChange += pos =>
                {
                    _flyingScene!.TransformModel.Position = pos;
                };
            _flyingScene!.TransformModel.Position = sourcePosition;
            _flyingActionActivator!.Action = new SequenceAction(
                                new FuncIntervalAction(() => _flyingScene!.Modes_Modes_show(), true),
                                flyAction,
                                new FuncIntervalAction(() => _flyingScene!.Modes_Modes_hide(), true),
                                afterFlyAction);
            _flyingActionActivator.Start();
            // The wait of 1050 covers the fly time of 1000. The activator is stopped 500 later
            // without this method waiting for it.
            await GameTimer.Wait(1050);
            GameTimer.Wait(500).ContinueWith(obj => { _flyingActionActivator?.Stop(); });
        }

        /// <summary>
        /// Writes the win into the service state first, because SetupFreeSpins redraws free spins
        /// and wilds from that same state.
        /// </summary>
        private async Task ApplyWinToReels(BoardGameSpinDTO spinResult)
        {
            AddWinToState(spinResult);
            SetupFreeSpins();
        }

        /// <summary>
        /// FREE_SPINS adds WinValue cut to an int, e.g. 5 held plus 3 won gives 8, and a missing
        /// count starts from the win. WILD_REEL adds the reel index once. WILD appends the position
        /// to the list for its multiplier, duplicates included; e.g. a multiplier of 2 at position
        /// 7 adds 7 under key 2. Other win types leave the state unchanged.
        /// </summary>
        private void AddWinToState(BoardGameSpinDTO spinResult)
        {
            if (spinResult.SpinResult.WinType == "FREE_SPINS")
            {
                var fsCount = (int)spinResult.SpinResult.WinValue.GetValueOrDefault();
                if (_goldAdventureGameService.State.CurrentFreeSpinsCount.HasValue)
                {
                    _goldAdventureGameService.State.CurrentFreeSpinsCount += fsCount;
                }
                else
                {
                    _goldAdventureGameService.State.CurrentFreeSpinsCount = fsCount;
                }
            }
            
            if (spinResult.SpinResult.WinType == "WILD_REEL")
            {
                if (_goldAdventureGameService.State.WildReels == null)
                {
                    _goldAdventureGameService.State.WildReels = new List<int>();
                }
                var reel = spinResult.SpinResult.WinPosition.GetValueOrDefault();
                if (!_goldAdventureGameService.State.WildReels.Contains(reel))
                {
                    _goldAdventureGameService.State.WildReels.Add(reel);
                }
            }
            
            if (spinResult.SpinResult.WinType == "WILD")
            {
                if (_goldAdventureGameService.State.MultiplierToPosition == null)
                {
                    _goldAdventureGameService.State.MultiplierToPosition = new Dictionary<int, List<int>>();
                }
                var multiplier = (int)spinResult.SpinResult.WinValue.GetValueOrDefault();
                if (!_goldAdventureGameService.State.MultiplierToPosition.ContainsKey(multiplier))
                {
                    _goldAdventureGameService.State.MultiplierToPosition[multiplier] = new List<int>();
                }
                _goldAdventureGameService.State.MultiplierToPosition[multiplier].Add(spinResult.SpinResult.WinPosition.GetValueOrDefault());
            }
        }

        /// <summary>
        /// Reports the Info event and returns the info popup child operation's task, so the handler
        /// finishes when that operation does.
        /// </summary>
        private Task InfoClicked()
        {
            _goldAdventureGameClientEvents.GameBoard(GoldAdventureGameBoardEventValue.Info);
            return Operation.Context.StartChildOperation<GoldAdventureGameInfoPopupOperation>();

        }

        /// <summary>
        /// Completes the board first, then starts the gift check without awaiting it.
        /// </summary>
        private void OnCloseBtnClicked()
        {
            _goldAdventureGameClientEvents.GameBoard(GoldAdventureGameBoardEventValue.Closed);
            Operation.Complete(VoidType.Value);
            CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        /// <summary>
        /// Used by both exits, closing and the state-updated handler, to ask the
        /// celebrate-with-friends service for newly received gifts.
        /// </summary>
        public async Task CelebrateWithFriendsIfNeeded()
        {
            await _celebrateWithFriendsService.CheckForNewReceivedGifts().ConfigureAwait(false);
        }
    }
}
