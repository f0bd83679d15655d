/*
 * Drives one slot game's feature presentation by chaining extra actions onto the base game state
 * machine's state entry actions. The horizontal reel appears while the game waits for acceleration
 * to finish and disappears when acceleration starts. On stop, icons are activated, expand
 * animations run and quest progress updates. Short win lines run the credit and multiplier collect
 * animations, and the end of short win lines applies the final win and may finish a quest with a
 * map sequence. Free-spins states replay recovered horizontal-reel data, and closing the
 * end-of-free-spins popup writes a free-spins record into the current response. Decisions read the
 * game API and the current spin response, while the services taken from the container do the
 * animation work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.MapComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Common.Services;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.Api;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.Collect;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.JackpotPopup;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.EndFreeSpinsPopup;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.Progress;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166
{
    /// <summary>
    /// All behaviour is attached in the constructor through the reel stop event and
    /// InitSubscriptions, so the class needs no further set-up calls.
    /// </summary>
    internal class Game166SlotController : ExtendedSlotGameComponentProvider
    {
        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly Game166HorizontalReelController _hrController;
        private readonly IIconEnumerator _iconEnumerator;
        private readonly IGameConfigProvider _gameConfigProvider;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly IGame166ProgressComponent _progressComponent;
        private readonly IGame166CollectFeature _collectFeature;
        private readonly IGame166Api _slotApi;
        private readonly IMapFeatureComponent _mapComponent;
        private readonly Game166JackpotWinPopupController _jackPotPopupProvider;
        private readonly SlotSession _slotSession;
        /// <summary>
        /// Not readonly because the TotalWinController property fills it on first use.
        /// </summary>
        private ITotalWinController _totalWinController;
        private readonly IFeatureWinHolder _featureWinHolder;
        private readonly IBalanceUpdater _balanceUpdater;
        /// <summary>
        /// Lazy, so FastSpinsController is resolved from the container only when ApplyFinalWin
        /// first reads it, not during construction.
        /// </summary>
        private readonly Lazy<FastSpinsController> _fastSpinsController;

        /// <summary>
        /// Resolves the controller from the container on first access and caches it in the field,
        /// so later accesses reuse that one instance.
        /// </summary>
        protected ITotalWinController TotalWinController => 
            _totalWinController ?? (_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller);

        public Game166SlotController(ServiceContainer container) : base(container)
        {
            _container = container;

            _hrController = container.GetService<Game166HorizontalReelController>();
            _slotApi = container.GetService<IGame166Api>();
            _mapComponent = container.GetService<IMapFeatureComponent>();
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _gameConfigProvider = container.GetService<IGameConfigProvider>();
            _progressComponent = container.GetService<IGame166ProgressComponent>();
            _collectFeature = container.GetService<IGame166CollectFeature>();
            // The as cast leaves the field null when the registered icon provider is not
            // multi-scene; the field is only read by SwapViewReels.
            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            // Takes the popup controller held by the game-specific jackpot popup provider;
            // EndScatterActions builds its popups through it.
            _jackPotPopupProvider = (container.GetService<ISelectiveJackPotPopupProvider>() as Game166JackPotPopupProvider).ControllerPopup;
            _slotSession = container.GetService<SlotSession>();
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            _featureWinHolder = container.GetService<IFeatureWinHolder>();
            _fastSpinsController = new Lazy<FastSpinsController>(() => container.GetService<FastSpinsController>());

            // The cast to the multi-scene engine is what gives access to the ReelStoped event, the
            // additional up lines and per-cell entity lookup used below.
            _reelsEngine = (MultiSceneReelsEngineV2)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsEngine.ReelStoped += ReelStopped;
            InitSubscriptions();
        }

        /// <summary>
        /// Resets the icons on the extra rows above the visible ones each time a reel stops. Rows
        /// run from LineCount to LineCount + AdditionalUpLines - 1; with 3 lines and 2 additional
        /// rows, rows 3 and 4 are reset.
        /// </summary>
        private void ReelStopped(int reel)
        {
            for (int l = (int)_reelsEngine.ReelConfig.LineCount;
                l < _reelsEngine.ReelConfig.LineCount + _reelsEngine.InternalConfig.AdditionalUpLines; l++)
            {
                var entity = _reelsEngine.GetReelStopedEntities(reel, l, true).
                    FirstOrDefault();
                _reelsEngine.SwitchIconToDefault(entity);
            }
        }

        private void InitSubscriptions()
        {
            // Each state's existing entry action is wrapped with a LazyAction, so the game action
            // is built only when the state is entered and reads the response of that moment. Here
            // the horizontal reel appears after the existing action, and a null existing action is
            // replaced by an empty one.
            GameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
                GameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(ShowHRReel));

            GameStateMachine.Accelerate.EnterAction = new SequenceAction(
                GameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(DisapearHRReel));

            // For Init, Stop, ShortWinLines and EndShortWinLines the game action runs after the
            // existing entry action, with no null substitution.
            GameStateMachine.Init.EnterAction = new SequenceAction(
                GameStateMachine.Init.EnterAction,
                new LazyAction(InitActions));

            GameStateMachine.Stop.EnterAction = new SequenceAction(
                GameStateMachine.Stop.EnterAction,
                new LazyAction(StopActions));

            GameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                GameStateMachine.ShortWinLines.EnterAction,
                new LazyAction(ShortWinLinesAction));

            GameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(
                GameStateMachine.EndShortWinLines.EnterAction,
                new LazyAction(AfterShortWinLinesAction));

            // For EndScatter, EndFreeSpinsPopup and BeginFreeSpins the order is reversed: the game
            // action runs first, then the base entry action.
            GameStateMachine.EndScatter.EnterAction = new SequenceAction(
                new LazyAction(EndScatterActions),
                GameStateMachine.EndScatter.EnterAction);

            GameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                new LazyAction(EndFreeSpinsPopupActions),
                GameStateMachine.EndFreeSpinsPopup.EnterAction);

            GameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
                new LazyAction(BeginFreeSpinsPopup),
                GameStateMachine.BeginFreeSpins.EnterAction);

            (Container.GetService<EndFreeSpinsPopupProvider>() as Game166EndFreeSpinsPopupProvider).View.Closed += () => CreateFsInfo();
        }
        /// <summary>
        /// Runs on EndShortWinLines: applies the final win, then appends the quest finishing
        /// sequence when the API reports the quest as completed.
        /// </summary>
        private AbstractAction AfterShortWinLinesAction()
        {
            List<AbstractAction> actionList = new List<AbstractAction>();

            actionList.Add(ApplyFinalWin(CurrentResponse));

            if (_slotApi.IsQuestCompleted)
                actionList.Add(TryFinishQuest());

            if (actionList.Count == 0)
                return new EmptyIntervalAction();

            return new SequenceAction(actionList);
        }
        /// <summary>
        /// Takes the first jackpot group, or null when there is none, and defers building the popup
        /// action until the sequence reaches it.
        /// </summary>
        private AbstractAction EndScatterActions()
        {
            var actionList = new List<AbstractAction>();
            var jackpotGroup = _slotApi.GetJackpotPopupInfo().FirstOrDefault();

            actionList.Add(new LazyAction(() => _jackPotPopupProvider.BuildOnStopPopupAction(jackpotGroup)));
            return new SequenceAction(actionList);
        }

        /// <summary>
        /// When both the recovered horizontal-reel info and the recovered activated reels are
        /// non-empty, replays the horizontal reel and then swaps the visible icons to the
        /// ViewReturn layout. The leading empty action keeps the sequence non-empty.
        /// </summary>
        private AbstractAction EndFreeSpinsPopupActions()
        {
            var hrReelInfo = _slotApi.GetRecoverHRReelInfo();
            var hrReelActivatedReelsInfo = _slotApi.GetRecoverActivatedReelsInfo();

            var actionList = new List<AbstractAction>();
            actionList.Add(new EmptyIntervalAction());

            if (hrReelInfo != null && hrReelInfo.Any() && hrReelActivatedReelsInfo != null &&
                hrReelActivatedReelsInfo.Any())
            {
                actionList.Add(_hrController.RecoverHRReel(hrReelInfo, hrReelActivatedReelsInfo));

                // Inside the sequence, SwapViewReels runs only after the RecoverHRReel action has
                // finished.
                actionList.Add(new FuncIntervalAction(() => SwapViewReels()));
            }

            return new SequenceAction(actionList);
        }

        /// <summary>
        /// Chooses the source of the free-spins collect animation. Recovered horizontal-reel data
        /// wins whenever the free-spins name is "free"; otherwise freshly activated free-spins info
        /// is used only on the "started" or "added" event. Either way, the animation gets the first
        /// group whose SubType is "3".
        /// </summary>
        private AbstractAction BeginFreeSpinsPopup()
        {
            var hrReelInfo = _slotApi.GetRecoverHRReelInfo();
            var hrReelActivatedReelsInfo = _slotApi.GetRecoverActivatedReelsInfo();
            var fsActivatedReelsInfo = _slotApi.GetActivatedFSInfo();
            var actionList = new List<AbstractAction>();

            actionList.Add(new EmptyIntervalAction());

            if (hrReelInfo != null && hrReelInfo.Any() && hrReelActivatedReelsInfo != null &&
                hrReelActivatedReelsInfo.Any() && CurrentResponse.FreeSpinsInfo.Name == "free")
            {
                actionList.Add(_collectFeature.CollectHRFSIconAnimation(
                    hrReelActivatedReelsInfo.FirstOrDefault(x => x.SubType == "3")));
            }
            else if (fsActivatedReelsInfo != null && fsActivatedReelsInfo.Any(_ => true) &&
                     CurrentResponse.FreeSpinsInfo.Name == "free" &&
                     (CurrentResponse.FreeSpinsInfo.Event == "started" || CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                actionList.Add(_collectFeature.CollectHRFSIconAnimation(
                    fsActivatedReelsInfo.FirstOrDefault(x => x.SubType == "3")));
            }

            return new SequenceAction(actionList);
        }

        /// <summary>
        /// Restores quest progress from the current quest info and shows the horizontal reel for
        /// the free-spins name, passing an empty name outside free spins.
        /// </summary>
        private AbstractAction InitActions()
        {
            var actionList = new List<AbstractAction>();
            var fsName = CurrentResponse.IsFreeSpins ? CurrentResponse.FreeSpinsInfo.Name : "";
            actionList.Add(_progressComponent.RecoveryProgress(_slotApi.GetCurrentQuestInfo()));
            actionList.Add(_hrController.RandomHRReelAppearance(fsName));


            return new SequenceAction(actionList);
        }

        /// <summary>
        /// Runs on ShortWinLines. isFS is true only during free spins after the starting spin, and
        /// in that case finalWin is the accumulated free-spins total from GetFsTotalWin instead of
        /// this spin's win.
        /// </summary>
        private AbstractAction ShortWinLinesAction()
        {
            var actionList = new List<AbstractAction>();

            var isFS = _gameStateMachine.CurrentResponse.IsFreeSpins &&
                       _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started";
            // A null jackpot win in the first win-line sum counts as 0.
            var jpWinSum = _slotApi.GetWinLinesSum().FirstOrDefault().TotalJackPotWin ?? 0;
            var finalWin = _gameStateMachine.CurrentResponse.TotalWin;
            if (isFS)
            {
                finalWin = GetFsTotalWin(_gameStateMachine.CurrentResponse);
            }

            // Credit icons are collected whenever any are activated, even when the spin win is
            // zero.
            if (_slotApi.GetActivatedCreditsInfo().Any())
            {
                actionList.Add(_collectFeature.CollectHRCreditIconAnimation(_slotApi.GetActivatedCreditsInfo(),
                    _slotApi.GetJackpotPopupInfo(), jpWinSum, isFS));
            }

            // The multiplier animation needs both activated multipliers and a non-zero spin win.
            // Its value is TotalJackPotWin of the MultiplierTotal group, or this spin's total win
            // during free spins.
            if (_slotApi.GetActivatedMultipliersInfo().Any() && CurrentResponse.TotalWin != 0)
            {
                var mltValue = CurrentResponse.SpecialSymbolGroups
                    .FirstOrDefault(s => !String.IsNullOrEmpty(s.Type) && s.Type == "MultiplierTotal")
                    .TotalJackPotWin ?? 0;
                if (isFS)
                {
                    mltValue = _gameStateMachine.CurrentResponse.TotalWin;
                }

                actionList.Add(_collectFeature.CollectHRMultIconAnimation(_slotApi.GetActivatedMultipliersInfo(),
                    finalWin, mltValue, isFS));
            }
            else
            {
                // Without multipliers, the free-spins total is pushed here only when it equals
                // this spin's win. A total of 40 on a spin winning 40 adds 40, while a total of
                // 100 on a spin winning 40 adds nothing; ApplyFinalWin handles that case later.
                if (isFS && finalWin == _gameStateMachine.CurrentResponse.TotalWin)
                    actionList.Add(new FuncIntervalAction(() => TotalWinController.AddTotalWin(finalWin, finalWin)));
            }

            if (actionList.Count == 0)
                return new EmptyIntervalAction();

            return new SequenceAction(actionList);
        }

        /// <summary>
        /// Builds two branches that run in parallel. The collect branch waits 500 ms and then
        /// updates quest progress when collections are pending. The main branch activates all icons
        /// at once and then plays the expand animation. Each list is seeded with an empty action so
        /// no sequence is empty.
        /// </summary>
        private AbstractAction StopActions()
        {
            var actionList = new List<AbstractAction>();


            actionList.Add(new EmptyIntervalAction());


            var collectList = new List<AbstractAction>();

            collectList.Add(new EmptyIntervalAction());

            var activateList = new List<AbstractAction>();

            activateList.Add(new EmptyIntervalAction());

            if (_slotApi.HasPendingCollections)
            {
                // Quest state is read now, when the stop action is built, not when the delayed
                // progress update plays.
                var isQuestCompleted = _slotApi.IsQuestCompleted;
                var currentQuestInfo = _slotApi.GetCurrentQuestInfo();
                // ждем окончания этого коллекта
                collectList.Add(new EmptyIntervalAction(500));
                collectList.Add(_progressComponent.UpdateProgress(currentQuestInfo, isQuestCompleted));
            }

            if (_slotApi.GetAllActivatedReelsInfo().Any())
            {
                var reelGroups = _slotApi.GetAllActivatedReelsInfo();
                foreach (var reel in reelGroups)
                {
                    // The vertical offset is the index of the value 1 in the view column at the
                    // group's first position.
                    var offsetY = _gameStateMachine.CurrentResponse.ViewReels[reel.FirstPosition].IndexOf(1);
                    activateList.Add(_collectFeature.ActivateIcon(reel, offsetY));
                }
            }

            // Activations run concurrently, and the expand animation in the same sequence starts
            // only after all of them finish.
            actionList.Add(new ParallelAction(activateList));

            if (_slotApi.GetActivatedExpandInfo().Any())
            {
                actionList.Add(_collectFeature.CollectHRExpandIconAnimation(_slotApi.GetActivatedExpandInfo()));
            }


            return new ParallelAction(
                new SequenceAction(
                    collectList
                ),
                new SequenceAction(actionList)
            );
        }

        #region ActionsReelAppearanceDisappearance
        /// <summary>
        /// Shows the horizontal reel from the API's current reel info when the state is entered.
        /// </summary>
        private AbstractAction ShowHRReel()
        {
            return new SequenceAction(_hrController.HRReelAppearance(_slotApi.GetHRReelInfo()));
        }
        private AbstractAction DisapearHRReel()
        {
            return new SequenceAction(_hrController.HRReelDisappearance());
        }
        #endregion

        /// <summary>
        /// Проверяет выполнен квест или нет. Если выполнен - запускает анимацию окончания квеста (выигрыш приза, открытие карты, обновление прогресса, смена шага карты).
        /// </summary>
        public AbstractAction TryFinishQuest()
        {
            // Returns an empty action unless the API reports the quest as completed, so callers
            // can invoke it without checking.
            if (!_slotApi.IsQuestCompleted) return new EmptyIntervalAction();
            var actionList = new List<AbstractAction>();
            var quest = _slotApi.GetCurrentQuestInfo();

            var nextQuestInfo = _slotApi.GetNextQuestInfo();

            if (nextQuestInfo != null)
            {
                // Uses the next quest's step number when it is positive, otherwise the map's step
                // count; StepNumber 0 with 10 map steps opens the map at step 10.
                var step = (nextQuestInfo.StepNumber > 0) ? nextQuestInfo.StepNumber : _mapComponent.GetCurrentMapConfig.StepCount;
                // Sequence: block the map buttons, win the prize, wait 1 s, open the map at the
                // step, wait 1 s, update progress and the step prize, set the step, wait 2 s,
                // close the map, then set the map to the raw StepNumber.
                actionList.Add(new FuncIntervalAction(() => _mapComponent.BlockButtons(true)));
                actionList.Add(_progressComponent.WinCurrentPrize());
                actionList.Add(new EmptyIntervalAction(1000));
                actionList.Add(new FuncIntervalAction(() =>
                {
                    _mapComponent.OpenMapOnStep(step);
                }));
                actionList.Add(new EmptyIntervalAction(1000));
                // LazyAction builds the progress actions only after the map has opened, from the
                // next quest info captured above.
                actionList.Add(new LazyAction(() => _progressComponent.UpdateProgress(nextQuestInfo, false)));
                actionList.Add(new LazyAction(() => _progressComponent.SetStepPrize(nextQuestInfo.StepNumber)));

                actionList.Add(new FuncIntervalAction(() =>
                {
                    _mapComponent.SetMapStep(step);
                }));
                actionList.Add(new EmptyIntervalAction(2000));

                actionList.Add(new FuncIntervalAction(() =>
                {
                    _mapComponent.CloseMap();
                }));

                actionList.Add(new FuncIntervalAction(() =>
                {
                    _mapComponent.SetMapStep(nextQuestInfo.StepNumber);
                }));
            }

            if (actionList.Count == 0)
                return new EmptyIntervalAction();

            return new SequenceAction(actionList);
        }

        /// <summary>
        /// Только для бесплатных спинов. Создает имитацию получения FS/HRFS и соответственно начала бонуса
        /// </summary>
        public void CreateFsInfo()
        {
            // Runs when the end-of-free-spins popup view closes. Only when both recovered lists
            // are non-empty, it overwrites the response's FreeSpinsInfo with a started "free"
            // record. The spin count comes from SymbolId of the first SubType "3" group, and a
            // null SymbolId gives 0.
            var hrReelInfo = _slotApi.GetRecoverHRReelInfo();
            var hrReelActivatedReelsInfo = _slotApi.GetRecoverActivatedReelsInfo();
            var actionList = new List<AbstractAction>();

            actionList.Add(new EmptyIntervalAction());
            if (hrReelInfo != null && hrReelInfo.Any() && hrReelActivatedReelsInfo != null &&
                hrReelActivatedReelsInfo.Any())
            {
                var freespinsCount = hrReelActivatedReelsInfo.FirstOrDefault(x => x.SubType == "3").SymbolId ?? 0;
                // The bet per line is total bet divided by the current line; for example 50 / 25
                // gives 2.
                _gameStateMachine.CurrentResponse.FreeSpinsInfo = new FreeSpinsInfo()
                {
                    CurrentFreeSpinsGroup = new FreeSpinsGroup()
                    {
                        Name = "free",
                        Count = freespinsCount,
                        Bet = _slotSession.TotalBet / _slotSession.CurrentLine,
                    },
                    Event = "started",
                    Name = "free",
                    FreeSpinsAdded = freespinsCount,
                    InitialFrom = "BASE_GAME",
                };

                // The group list is rebuilt with a single group matching the current group.
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups = new List<FreeSpinsGroup>();
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Add(new FreeSpinsGroup()
                {
                    Name = "free",
                    Count = freespinsCount,
                    Bet = _slotSession.TotalBet / _slotSession.CurrentLine,
                });
            }
        }
        /// <summary>
        /// Replaces every visible entity's icon with the id found at [reel][line] in Positions2d of
        /// the first ViewReturn special group; a null cell becomes 0 through GetValueOrDefault.
        /// </summary>
        public void SwapViewReels()
        {

            var specialViewReelInfo = GetSpecialSymbolsByMarker(CurrentResponse, "ViewReturn").ToList()
                .FirstOrDefault().Positions2d;

            for (int r = 0; r < _reelsEngine.ReelConfig.ReelCount; r++)
            {
                for (int l = 0; l < _reelsEngine.ReelConfig.LineCount; l++)
                {
                    var entity = _reelsEngine.GetReelStopedEntities(r, l, true).
                        FirstOrDefault();
                    if (entity != null)
                    {
                        Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, specialViewReelInfo[r][l].GetValueOrDefault());
                    }
                }
            }
        }


        /// <summary>
        /// Both steps run when the sequence plays, not when it is built. First the saved feature
        /// win is reset, which is skipped when the holder is null. Then a zero win does nothing,
        /// and a later free spin adds the accumulated free-spins total along with this spin's win.
        /// Otherwise balance updates resume, passing true unless fast spins are enabled, and the
        /// spin win is shown.
        /// </summary>
        public AbstractAction ApplyFinalWin(ISpinResponse currentResponse)
        {
            var actionList = new List<AbstractAction>();
            actionList.Add(new FuncIntervalAction(() =>
            {
                _featureWinHolder?.ResetSavedWin();
            }));
            actionList.Add(new FuncIntervalAction(() =>
            {
                var win = currentResponse.TotalWin;

                if (win == 0) return;

                if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event != "started")
                {
                    TotalWinController.AddTotalWin(GetFsTotalWin(currentResponse), win);
                }
                else
                {
                    _balanceUpdater.ResumeUpdate(!_fastSpinsController.Value.IsFastSpinsEnable);
                    TotalWinController.ShowTotalWin(win);
                }
            }));
            return new SequenceAction(actionList);
        }

        /// <summary>
        /// On "groupSwitched", returns the win of the first group whose name differs from the
        /// FreeSpinsInfo name. Otherwise it returns FreeSpinsInfo.TotalWin when the current group
        /// is "free", and the current group's own win when it is not. Null wins become 0.
        /// </summary>
        private double GetFsTotalWin(ISpinResponse response)
        {
            if (response.FreeSpinsInfo.Event == "groupSwitched")
                return response.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name != response.FreeSpinsInfo.Name)
                    .Win ?? 0;
            return (response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free" &&
                    response.FreeSpinsInfo.Event != "groupSwitched")
                ? response.FreeSpinsInfo.TotalWin ?? 0
                : response.FreeSpinsInfo.CurrentFreeSpinsGroup.Win ?? 0;
        }
    }
}
