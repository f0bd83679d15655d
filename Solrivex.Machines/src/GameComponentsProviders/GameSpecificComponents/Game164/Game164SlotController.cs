/*
 * Adds respin and free-spin behaviour to the game's state machine by extending the enter actions
 * of several states with extra steps, plus one handler for when a state is exited. Each step reads
 * the state machine's current server response: the mode name (free, freeRespin), the event
 * (started, groupSwitched, finished) and special symbol groups such as Left, LeftGrand, Stage,
 * StageUpgrade and SymbolPrice. From these it builds action sequences that the respin controller
 * and the rows updater carry out: side panel counters, icon size and blur, row reveals and prize
 * collection. On Stop the steps must run in a fixed order, with panel updates placed around prize
 * collection and the row upgrade.
 */
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game4;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game82;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    /// <summary>
    /// Uses the inherited _gameStateMachine and CurrentResponse, so every decision follows the
    /// response that is current when a state's sequence runs, not the one current when the object
    /// was built.
    /// </summary>
    public class Game164SlotController : ResponseDependentGameComponentProvider
    {
        //----------- Container -----------
        private readonly ServiceContainer _container;
        //---------------------------------

        //------------ Sessions ----------- 
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        /// <summary>
        /// Builds the side panel, prize collection, row upgrade and icon replacement actions that
        /// the methods below put into sequences.
        /// </summary>
        private readonly IGame164RespinController _respinController;
        /// <summary>
        /// Handles switching icons between small and big, the blur, and setting the row view to a
        /// level on recovery.
        /// </summary>
        private readonly Game164RowsCountUpdater _rowsController;
        /// <summary>
        /// Receives the spinned-reel config in SetSpinnedReels before the Accelerate state's own
        /// enter action runs.
        /// </summary>
        protected readonly IIconEnumerator _iconEnumerator;
        protected readonly IGameConfigProvider _gameConfigProvider;
        /// <summary>
        /// Resolved with `as`, so it holds null when the registered icon resource provider is not
        /// multi-scene; it is only handed on to Game164Constants.ReplaceIconsOnEndFSPopup.
        /// </summary>
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        //---------------------------------


        private readonly IGameConfig _gameConfig;

        //----------- Constructor -----------
        public Game164SlotController(ServiceContainer container) : base(container)
        {
            // Container
            _container = container;

            // Sessions
            _respinController = container.GetService<IGame164RespinController>();
            _rowsController = container.GetService<Game164RowsCountUpdater>();
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _gameConfigProvider = container.GetService<IGameConfigProvider>();
            // Holds the GameConfig taken at construction, while SetSpinnedReels reads
            // _gameConfigProvider.GameConfig again each time it runs.
            _gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
            _iconResourceProvider = _container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            // A direct cast, so construction throws InvalidCastException if the engine is not a
            // MultiSceneReelsEngineV2; CountNewPrize needs its ReelConfig.ReelCount.
            _reelsEngine = (MultiSceneReelsEngineV2)Container.GetService<ISlotGameEngineProvider>().GameEngine;

            // Runs last in the constructor, so every field the deferred steps use is already
            // assigned before any state can run them.
            InitSubscriptions();
        }

        private void InitSubscriptions()
        {

            // Each state keeps its existing enter action as the first step, with an empty action
            // standing in when none was set. The methods are passed as method groups rather than
            // called, so none of them runs while the subscriptions are built.
            _gameStateMachine.FreeSpinsRecovery.EnterAction =
            new SequenceAction(
                    _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(),
                    new LazyAction(EnableSidePanelActionOnRecovery),
                    new LazyAction(UpdateSidePanelAction),
                    new LazyAction(RecoverRespinIcons));

            // Shows the panel and switches icons when a free-spin or respin round starts, or when
            // a respin round is switched to from free spins.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction =
            new SequenceAction(
                    _gameStateMachine.BeginFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(),
                    new LazyAction(EnableSidePanelActionOnStart));

            // Hides or resets the panel after the end popup, depending on whether the round
            // finished or switched group.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction =
            new SequenceAction(
                    _gameStateMachine.EndFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(),
                    new LazyAction(DisableSidePanelAction));

            // Adds prize collection after short win lines; CollectPrizesOnRespinEnds decides
            // whether this response needs it.
            _gameStateMachine.ShortWinLines.EnterAction =
            new SequenceAction(
                    _gameStateMachine.ShortWinLines.EnterAction ?? new EmptyIntervalAction(),
                    new LazyAction(CollectPrizesOnRespinEnds));

            // The order is reversed on purpose: the reel config goes to the icon enumerator before
            // the state's existing acceleration step runs.
            _gameStateMachine.Accelerate.EnterAction =
            new SequenceAction(
                    new LazyAction(SetSpinnedReels),
                    _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction()
            );


            // Order matters. The panel is updated first, then prizes are collected before the
            // level-up. The panel is then updated with the new-row prizes added, the rows are
            // upgraded, and plain counts are written last.
            _gameStateMachine.Stop.EnterAction =
            new SequenceAction(
                    _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(),
                    new LazyAction(UpdateSidePanelActionOnStop),
                    new LazyAction(CollectPrizesBeforeLevelUp),
                    new LazyAction(UpdateSidePanelActionWithoutGrand),
                    new LazyAction(UpdateRowsAction),
                    new LazyAction(UpdateSidePanelAction));
            // A plain event handler that runs right away on exit instead of being queued as an
            // action.
            _gameStateMachine.EndFreeSpinsPopup.Exited += RandomSetupIconsOnEndFSPopup;
        }

        /// <summary>
        /// Acts only on mid-round respin spins, skipping the started, finished and groupSwitched
        /// events. The level is the StageUpgrade count if that group is present, else the Stage
        /// count, and the config key uses the level plus one. Example: Stage 1 and StageUpgrade 2
        /// give "staticConfig_respin_lvl_3".
        /// </summary>
        private AbstractAction SetSpinnedReels()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched")
            {
                var stage = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Stage");
                // With no Stage group nothing is set, even when a StageUpgrade group exists.
                if (stage == null) return new EmptyIntervalAction();
                int spinnedReel = stage.CollectCount ?? 0;
                var stageUpgrade = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "StageUpgrade");
                if (stageUpgrade != null) spinnedReel = stageUpgrade.CollectCount ?? 0;
                // spinnedReel is captured, and the fake config is looked up only when the interval
                // action runs.
                return new SequenceAction(
                    new FuncIntervalAction(() => _iconEnumerator.SetSpinedReels(_gameConfigProvider.GameConfig.GetFakeConfig("staticConfig_respin_lvl_" + (spinnedReel + 1))))
                );
            }
            else
            {
                return new EmptyIntervalAction();
            }
        }
        private void RandomSetupIconsOnEndFSPopup()
        {
            // Replaces the fixed entity list when any free-spin group is named freeRespin, or when
            // play has switched back to free spins.
            if (CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(g => g.Name == "freeRespin") || (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "free"))_respinController.ReplaceInvisibleEntities(new List<int>() { 7, 8, 9, 10});

        }

        public AbstractAction EnableSidePanelActionOnStart()
        {
            // The leading empty action keeps the sequence non-empty, but both early returns below
            // discard this list.
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                var lefts = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Left");
                var leftGrand = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "LeftGrand");
                var prices = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice")?.ToList();

                // Waits 1000 before the panel appears. On start, a respin round shows the Left and
                // LeftGrand counts, while a free-spin round shows zeros in the freespin scene.
                actions.Add(new EmptyIntervalAction(1000));
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    actions.Add(new SequenceAction(
                    _respinController.EnableSidePanel(lefts.CollectCount ?? 0, leftGrand.CollectCount ?? 0, "respin")));
                }
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free")
                {
                    actions.Add(new SequenceAction(
                        _respinController.EnableSidePanel(0, 0, "freespin")));
                }
                // The order is panel, then small icons sized from the SymbolPrice groups, then
                // blur, then respin icon replacement, which blanks the starting positions.
                actions.Add(_rowsController.SwitchIconsToSmall(prices));
                actions.Add(_rowsController.EnableBlur());
                actions.Add(ReplaceIconsOnStartRespin());
                return new SequenceAction(actions);
            }
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
            {
                var lefts = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Left");
                var leftGrand = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "LeftGrand");
                var prices = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice")?.ToList();
                actions.Add(new EmptyIntervalAction(1000));
                actions.Add(_respinController.EnableSidePanel(lefts.CollectCount ?? 0, leftGrand.CollectCount ?? 0, "respin"));
                actions.Add(_rowsController.SwitchIconsForRespinTriggeredInFreespins(prices));
                actions.Add(_rowsController.EnableBlur());
                actions.Add(_rowsController.UpdateViewOnRecovery(0, ""));
                actions.Add(ReplaceIconsOnStartRespin());
                return new SequenceAction(actions);
            }
            // Neither the started nor the groupSwitched event applies, so nothing is added.
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Unlike the other panel methods, this one reads the groups with null-safe access, so
        /// missing Left, LeftGrand or Stage groups fall back to 0. The level comes from
        /// StageUpgrade if present, else from Stage.
        /// </summary>
        public AbstractAction EnableSidePanelActionOnRecovery()
        {
            var lefts = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Left");
            var leftGrand = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "LeftGrand");
            var stage = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Stage");

            var actions = new List<AbstractAction>();
            int spinnedReel = stage?.CollectCount ?? 0;
            var stageUpgrade = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "StageUpgrade");
            if (stageUpgrade != null) spinnedReel = stageUpgrade.CollectCount ?? 0;
            string letter = "";
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                letter = "r";
                actions.Add(_rowsController.UpdateViewOnRecovery(spinnedReel, letter));
                string sceneName = "respin";
                // Levels 3 and 4 use the final respin scene. Example: StageUpgrade 3 gives level 3
                // and scene "respin_final", while level 2 stays "respin".
                if (spinnedReel == 3 || spinnedReel == 4) sceneName = "respin_final";

                actions.Add(new SequenceAction(
                        _respinController.EnableSidePanel(lefts?.CollectCount ?? 0, leftGrand?.CollectCount ?? 0, sceneName)));
            }
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free")
            {
                // In free-spin recovery the rows view uses the letter "f" and the panel shows
                // zeros. Outside free spins only the blur below is added.
                letter = "f";
                actions.Add(_rowsController.UpdateViewOnRecovery(spinnedReel, letter));
                actions.Add(new SequenceAction(
                        _respinController.EnableSidePanel(0, 0, "freespin")));
            }
            // Blur is enabled on every recovery, whatever the mode.
            actions.Add(_rowsController.EnableBlur());
            return new SequenceAction(actions);
        }

        public AbstractAction UpdateSidePanelActionWithoutGrand()
        {
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());
            // The check comes after the list is seeded, so a response without groups returns a
            // fresh empty action instead.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null) return new EmptyIntervalAction();
            var lefts = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "Left");
            var leftGrand = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "LeftGrand");
            var stage = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "StageUpgrade");
            // Because && binds tighter than ||, this applies to any freeRespin spin, and to free
            // spins only on the groupSwitched event.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
            {
                // When a StageUpgrade below 4 arrives in respin, the grand count shown includes
                // the prizes on the rows just opened. Otherwise the plain counts are shown.
                if (stage != null && stage.CollectCount != 4 && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                    actions.Add(new SequenceAction(
                        _respinController.UpdateSidePanel(lefts.CollectCount ?? 0, (leftGrand.CollectCount ?? 0) + CountNewPrize(stage.CollectCount ?? 0, _gameStateMachine.CurrentResponse.SpecialSymbolGroups))));
                else
                    actions.Add(new SequenceAction(
                            _respinController.UpdateSidePanel(lefts.CollectCount ?? 0, leftGrand.CollectCount ?? 0)));
                // When no grand remains, the blur is removed and the grand animation starts.
                if ((leftGrand.CollectCount ?? 0) == 0)
                {
                    actions.Add(new SequenceAction(
                            _rowsController.DisableBlur()));
                    actions.Add(new SequenceAction(
                            _respinController.EnableGrandAnim()));
                }

            }
            return new SequenceAction(actions);
        }

        public AbstractAction UpdateSidePanelAction()
        {
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null) return new EmptyIntervalAction();
            var lefts = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "Left");
            var leftGrand = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "LeftGrand");
            // Uses the same mode test as UpdateSidePanelActionWithoutGrand but shows the server
            // counts unchanged; this is the final step of Stop and also runs on recovery.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
            {
                actions.Add(new SequenceAction(
                        _respinController.UpdateSidePanel(lefts.CollectCount ?? 0, leftGrand.CollectCount ?? 0)));
            }
            return new SequenceAction(actions);
        }
        public AbstractAction UpdateSidePanelActionOnStop()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null) return new EmptyIntervalAction();
            var stageUpgrade = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "StageUpgrade");
            var lefts = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "Left");
            var leftGrand = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "LeftGrand");
            // In respin with no level-up the counts are shown as sent. With a StageUpgrade, Left
            // is shown as 0 and the grand count gets the new-row prizes added.
            if (stageUpgrade == null && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                return new SequenceAction(
                        _respinController.UpdateSidePanel(lefts.CollectCount ?? 0, leftGrand.CollectCount ?? 0));
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                return new SequenceAction(
                    _respinController.UpdateSidePanel(0, (leftGrand.CollectCount ?? 0) + CountNewPrize(stageUpgrade.CollectCount ?? 0, _gameStateMachine.CurrentResponse.SpecialSymbolGroups)));
            else
                return new EmptyIntervalAction();
        }

        public AbstractAction DisableSidePanelAction()
        {
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());
            // After a finished round the static no-win reels are copied into lists when the action
            // is built, then the panel is hidden, icons are made big, the blur is removed and the
            // reels are refilled.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                int[][] converter = _gameConfig.StaticConfig.NoWinReels;
                var spinnedReels = new List<List<int>>();
                for (int i = 0; i < converter.Length; i++)
                    spinnedReels.Add(converter[i].ToList());

                actions.Add(new EmptyIntervalAction(1000));
                // Unlike the panel update methods, this line has no null check on
                // SpecialSymbolGroups.
                var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice").ToList();
                actions.Add(_respinController.DisableSidePanel());
                actions.Add(_rowsController.SwitchIconsToBig(groups));
                actions.Add(_rowsController.DisableBlur());
                actions.Add(new FuncIntervalAction(() =>
                {
                    Game164Constants.ReplaceIconsOnEndFSPopup(spinnedReels, _reelsEngine, _iconResourceProvider);

                }));


                return new SequenceAction(actions);
            }
            else if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
            {
                var stage = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "Stage_restore");

                actions.Add(new EmptyIntervalAction(1000));
                actions.Add(_respinController.EnableSidePanel(0, 0, "freespin"));
                actions.Add(_rowsController.UpdateViewOnRecovery(stage.CollectCount ?? 0, "f"));
                actions.Add(new FuncIntervalAction(() =>
                {
                    var spinnedReels = _gameConfig.FreeSpinConfig.noWinReels;
                    Game164Constants.ReplaceIconsOnEndFSPopup(spinnedReels, _reelsEngine, _iconResourceProvider);
                }));
                return new SequenceAction(actions);
            }
            else return new EmptyIntervalAction();
        }
        private AbstractAction ReplaceIconsOnStartRespin()
        {
            // Only respin rounds replace icons. The blanking is decided inside the interval
            // action, so it reads the event current when the action runs.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                return new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    _respinController.ReplaceInvisibleEntities(new List<int>() { 33 });
                    if (CurrentResponse.FreeSpinsInfo.Event == "started" || CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                    {
                        // Only the first group found under the RespinPositions marker is used; its
                        // positions are blanked with the fixed value 53.
                        var positionsOfRespinSymbols = GetSpecialSymbolsByMarker(CurrentResponse, "RespinPositions")?.FirstOrDefault();
                        _respinController.SetBlankIcons(positionsOfRespinSymbols.Positions, 53, null);
                    }
                })
            );
            }
            else
                return new EmptyIntervalAction();
        }
        private AbstractAction CollectPrizesOnRespinEnds()
        {

            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Count == 0)
            {
                return new EmptyIntervalAction();
            }
            else
            {
                // Collection goes ahead only in free spins, for a finished respin round, a
                // free-spin group switch, or a mode with another name; every other case returns
                // here.
                if (!_gameStateMachine.CurrentResponse.IsFreeSpins || (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched")
                    || (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"))
                {
                    return new EmptyIntervalAction(); //Не закрашиваем иконки
                }
                else
                    return _respinController.CollectPrizesOnRespinEnd(_gameStateMachine.CurrentResponse);
            }
        }

        /// <summary>
        /// Recovery reuses the start replacement, so blanks are set only if the recovered
        /// response's event is started or groupSwitched.
        /// </summary>
        private AbstractAction RecoverRespinIcons()
        {
            var actions = new List<AbstractAction>();
            actions.Add(ReplaceIconsOnStartRespin());

            return new SequenceAction(actions);
        }

        private AbstractAction CollectPrizesBeforeLevelUp()
        {
            // Runs in Stop after the first panel update and before the panel shows the grand count
            // plus new prizes.
            return _respinController.CollectPrizesBeforeLevelUp(_gameStateMachine.CurrentResponse);
        }
        public AbstractAction UpdateRowsAction()
        {
            // No row upgrade happens without a StageUpgrade group or at level 4. A null count
            // passes this check and is treated as 0 below.
            var stage = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "StageUpgrade");
            if (stage == null || stage.CollectCount == 4) return new EmptyIntervalAction();
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                return new SequenceAction(
                    _respinController.UpdateRows((stage.CollectCount ?? 0) == 3),
                    _respinController.AnimateNewIcons(_gameStateMachine.CurrentResponse));
            else return new EmptyIntervalAction();
        }
        /// <summary>
        /// Counts SymbolPrice groups whose first position falls in the rows opened at a stage.
        /// Stage 1 maps to rows 4 and 5, stage 2 to rows 2 and 3, and stage 3 to rows 0 and 1.
        /// Stage 4 maps to row -1, which no position can match, so it yields 0, and any other value
        /// falls back to rows 4 and 5.
        /// </summary>
        private int CountNewPrize(int stageGroup, IList<SpecialSymbolGroup> groups)
        {
            var prices = groups.Where(x => x.Type == "SymbolPrice")?.ToList();

            var rows = new int[] { 4, 5 };
            if (stageGroup == 1) rows = new int[] { 4, 5 };
            if (stageGroup == 2) rows = new int[] { 2, 3 };
            if (stageGroup == 3) rows = new int[] { 0, 1 };
            if (stageGroup == 4) rows = new int[] { -1 };
            int newPrize = 0;
            foreach (var price in prices)
            {
                long position = price.FirstPosition;
                // The row comes from integer division by the reel count. Example: with 5 reels,
                // position 12 lies in row 2 and counts at stage 2.
                int line = (int)(position / _reelsEngine.ReelConfig.ReelCount);
                if (rows.Any(x => x == line))
                {
                    newPrize++;
                }
            }
            return newPrize;
        }

    }
}
