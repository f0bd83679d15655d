namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game142
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Solrivex.BaseViews;
    using Solrivex.Common.Services;
    using Solrivex.Common.Util;
    using Solrivex.Machines.Slots.Common;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Components;
    using Pulse.Content;
    using Pulse.Entities;
    using Pulse.Fsm;
    using Pulse.Scene;
    using ReelEngine.Actions.Infra;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.NetAPI;

    public class Game142RewinPanelComponent
    {
        /// <summary>
        /// Source of the total-win provider, resolved lazily in TotalWinController, and of the game
        /// resources CollectWin uses to reach the footer.
        /// </summary>
        private ServiceContainer _container;

        //game states
        private Game142GameStateMachine<ISpinResponse> _gameStateMachine;

        //nodes
        private readonly Node _gameNode;
        /// <summary>
        /// Panel scene loaded from the main content manager and attached under panel_holder; its
        /// item_N and fake_N children are looked up by index.
        /// </summary>
        private readonly Node _panel;

        //Engines
        protected readonly MultiSceneReelsEngine _reelEngine;
        protected ITotalWinController _totalWinController;

        /// <summary>
        /// Runs the UpdateValues action on the game node's frame pulse; it holds one action at a
        /// time, so each spin-state entry replaces the previous one.
        /// </summary>
        private ActionActivator _activator;
        /// <summary>
        /// Loads a fresh feature.scene for each collected position in CollectWin.
        /// </summary>
        private IHierarchicContentManager _featureContentManager;

        protected SlotSession _slotSession;

        /// <summary>
        /// Count of hide_tale animations that have started and not yet exited; it rises when each
        /// one starts and falls in that animation's one-shot exit handler.
        /// </summary>
        private int _animations = 0;

        private readonly IBalanceUpdater _balanceUpdater;

        /// <summary>
        /// Resolved from ITotalWinControllerProvider on first access and then cached, so the
        /// container lookup happens once.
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
        /// Resolves the services once and wires every handler; no handler runs here. The state
        /// machine, game node and reel engine are used immediately, so their providers must be
        /// registered before construction.
        /// </summary>
        public Game142RewinPanelComponent(ServiceContainer container, IHierarchicContentManager cm, IHierarchicContentManager featureContentManager)
        {
            _container = container;
            _featureContentManager = featureContentManager;
            _balanceUpdater = container.GetService<IBalanceUpdater>();

            // The machine must be the Game142 variant: as yields null otherwise, and the
            // subscriptions below dereference it.
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine as Game142GameStateMachine<ISpinResponse>;
            _gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;

            _activator = _activator = new ActionActivator(_gameNode.FramePulse);

            // The engine must be a MultiSceneReelsEngine for the same reason; the direction
            // handler subscribes to it a few lines below.
            _reelEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _panel = cm.Load<Node>("scene_panel.scene");

            //ANIMATION HIDE TALE
            _slotSession = container.GetService<SlotSession>();

            // Attaching the panel here puts it in the game node tree, where CollectWin reads the
            // world position of an item's FeatureHolder.
            var panelAnimationHolderNode = _gameNode.FindById("panel_holder");
            panelAnimationHolderNode.AddChild(_panel);

            // For the reel that changed direction, scans lines from -AdditionalUpLines up to
            // LineCount - AdditionalUpLines - 1 and skips 0, 1 and 2. With AdditionalUpLines 1 and
            // LineCount 5 it checks only lines -1 and 3.
            _reelEngine.ReelDirectionChanged += reel =>
            {
                var ind = 0 - _reelEngine.InternalConfig.AdditionalUpLines;

                while (ind < _reelEngine.InternalConfig.LineCount - (int)_reelEngine.InternalConfig.AdditionalUpLines)
                {
                    if (ind >= 0 && ind < 3)
                    {
                        ind++;
                        continue;
                    }

                    var iconOnLine = _reelEngine.GetReelStopedEntities(reel, (int)ind, false);

                    foreach (var entity in iconOnLine)
                    {
                        var ind1 = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                        if (ind1 != 40)//IconTale = 40
                        {
                            continue;
                        }

                        // Each matched entity starts hide_tale and registers a handler on that
                        // state's Exited event. The handler stops the animation, lowers the
                        // counter and unsubscribes itself.
                        _animations++;
                        _reelEngine.StartAnimation(entity, "hide_tale");

                        // Declared as null first so the lambda can refer to itself when it removes
                        // its own subscription, which makes it fire once per start.
                        Action func = null;
                        func = () =>
                        {
                            _reelEngine.StopAnimation(entity, "hide_tale");
                            _animations--;
                            entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("hide_tale").Exited -= func;
                        };
                        entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("hide_tale").Exited += func;
                    }

                    ind++;
                }
            };

            // On acceleration, every entity with drawable index 40 on all reels and all lines, up
            // lines included, is switched to show_tale. After that the panel items are filled from
            // the ReWin group if the response has one.
            _gameStateMachine.Accelerate.Entered += () =>
            {
                for (int i = 0; i < _reelEngine.InternalConfig.ReelCount; i++)
                {
                    for (int line = 0 - (int)_reelEngine.InternalConfig.AdditionalUpLines; line < _reelEngine.InternalConfig.LineCount - (int)_reelEngine.InternalConfig.AdditionalUpLines; line++)
                    {
                        var iconOnLine = _reelEngine.GetReelStopedEntities(i, line, false);

                        foreach (var entity in iconOnLine)
                        {
                            var ind = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                            if (ind != 40) //IconTale = 40
                            {
                                continue;
                            }

                            _reelEngine.SwitchIconToState(entity, "show_tale");
                        }
                    }
                }

                // A null group list or a missing ReWin group leaves the panel unchanged; the icon
                // switch above has already happened.
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
                {
                    return;
                }

                if (!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ReWin"))
                {
                    return;
                }

                var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ReWin");

                // Item i shows PositionsWin[i], so an item_i child must exist for every entry. A
                // value at or above five times the total bet selects bigWin_on, otherwise
                // bigWin_hide; with a total bet of 100, a win of 500 gets bigWin_on and 499 gets
                // bigWin_hide.
                for (int i = 0; i < group.PositionsWin.Count; i++)
                {
                    _panel.FindById(string.Format("item_{0}", i)).FindById<BitmapTextNode>("win_text").Text = NumberFormatter.FormatLongCoins1K(group.PositionsWin[i].Value);
                    if (group.PositionsWin[i].Value >= _slotSession.TotalBet * 5)
                    {
                        _panel.FindById(string.Format("item_{0}", i)).FindById("BigWinStates").StateMachine.SwitchToState("bigWin_on");
                    }
                    else
                    {
                        _panel.FindById(string.Format("item_{0}", i)).FindById("BigWinStates").StateMachine.SwitchToState("bigWin_hide");
                    }
                }
            };

            // Appends CollectWin after the state's existing enter action. The method group is
            // passed rather than called, so no collect sequence is built during construction.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.ShortWinLines.EnterAction,
                new LazyAction(CollectWin));

            // Ends any unfinished UpdateValues action before replacing it, so the previous shift
            // does not run alongside the new one; auto and free spins repeat the same pattern.
            _gameStateMachine.RegularSpins.Entered += () =>
            {
                if (_activator != null)
                {
                    if (_activator.Action != null)
                    {
                        if (!_activator.Action.IsDone)
                        {
                            _activator.Action.End();
                        }
                    }
                }

                _activator.Action = UpdateValues();
                _activator.Start();
            };

            _gameStateMachine.AutoSpins.Entered += () =>
            {
                if (_activator != null)
                {
                    if (_activator.Action != null)
                    {
                        if (!_activator.Action.IsDone)
                        {
                            _activator.Action.End();
                        }
                    }
                }

                _activator.Action = UpdateValues();
                _activator.Start();
            };

            _gameStateMachine.FreeSpins.Entered += () =>
            {
                if (_activator != null)
                {
                    if (_activator.Action != null)
                    {
                        if (!_activator.Action.IsDone)
                        {
                            _activator.Action.End();
                        }
                    }
                }

                _activator.Action = UpdateValues();
                _activator.Start();
            };

            // Fills the item panels from the ReWin group while the Init state is being entered. It
            // uses bigWin_static and bigWin_off instead of the bigWin_on and bigWin_hide states
            // used on acceleration.
            _gameStateMachine.Init.Entering += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
                {
                    return;
                }

                if (!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ReWin"))
                {
                    return;
                }

                var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ReWin");

                for (int i = 0; i < group.PositionsWin.Count; i++)
                {
                    _panel.FindById(string.Format("item_{0}", i)).FindById<BitmapTextNode>("win_text").Text = NumberFormatter.FormatLongCoins1K(group.PositionsWin[i].Value);
                    if (group.PositionsWin[i].Value >= _slotSession.TotalBet * 5)
                    {
                        _panel.FindById(string.Format("item_{0}", i)).FindById("BigWinStates").StateMachine.SwitchToState("bigWin_static");
                    }
                    else
                    {
                        _panel.FindById(string.Format("item_{0}", i)).FindById("BigWinStates").StateMachine.SwitchToState("bigWin_off");
                    }
                }
            };


            // When the response has a WmWin group, its jackpot is taken out of TotalWin. The last
            // step of CollectWin adds the same amount back after the collect animation has counted
            // the position wins.
            _gameStateMachine.WaitRequest.Exited += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
                {
                    return;
                }

                if (!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "WmWin"))
                {
                    return;
                }

                //correction from backend
                var winGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "WmWin");
                _gameStateMachine.CurrentResponse.TotalWin -= winGroup.TotalJackPotWin.Value;
                // The free-spin total is adjusted only when IsFreeSpins is set and the event is
                // not started. CollectWin tests the same condition, so both places must change
                // together.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin -= winGroup.TotalJackPotWin.Value;
                }
            };
        }

        /// <summary>
        /// Builds the WmWin collect sequence for the current spin: a balance lock, the box win
        /// animations in parallel, one flight per position in turn, an 800 ms pause, the jackpot
        /// restored to the totals, a 1200 ms pause and a balance resume. Returns a zero-length
        /// action when there is no WmWin group.
        /// </summary>
        AbstractAction CollectWin()
        {
            #region some preparation

            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction(0);
            }

            if (!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "WmWin"))
            {
                return new EmptyIntervalAction(0);
            }

            var linearCollectActions = new List<AbstractAction>();

            var winGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "WmWin");
            // The list holds Positions followed by SymbolId, so SymbolId is handled as one more
            // board position. With Positions [3, 7] and SymbolId 12, the loop visits 3, 7 and 12
            // in that order.
            var positions = new List<int?>();
            if (winGroup.Positions != null)
            {
                positions.AddRange(winGroup.Positions);
            }
            positions.Add(winGroup.SymbolId);

            var parallelCollectActions = new List<AbstractAction>();
            var sequenceCollectActions = new List<AbstractAction>();

            // The footer is reached through SolrivexGameResourcesProvider, so the registered
            // resources provider must be that type.
            var totalWinHolder = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider)
                .Footer
                .FindById("TotalWinHolder");

            // Starting value of the running win shown during the flights. During continuing free
            // spins it is the response TotalWin, already reduced by the jackpot on request exit;
            // otherwise it is zero.
            var winWithJackpot = _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" ?
                _gameStateMachine.CurrentResponse.TotalWin : 0;

            #endregion

            for (int i = 0; i < positions.Count; i++)
            {
                #region some preparation

                var seqActions = new List<AbstractAction>();
                var localWinSeqActions = new List<AbstractAction>();

                // Each position maps to a reel and a line. The reel number picks the item_N box
                // and the reel win animation, while the loop index picks the PositionsWin entry.
                var reel = _reelEngine.GetReelByPosition(positions[i].Value);
                var line = _reelEngine.GetLineByPosition(positions[i].Value);
                var entity = _reelEngine.GetStopedEntities(reel, line, true).FirstOrDefault();

                #endregion

                #region box animation

                // Box animation: switch the item to box_win and start the entity's win animation,
                // hold for that animation's duration, then return the item and the reel to their
                // default states.
                seqActions.Add(new FuncIntervalAction(() =>
                                                   {
                                                       _panel.FindById(string.Format("item_{0}", reel)).StateMachine.SwitchToState("box_win");
                                                       _gameNode.FindById("reelsWinAnim").StateMachine.SwitchToState(string.Format("win_reel_{0}", reel));
                                                       _reelEngine.StartAnimation(entity, "win");
                                                   }));

                var animationDuration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "win");

                seqActions.Add(new EmptyIntervalAction(animationDuration));

                seqActions.Add(new FuncIntervalAction(() =>
                {
                    _panel.FindById(string.Format("item_{0}", reel)).StateMachine.SwitchToState("box_default");
                    _gameNode.FindById("reelsWinAnim").StateMachine.SwitchToState(string.Format("default_reel_{0}", reel));
                    _reelEngine.StopAnimation(entity, "win");
                }));

                parallelCollectActions.Add(new SequenceAction(seqActions));


                #endregion

                #region collection animation

                // A separate feature.scene is loaded and added to the game node now, while the
                // sequence is being built. It gets the highest draw order and is removed only when
                // its own flight ends.
                var scene = _featureContentManager.Load<Node>("feature.scene");

                scene.DrawOrder = int.MaxValue;

                _gameNode.AddChild(scene);

                localWinSeqActions.Add(new FuncIntervalAction(() =>
                {
                    _panel.FindById(string.Format("item_{0}", reel)).StateMachine.SwitchToState("box_collect");
                    scene.StateMachine.SwitchToState("anim");
                }));

                // The flight starts at the item's FeatureHolder and ends at the footer's
                // TotalWinHolder. Both world positions are taken at build time, and the scene
                // moves linearly between them over 350 ms, receiving each interpolated value as
                // its position.
                var srcPos = _panel.FindById(string.Format("item_{0}", reel)).FindById("FeatureHolder").GetWorldPosition();
                var dstPos = totalWinHolder.GetWorldPosition();

                var collectAnimation = new InterpolateIntervalAction<Vector2D>()
                {
                    Duration = 350,
                    StartValue = srcPos,
                    EndValue = new Vector2D(dstPos.X, dstPos.Y),
                    InterpolateFunction = Vector2D.LinearInterpolation,
                };

                collectAnimation.ValueChange += (pos => scene.TransformModel.Position = pos);

                localWinSeqActions.Add(collectAnimation);

                // Copy of the loop index for the closure: a for loop variable is shared across
                // iterations, so capturing i directly would read its final value when the action
                // runs.
                var ii = i;
                localWinSeqActions.Add(new FuncIntervalAction(() =>
                                                   {
                                                       scene.StateMachine.SwitchToState("default");
                                                       _gameNode.RemoveChild(scene);

                                                       // Each finished flight adds its position's win to
                                                       // the running total and shows the new total.
                                                       // Starting from 0 with position wins of 200 and 300,
                                                       // the display shows 200 and then 500.
                                                       winWithJackpot += winGroup.PositionsWin[ii].Value;

                                                       // update win including jackpot
                                                       if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                                                       {
                                                           TotalWinController.AddCurrentWin(
                                                               _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value,
                                                               winWithJackpot,
                                                               600);
                                                       }
                                                       else
                                                       {
                                                           TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin, winWithJackpot, 600);
                                                       }
                                                   }, true));

                sequenceCollectActions.Add(new SequenceAction(localWinSeqActions));

                #endregion
            }

            // Order of play: all box animations together, then the flights one after another, then
            // an 800 ms pause before the jackpot is restored.
            linearCollectActions.Add(new ParallelAction(parallelCollectActions));

            linearCollectActions.Add(new SequenceAction(sequenceCollectActions));

            linearCollectActions.Add(new EmptyIntervalAction(800));

            linearCollectActions.Add(new FuncIntervalAction((() =>
                                                      {
                                                          // Restores the jackpot removed on request exit, so
                                                          // the response totals are whole again before the
                                                          // final totals go to the controller.
                                                          _gameStateMachine.CurrentResponse.TotalWin += winGroup.TotalJackPotWin.Value;
                                                          if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                                                          {
                                                              _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += winGroup.TotalJackPotWin.Value;
                                                              TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, _gameStateMachine.CurrentResponse.TotalWin, 600);
                                                          }
                                                          else
                                                          {
                                                              TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.TotalWin, winGroup.TotalJackPotWin.Value, 600);
                                                          }
                                                      }
                                                            ), true));

            // waiting for more time

            linearCollectActions.Add(new EmptyIntervalAction(1200));

            // The balance is locked first and resumed only after the whole sequence, including the
            // 1200 ms wait, so balance updates do not arrive mid-animation.
            return new SequenceAction(

                new FuncIntervalAction(() => _balanceUpdater.LockBalance(0)),
                new SequenceAction(linearCollectActions),
                new FuncIntervalAction(() => _balanceUpdater.ResumeUpdate())
                );
        }

        /// <summary>
        /// Builds the panel shift for a ReWin group with SubType Updated. The fake_N row is filled
        /// immediately; the shift and the rewrite of the item_N row happen later as actions.
        /// Returns a zero-length action when there is no such group.
        /// </summary>
        private AbstractAction UpdateValues()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction(0);
            }

            if (!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ReWin" && g.SubType == "Updated"))
            {
                return new EmptyIntervalAction(0);
            }

            var linearCollectActions = new List<AbstractAction>();

            var newGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ReWin" && g.SubType == "Updated");

            //SET FAKE PANEL STATE
            for (int i = 0; i < newGroup.PositionsWin.Count; i++)
            {
                // fake_i receives the new value and a static big-win state, using the same
                // five-times-bet threshold as the item rows.
                var winLabel = _panel.FindById(string.Format("fake_{0}", i)).FindById<BitmapTextNode>("win_text");
                winLabel.Text = NumberFormatter.FormatLongCoins1K(newGroup.PositionsWin[i].Value);

                if (newGroup.PositionsWin[i].Value >= _slotSession.TotalBet * 5)
                {
                    _panel.FindById(string.Format("fake_{0}", i)).FindById("BigWinStates").StateMachine.SwitchToState("bigWin_static");
                }
                else
                {
                    _panel.FindById(string.Format("fake_{0}", i)).FindById("BigWinStates").StateMachine.SwitchToState("bigWin_off");
                }
            }

            // fake_5 copies item_4's current text, and copies whether item_4's BigWinStates has an
            // active bigWin_static state, so that slot keeps item_4's value during the shift.
            _panel.FindById(string.Format("fake_{0}", 5)).FindById<BitmapTextNode>("win_text").Text = _panel.FindById(string.Format("item_{0}", 4)).FindById<BitmapTextNode>("win_text").Text;

            if (_panel.FindById(string.Format("item_{0}", 4)).FindById("BigWinStates").StateMachine.GetFirstActiveState(s => s.Id.Contains("bigWin_static")) != null)
            {
                _panel.FindById(string.Format("fake_{0}", 5)).FindById("BigWinStates").StateMachine.SwitchToState("bigWin_static");
            }
            else
            {
                _panel.FindById(string.Format("fake_{0}", 5)).FindById("BigWinStates").StateMachine.SwitchToState("bigWin_off");
            }


            //SET ACTIONS
            linearCollectActions.Add(new FuncIntervalAction(() => _panel.FindById("panel").StateMachine.SwitchToState("shift")));

            // The wait length is read from the shift state's enter action, which must be an
            // interval action. The item rows are rewritten only after the shift has played.
            linearCollectActions.Add(
                new EmptyIntervalAction(((_panel.FindById("panel").StateMachine.FindStateById("shift").EnterAction as AbstractIntervalAction).Duration)));

            // After the shift, the item rows take the new values and the panel returns to default,
            // so the real rows now show what the fake rows showed.
            linearCollectActions.Add(new FuncIntervalAction((() =>
            {
                for (int i = 0; i < newGroup.PositionsWin.Count; i++)
                {
                    var winLabel = _panel.FindById(string.Format("item_{0}", i)).FindById<BitmapTextNode>("win_text");
                    winLabel.Text = NumberFormatter.FormatLongCoins1K(newGroup.PositionsWin[i].Value);
                    if (newGroup.PositionsWin[i].Value >= _slotSession.TotalBet * 5)
                    {
                        _panel.FindById(string.Format("item_{0}", i)).FindById("BigWinStates").StateMachine.SwitchToState("bigWin_static");
                    }
                    else
                    {
                        _panel.FindById(string.Format("item_{0}", i)).FindById("BigWinStates").StateMachine.SwitchToState("bigWin_off");
                    }
                }

                _panel.FindById("panel").StateMachine.SwitchToState("default");
            })));

            return new SequenceAction(linearCollectActions);
        }
    }
}
