/*
 * Builds the timed actions that drive the Game156 free game: wild multipliers are shown, collected
 * to the HUD and hidden, matching symbols are transformed, symbols fly to a progress holder, and a
 * progress panel is updated or restored. That panel has gold markers, a counter and a logo state.
 * Each public method returns an AbstractAction for the caller to run, usually a SequenceAction or
 * ParallelAction of FuncIntervalAction steps and EmptyIntervalAction delays. Shared state comes
 * from the ServiceContainer: the reel engine, the sound model, scene nodes found by id in the
 * constructor, and the state machine whose CurrentResponse supplies and receives win amounts. Some
 * work happens when a method is called, not when its action runs, notably the win rescaling in the
 * multiplier methods and entity creation in TransformAnimals.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.FreeGameComponents
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using API;
    using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
    using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
    using Solrivex.Machines.Slots.ReelsEngine;
    using Solrivex.Machines.Slots.ReelsEngine.Actions.CollectActions;
    using Pulse;
    using Pulse.Actions;
    using reelengine.pcl;
    using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
    using reelengine.pcl.src.GameComponentsProviders;
    using ReelEngine.DefaultGame.GameComponentsProviders;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;
    using Pulse.Actions.Interval;
    using Pulse.Entities;
    using Pulse.Scene;
    using ReelEngine.DefaultGame.GameComponents;

    public class Game156FreeGameComponent : IGame156FreeGameComponent
    {
        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private IFlyActionHelper _flyActionHelper;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private ServiceContainer _container;
        private readonly Node _gameNode;
        private readonly Node _root;
        private readonly Node _progress_logo;
        private readonly Node _feature_holder;
        private readonly Node _eagle_progress;
        private readonly Node _icon_change;
        private readonly BitmapTextNode _collect_text;
        protected readonly IReelSoundModel _reelsSoundModel;


        protected ITotalWinController _totalWinController;

        /// <summary>
        /// Resolves the controller on first read and caches it in _totalWinController, so the
        /// service is looked up only when a win is first added.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }

        /// <summary>
        /// Every dependency is resolved once here. The engine and the icon provider come from
        /// as-casts, so each is null if its service is of another type. The nodes are looked up by
        /// id in the game node and reused by all later actions.
        /// </summary>
        public Game156FreeGameComponent(ServiceContainer container)
        {
            _container = container;
            _reelEngine = _container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _iconResourceProvider = _container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _flyActionHelper = container.GetService<IFlyActionHelper>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            // The first child of this slot node supplies the scale used in CollectIconsToProgress
            // to convert the holder position.
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            _progress_logo = _gameNode.FindById("progress_logo");
            _feature_holder = _gameNode.FindById("feature_holder");
            _eagle_progress = _gameNode.FindById("eagle_progress");
            _icon_change = _gameNode.FindById("icon_change");
            _collect_text = _gameNode.FindById<BitmapTextNode>("collect_text");
        }
        
        /// <summary>
        /// Hiding the gold markers happens at call time, not when the returned action runs. The
        /// action itself only sets the logo state: uiState when the free-spins UI is enabled,
        /// base_ui otherwise.
        /// </summary>
        public AbstractAction SwitchToFreeSpinsPanel(bool enableFsUI, string uiState)
        {
            if (!enableFsUI)
            {
                // Markers gold_7 down to gold_4 are the range that the progress methods also show
                // and hide.
                for (int i = 7; i >= 4; i--)
                {
                    _gameNode.FindById($"gold_{i}").StateMachine.SwitchToState("hide");
                }
            }


            return new FuncIntervalAction(() =>
            {
                var state = enableFsUI? uiState: "base_ui";
                _progress_logo.StateMachine.SwitchToState(state);
            });
        }

        /// <summary>
        /// Reveals each wild's multiplier value one after another and rescales the response win
        /// right away, before the reveal action runs.
        /// </summary>
        public AbstractAction ShowMultipliersOnWilds(Game156WildMultiplierGroup multipliers)
        {
            var actions = new List<AbstractAction>();

            double totalDoubledWin = 0;

            for (var i = 0; i < multipliers.Positions.Count; i++)
            {
                var pos = multipliers.Positions[i];
                // The first stopped entity at the position receives the value, or null if there is
                // none.
                var entity = _reelEngine.GetReelStopedEntities(pos).FirstOrDefault();

                // Each value is looked up by the first index of its position, so a position listed
                // twice uses its first value both times.
                totalDoubledWin += multipliers.Values[multipliers.Positions.IndexOf(pos)];
                actions.Add(new FuncIntervalAction(() =>
                {
                    var data = new MultiSceneIconValueDescription("icon_txt",
                            multipliers.Values[multipliers.Positions.IndexOf(pos)],
                            pos, "mult");
                    entity.AddComponent("IconValue", data);
                    entity.AddComponent("NeedUpdate", true);
                })
                );
                // Waits for the mult animation plus 100 ms before the next wild starts.
                actions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "mult") + 100));
            }
            actions.Add(new EmptyIntervalAction(500));
            // The sum of values divides the response TotalWin, and the free-spins total is
            // corrected by the difference. Example: TotalWin 50 with values 2 and 3 gives a sum of
            // 5, so TotalWin becomes 10 and the free-spins total drops by 40.
            // CollectMultipliersOnWilds later multiplies by the same sum and restores 50.
            if (_gameStateMachine.CurrentResponse.TotalWin > 0 && totalDoubledWin > 0)
            {
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin -= _gameStateMachine.CurrentResponse.TotalWin;
                _gameStateMachine.CurrentResponse.TotalWin /= totalDoubledWin;
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += _gameStateMachine.CurrentResponse.TotalWin;
            }

            if (!actions.Any())
                return new EmptyIntervalAction(0);
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Unlike ShowMultipliersOnWilds, all per-wild collects go into one ParallelAction, so
        /// every wild flies to the HUD at once. Each collect restarts the shared collect_prize
        /// sound and stops it after its flight.
        /// </summary>
        public AbstractAction CollectMultipliersOnWilds(Game156WildMultiplierGroup multipliers)
        {
            var actions = new List<AbstractAction>();

            double totalDoubledWin = 0;
            // With no win there is nothing to multiply, so no collect animation is built.
            if (_gameStateMachine.CurrentResponse.TotalWin == 0)
                return new EmptyIntervalAction(0);

            for (var i = 0; i < multipliers.Positions.Count; i++)
            {
                var pos = multipliers.Positions[i];
                var entity = _reelEngine.GetReelStopedEntities(pos).FirstOrDefault();
                totalDoubledWin += multipliers.Values[multipliers.Positions.IndexOf(pos)];

                actions.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("collect_prize").Stop();
                    _reelsSoundModel.GetSoundInstance("collect_prize").Play();
                }));
                actions.Add(new CollectIconValueToHudAction(_container, pos, 0, "icon_txt", "feature_multipliers.scene",
                    "Mult", multipliers.Values[multipliers.Positions.IndexOf(pos)].ToString()));
                actions.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("collect_prize").Stop();
                }));
            }

            // Multiplication happens now, while building the action, and the free-spins total is
            // adjusted by the same difference.
            if (_gameStateMachine.CurrentResponse.TotalWin > 0 && totalDoubledWin > 0)
            {
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin -= _gameStateMachine.CurrentResponse.TotalWin;
                _gameStateMachine.CurrentResponse.TotalWin *= totalDoubledWin;
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += _gameStateMachine.CurrentResponse.TotalWin;
            }

            if (!actions.Any())
                return new EmptyIntervalAction(0);
            // The lambdas read TotalWin when they run, so they see the value already multiplied
            // above. The current win is shown first, then the total, each given 600 and followed
            // by a 900 ms wait.
            return new SequenceAction(
                    new ParallelAction(actions),
                    new FuncIntervalAction(() =>
            {
                TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, _gameStateMachine.CurrentResponse.TotalWin, 600);
            }),
                    new EmptyIntervalAction(900),
                    new FuncIntervalAction(() =>
                    {
                        TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, _gameStateMachine.CurrentResponse.TotalWin, 600);
                    }),
                    new EmptyIntervalAction(900)
                );
        }

        /// <summary>
        /// Every listed wild switches to hide in a single step, followed by a fixed 1000 ms wait.
        /// The group's values are not read.
        /// </summary>
        public AbstractAction HideMultipliersOnWilds(Game156WildMultiplierGroup multipliers)
        {
            return new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        for (var i = 0; i < multipliers.Positions.Count; i++)
                        {
                            var pos = multipliers.Positions[i];
                            var entity = _reelEngine.GetReelStopedEntities(pos).FirstOrDefault();
                            _reelEngine.SwitchIconToState(entity, "hide");
                        }
                    }),
                    new EmptyIntervalAction(1000)
                );
        }

        /// <summary>
        /// Rebuilds the progress panel in one step from a saved collection state, with none of the
        /// delays used by UpdateProgress. A negative CollectCount or SymbolId leaves only the
        /// zero-length placeholder.
        /// </summary>
        public AbstractAction RecoveryProgress(CollectionWithIconReplaceGroup collectionInfo)
        {
            if (collectionInfo == null)
                return new EmptyIntervalAction(0);

            List<AbstractAction> actions = new List<AbstractAction>();
            // The placeholder keeps the sequence non-empty when the condition below fails.
            actions.Add(new EmptyIntervalAction(0));

            if (collectionInfo.CollectCount >= 0 && collectionInfo.SymbolId >= 0)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    // All markers are hidden first, so that only those matching the current
                    // SymbolId are shown again.
                    for (int i = 7; i >= 4; i--)
                    {
                        _gameNode.FindById($"gold_{i}").StateMachine.SwitchToState("hide");
                    }

                    _collect_text.Text = collectionInfo.CollectCount.ToString();

                    // A count of zero switches the logo to its final state and leaves every marker
                    // hidden.
                    if (collectionInfo.CollectCount == 0)
                    {
                        _progress_logo.StateMachine.SwitchToState("final_ui");
                    }
                    else
                    {
                        _icon_change.StateMachine.SwitchToState($"icon_{collectionInfo.SymbolId}_r");

                        // Markers above SymbolId are shown. SymbolId 5 shows gold_7 and gold_6,
                        // and a SymbolId of 7 or more shows none.
                        for (int i = 7; i > collectionInfo.SymbolId; i--)
                        {
                            _gameNode.FindById($"gold_{i}").StateMachine.SwitchToState("show");
                        }
                    }
                }
                ));
            }



            return new SequenceAction(actions);
        }

        /// <summary>
        /// Returns an immediate no-op action; nothing is awarded here.
        /// </summary>
        public AbstractAction WinCurrentPrize()
        {
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Unlike RecoveryProgress, it does not hide markers first, so markers already shown stay
        /// shown, and it uses the icon state without the _r suffix.
        /// </summary>
        public AbstractAction UpdateProgress(CollectionWithIconReplaceGroup collectionInfo)
        {
            if (collectionInfo == null)
                return new EmptyIntervalAction(0);

            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));

            if (collectionInfo.CollectCount >= 0 && collectionInfo.SymbolId >= 0)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    _collect_text.Text = collectionInfo.CollectCount.ToString();
                    _icon_change.StateMachine.SwitchToState($"icon_{collectionInfo.SymbolId}");

                    for (int i = 7; i > collectionInfo.SymbolId; i--)
                    {
                        // Marker nodes that are not found are skipped here.
                        if (_gameNode.FindById($"gold_{i}") != null)
                        {
                            _gameNode.FindById($"gold_{i}").StateMachine.SwitchToState("show");
                        }
                    }
                }
                ));

                // The active logo state is checked when the action is built, not when it runs. If
                // the count reached zero and the logo is not yet final, a 1500 ms pause comes
                // before the switch to final_ui.
                if (collectionInfo.CollectCount == 0 && _progress_logo.StateMachine.GetActiveStates().First().Id != "final_ui")
                {
                    actions.Add(new EmptyIntervalAction(1500));

                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _progress_logo.StateMachine.SwitchToState("final_ui");
                    }
                    ));
                }
            }



            return new SequenceAction(actions);
        }

        /// <summary>
        /// Scans the response ViewReels for every replace icon id. For each matching cell it builds
        /// a transform that swaps the stopped symbol for a new EagleTransform entity, and all cells
        /// animate in parallel.
        /// </summary>
        public AbstractAction TransformAnimals(CollectionWithIconReplaceGroup collectionInfo)
        {
            if (collectionInfo == null)
                return new EmptyIntervalAction(0);

            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));

            if (collectionInfo.ReplaceIconIds != null && collectionInfo.ReplaceIconIds.Any())
            {
                var transformActions = new List<AbstractAction>();

                foreach (var icon in collectionInfo.ReplaceIconIds)
                {
                    // Here i indexes reels and j indexes lines, matching ViewReels[i][j]. A null
                    // ViewReels skips every cell.
                    for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                    {
                        for (int j = 0; j < _reelEngine.ReelConfig.LineCount; j++)
                        {
                            if (_gameStateMachine.CurrentResponse.ViewReels == null || _gameStateMachine.CurrentResponse.ViewReels[i][j] != icon)
                                continue;

                            
                            var pos = _reelEngine.GetPosition(i, j);

                            List<AbstractAction> curActions = new List<AbstractAction>();

                            var oldEntity = _reelEngine.GetReelStopedEntities(pos).FirstOrDefault();
                            // The new entity is created, placed, hidden and registered now, so it
                            // already exists before the action runs.
                            var newEntity = _reelEngine.CreateEntity(i, j, 3, _iconResourceProvider, "EagleTransform");
                            var offset = _reelEngine.InternalConfig.ReelsOffset[i];
                            // Position is the symbol size times the reel or line index, plus that
                            // reel's offset. For example, width 200, reel 2 and offset X 30 give X
                            // 430.
                            newEntity.AddComponent("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSizeByReel[i].X * i + offset.X, _reelEngine.ReelConfig.SymbolSizeByReel[i].Y * j + offset.Y));
                            newEntity.AddComponent("Visible", false);
                            newEntity.Register();

                            curActions.Add(new FuncIntervalAction(() =>
                            {
                                _reelsSoundModel.GetSoundInstance("transform").Stop();
                                _reelsSoundModel.GetSoundInstance("transform").Play();
                                _reelEngine.StartAnimation(oldEntity, "transform");
                            }));

                            // The new entity becomes visible 10 ms before the transform animation
                            // ends. Ten ms later the old animation and the sound stop, so there is
                            // no visible gap during the swap.
                            curActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(oldEntity, "transform") - 10));
                            curActions.Add(new FuncIntervalAction(() =>
                            {
                                newEntity.AddComponent("Visible", true);
                            }));
                            curActions.Add(new EmptyIntervalAction(10));
                            curActions.Add(new FuncIntervalAction(() =>
                            {
                                _reelsSoundModel.GetSoundInstance("transform").Stop();
                                _reelEngine.StopAnimation(oldEntity, "transform");
                                oldEntity.AddComponent("DrawableIndex", 3);
                            }));
                            transformActions.Add(new SequenceAction(curActions));
                        }
                    }
                }

                actions.Add(new ParallelAction(transformActions));
            }


            return new SequenceAction(actions);
        }

        /// <summary>
        /// Only CollectPositions entries whose value equals position are animated, so each call
        /// handles just that cell. If none match, the parallel action is empty.
        /// </summary>
        public AbstractAction CollectIconsToProgress(CollectionWithIconReplaceGroup collectionInfo, int position)
        {
            if (collectionInfo == null)
                return new EmptyIntervalAction(0);

            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));

            if (collectionInfo.CollectPositions != null && collectionInfo.CollectPositions.Any())
            {
                var collectActions = new List<AbstractAction>();

                foreach (var pos in collectionInfo.CollectPositions)
                {
                    if (position != pos.Value)
                        continue;

                    List<AbstractAction> curActions = new List<AbstractAction>();

                    var entity = _reelEngine.GetReelStopedEntities(pos.Value).FirstOrDefault();

                    curActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect_eagle").Stop();
                        _reelsSoundModel.GetSoundInstance("collect_eagle").Play();
                        _reelEngine.StartAnimation(entity, "collect");
                    }));

                    // Dividing the holder position by the scale of the slot node's first child
                    // gives the target in unscaled coordinates: holder X 600 with scale 0.5 gives
                    // 1200. The helper returns two actions, added to run in order.
                    var tuple = _flyActionHelper.CollectFromIconToMachineHolder(
                        pos.Value,
                        new Vector2D(_feature_holder.TransformModel.Position.X / _root.Children[0].TransformModel.Scale.X, _feature_holder.TransformModel.Position.Y / _root.Children[0].TransformModel.Scale.Y), 0, false);

                    curActions.Add(tuple.Item1);
                    curActions.Add(tuple.Item2);

                    // The progress eagle animates only after both flight actions finish.
                    curActions.Add(new FuncIntervalAction(() =>
                    {
                        _eagle_progress.StateMachine.SwitchToState("eagle_anim");
                    }));

                    // The sound and the collect animation stop last, after the holder animation
                    // has been triggered.
                    curActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect_eagle").Stop();
                        _reelEngine.StopAnimation(entity, "collect");
                    }));
                    collectActions.Add(new SequenceAction(curActions));
                }

                actions.Add(new ParallelAction(collectActions));
            }


            return new SequenceAction(actions);
        }
    }
}
