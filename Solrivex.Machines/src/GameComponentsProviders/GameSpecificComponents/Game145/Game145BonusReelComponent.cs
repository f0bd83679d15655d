/*
 * Drives a slot game's bonus panel, reel overlay states and free-spin intro effects by hooking
 * into the game state machine and the reel engine. The constructor loads the bonus scene, wraps
 * the FreeSpins and Accelerate enter actions, and subscribes to the Accelerate, Stopping and
 * reel-stop events. When reel 0 stops, the moving-wild action runs, then PickBonus fills the panel
 * and plays the won bonus state; when the next spin accelerates, HidePanel plays the matching hide
 * state. _activator runs the wild and bonus sequence, and _smokeActivator runs per-reel overlay
 * resets that wait for _activator to finish. HidePanel and PickBonus read the current spin
 * response when they are built, not when they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game145
{
    public class Game145BonusReelComponent
    {
        ServiceContainer _container;
        /// <summary>
        /// Resolved from the container on first access and cached in _totalWinController, so the
        /// provider must be registered by the time this property is first read.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if(_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return _totalWinController;
            }
        }

        private ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Node _gameNode;
        protected readonly MultiSceneReelsEngineV2 _reelEngine;
        protected ITotalWinController _totalWinController;
        protected SlotSession _slotSession;
        private IGameResourcesProvider _gameResourceProvider;
        int _animations = 0;
        IMultiSceneIconResourceProvider _iconResourceProvider;

        private readonly Node _bonusPanel;

        private readonly Node _freespins_overlap;
        private readonly Node _reel_anim;
        private readonly Node _floating;
        /// <summary>
        /// Set true on Stopping when the response has a BonusGroup, and set false at the end of the
        /// PickBonus sequence or when PickBonus finds no group.
        /// </summary>
        public bool IsAnimationNeeded = false;
        public bool IsSmokeMoving = false;

        /// <summary>
        /// _activator holds the wild-then-bonus sequence started on reel 0 stop; _smokeActivator
        /// holds the latest overlay reset sequence, which first waits on _activator.
        /// </summary>
        private ActionActivator _activator;
        private ActionActivator _smokeActivator;

        private Random _random = new Random();
        private Game145MovingWildAnimationProvider _movingWildAnimationProvider;

        private Game145ReelReplaceComponent _reelReplaceComponent;

        /// <summary>
        /// PickBonus reads five consecutive entries from a random offset, and each value becomes
        /// part of a panel state name such as "Bonus3_item".
        /// </summary>
        List<int> _bonusMap = new List<int>() {
             0, 1, 2, 0, 3, 0, 4, 1, 2, 1, 3, 4, 1, 2, 0, 3, 0, 2, 4, 1,
             4, 2, 1, 3, 2, 0, 3, 0, 2, 4, 1, 4, 2, 1, 0, 4, 2, 4, 2, 1,
             4, 3, 0, 1, 2, 4, 3, 2, 1, 0, 2, 4, 1, 3, 2, 1, 0, 4, 0, 1,
             2, 0, 3, 0, 1, 3, 0, 4, 2, 4, 2, 1, 3, 4, 1, 2, 0, 1, 2, 0,
             3, 0, 4, 1, 2, 1, 3, 4, 1, 2, 0, 3, 0, 2, 4, 1, 4 };

        public Game145BonusReelComponent(ServiceContainer container, IHierarchicContentManager cm)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;

            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;

            _slotSession = container.GetService<SlotSession>();
            _reelReplaceComponent = container.GetService<Game145ReelReplaceComponent>();

            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            _bonusPanel = cm.Load<Node>("bonus.scene");

            _freespins_overlap = _gameNode.FindById("freespins_overlap");
            _reel_anim = _gameNode.FindById("reel_anim");
            _floating = _gameNode.FindById("floating");

            _gameNode.FindById("bonus_holder").AddChild(_bonusPanel);

            _activator = new ActionActivator(_gameNode.FramePulse);
            _smokeActivator = new ActionActivator(_gameNode.FramePulse);

            _movingWildAnimationProvider = container.GetService<Game145MovingWildAnimationProvider>();

            // The methods are passed as delegates, not called here. Together with the wrap two
            // lines below, FreeSpins entry runs ShowFloatingText, then the Stop state's enter
            // action, then CreateWildAnimation.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(CreateWildAnimation));

            // Prepends the panel hide sequence so it finishes before the existing Accelerate enter
            // action starts.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(HidePanel), _gameStateMachine.Accelerate.EnterAction);

            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(new LazyAction(ShowFloatingText), _gameStateMachine.FreeSpins.EnterAction);

            // Resets the panel and clears both win texts; SetWinText with an empty value skips the
            // "collect" animation.
            _gameStateMachine.Accelerate.Entered += () =>
            {
                _bonusPanel.StateMachine.SwitchToState("default");
                SetWinText("", "credit_win_txt");
                SetWinText("", "fs_win_txt");
            };

            // Ends any unfinished wild or bonus sequence and clears it, so a pending smoke
            // sequence's ConditionAction is released at once when stopping begins.
            _gameStateMachine.Stopping.Entered += () =>
            {
                if(_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "BonusGroup"))
                {
                    IsAnimationNeeded = true;
                }
                if(_activator != null && _activator.Action != null)
                {
                    if(!_activator.Action.IsDone)
                    {
                        _activator.Action.End();
                    }
                    _activator.Action = null;
                }
            };

            // PickBonus() is called while this sequence is built, so the panel items are filled as
            // soon as reel 0 stops; only its timed steps wait behind the moving-wild action.
            _reelEngine.ReelStoped += (reel) =>
            {
                if(reel == 0)
                {
                    _activator.Action = new SequenceAction(_movingWildAnimationProvider.BuildMovingWildAction(), PickBonus());
                    _activator.Start();
                    TurnOffAnimation();
                }

                // The overlay reset runs only when reels were replaced, and only for reel indexes
                // 0 to 4.
                if(_reelReplaceComponent.IsReelsReplaced())
                {
                    if(reel < 5)
                    {
                        List<AbstractAction> list = new List<AbstractAction>();

                        // Blocks the overlay reset until _activator is empty or its action is
                        // done, so it cannot run while the wild or bonus sequence is still
                        // playing.
                        list.Add(new ConditionAction(() => (_activator == null || _activator.Action == null) || _activator.Action.IsDone));

                        // Copied into a local before it is captured by the deferred lambda below.
                        int tmpReel = reel;
                        list.Add(new FuncIntervalAction(() =>
                        {
                            _reel_anim.StateMachine.SwitchToState(string.Format("default_reel_{0}", tmpReel + 1));
                        }, true));

                        // Waits for the duration of the target state's enter action, for example
                        // "default_reel_3" for reel 2, before clearing IsSmokeMoving; this cast
                        // needs that enter action to be an AbstractIntervalAction.
                        list.Add(new EmptyIntervalAction((_reel_anim.StateMachine.FindStateById(string.Format("default_reel_{0}", tmpReel + 1)).EnterAction as AbstractIntervalAction).Duration));
                        list.Add(new FuncIntervalAction(() => IsSmokeMoving = false, true));

                        _smokeActivator.Action = new SequenceAction(list);
                        _smokeActivator.Start();
                    }
                }
            };
        }

        /// <summary>
        /// Gives other sequences a wait step that passes once no smoke action exists or the current
        /// one is done.
        /// </summary>
        public ConditionAction IsSmokeAnimationDone()
        {
            return new ConditionAction(() => (_smokeActivator == null || _smokeActivator.Action == null) || _smokeActivator.Action.IsDone);
        }

        /// <summary>
        /// Plays the overlay's "anim" state only when reel 0 of the response holds a qualifying
        /// symbol; otherwise the state is left unchanged.
        /// </summary>
        public void TurnOnAnimation()
        {
            if(IsBonusPossible())
            {
                _reel_anim.StateMachine.SwitchToState("anim");
            }
        }

        /// <summary>
        /// Returns an action only when the "FG1" free-spin round has just started; otherwise it
        /// returns a zero-length action so the enclosing sequence moves straight on.
        /// </summary>
        public AbstractAction ShowFloatingText()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "FG1")
            {
                return new SequenceAction(
                    new FuncIntervalAction(() => _floating.StateMachine.SwitchToState("anim"), true),
                    new EmptyIntervalAction((_floating.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration));
            }
            else return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Checks whether any symbol id on view reel 0 has 25 or 26 as its hundreds part, for
        /// example 2503 / 100 = 25 qualifies while 2499 / 100 = 24 does not.
        /// </summary>
        public bool IsBonusPossible()
        {
            return _gameStateMachine.CurrentResponse.ViewReels[0].Any(i => i / 100 == 25 || i / 100 == 26);
        }

        /// <summary>
        /// Uses the same symbol test as IsBonusPossible; with animate false it jumps straight to
        /// the "reel_5_reel_0" state.
        /// </summary>
        public void TurnOffAnimation(bool animate = true)
        {
            if(_gameStateMachine.CurrentResponse.ViewReels[0].Any(i => i / 100 == 25 || i / 100 == 26))
            {
                if(animate)
                {
                    _reel_anim.StateMachine.SwitchToState("anim_small");
                }
                else
                {
                    _reel_anim.StateMachine.SwitchToState("reel_5_reel_0");
                }
            }
        }

        /// <summary>
        /// Returns a zero-length action when there is no BonusGroup; otherwise it plays
        /// "{SubType}_hide", then the "show" animation of the stopped entity at reel 0, position 0,
        /// and waits for both to finish.
        /// </summary>
        public AbstractAction HidePanel()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "BonusGroup"))
            {
                return new EmptyIntervalAction(0);
            }
            else
            {
                // The group is captured here, so the hide state name comes from the response
                // current when the action is built.
                SpecialSymbolGroup group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "BonusGroup");
                List<AbstractAction> res = new List<AbstractAction>();

                res.Add(new FuncIntervalAction(() => _bonusPanel.StateMachine.SwitchToState(group.SubType + "_hide"), true));
                res.Add(new EmptyIntervalAction((_bonusPanel.StateMachine.FindStateById(group.SubType + "_hide").EnterAction as AbstractIntervalAction).Duration));

                // Resolved now rather than when the step runs; the later step's wait uses this
                // entity's "show" animation duration.
                Entity entity = _reelEngine.GetReelStopedEntities(0, 0).FirstOrDefault();

                res.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StartAnimation(entity, "show");
                    ShowWinText(false);
                }, true));
                res.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "show")));

                return new SequenceAction(res);
            }
        }

        /// <summary>
        /// Only for the start of round "FG0": it plays the overlap animation and, 200 units before
        /// it ends, moves every entity on reels 1 to 4 to drawable index 2.
        /// </summary>
        public AbstractAction CreateWildAnimation()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;

            if (response.FreeSpinsInfo.Event != "started" || response.FreeSpinsInfo.Name != "FG0")
            {
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> res = new List<AbstractAction>();

            res.Add(new FuncIntervalAction(() => _freespins_overlap.StateMachine.SwitchToState("anim"), true));
            // With an overlap duration of 1000 the sequence waits 800, applies the index changes,
            // waits the final 200 and then switches to "default", which lines up with the
            // animation's end.
            res.Add(new EmptyIntervalAction((_freespins_overlap.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration - 200));

            List<Entity> entiries = _reelEngine.EntityEngine.GetAllEntities().Array.ToList();

            foreach (var entity in entiries)
            {
                // Entities without a ReelIndex component get -1, so they fail the range test below
                // together with reel 0 and reels 5 and up.
                int entityReelIndex = entity.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("ReelIndex")) ? entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("ReelIndex")) : -1;

                if (entityReelIndex > 0 && entityReelIndex < 5)
                {
                    res.Add(new FuncIntervalAction(() =>{ entity.AddComponent<int>("DrawableIndex", 2);}, true));
                }
            }

            res.Add(new EmptyIntervalAction(200));
            res.Add(new FuncIntervalAction(() => _freespins_overlap.StateMachine.SwitchToState("default"), true));

            return new SequenceAction(res);
        }

        /// <summary>
        /// Always sets the text; the "collect" nodes animate only when the value is not empty, so
        /// clearing a text stays silent.
        /// </summary>
        public void SetWinText(string value, string id)
        {
            (_bonusPanel.FindById<BitmapTextNode>(id)).Text = value;

            List<Node> animNodes = _bonusPanel.FindAllById<Node>("collect");

            if (!string.IsNullOrEmpty(value))
            {
                foreach (Node node in animNodes)
                {
                    node.StateMachine.SwitchToState("anim");
                }
            }
        }

        /// <summary>
        /// Switches every "collect" node to "small" when show is true and back to "default"
        /// otherwise; HidePanel calls it with false.
        /// </summary>
        public void ShowWinText(bool show = true)
        {
            List<Node> animNodes = _bonusPanel.FindAllById<Node>("collect");

            foreach (Node node in animNodes)
            {
                if (show)
                {
                    node.StateMachine.SwitchToState("small");
                }
                else
                {
                    node.StateMachine.SwitchToState("default");
                }
            }
        }

        /// <summary>
        /// Counts the text from prevWin up to curWin over 350, after switching the "collect" nodes
        /// to "anim". For example, with prevWin 100 and curWin 200, amount 0.5 shows 150.
        /// </summary>
        public AbstractAction SetCreditWinText(double curWin, double prevWin, string id)
        {
            List<AbstractAction> list = new List<AbstractAction>();
            List<Node> animNodes = _bonusPanel.FindAllById<Node>("collect");

            InterpolateIntervalAction<double> _action = new InterpolateIntervalAction<double>()
            {
                Duration = 350,
                StartValue = prevWin,
                EndValue = curWin,
                InterpolateFunction = (start, end, amount) => start + (end - start) * amount
            };

            _action.ValueChange += (val) =>
            {
                (_bonusPanel.FindById<BitmapTextNode>(id)).Text = NumberFormatter.FormatLongCoins1K(val, false, 2);
            };

            // Rewrites the final value with 0 as the last formatter argument in place of the 2
            // used while counting, so the text ends on curWin itself rather than on the last
            // interpolated step.
            _action.Done += () =>
            {
                (_bonusPanel.FindById<BitmapTextNode>(id)).Text = NumberFormatter.FormatLongCoins1K(curWin, false, 0);
            };

            list.Add(new FuncIntervalAction(() =>
            {
                foreach (Node node in animNodes)
                {
                    node.StateMachine.SwitchToState("anim");
                }
            }, true));

            list.Add(_action);

            return new SequenceAction(list);
        }

        /// <summary>
        /// Without a BonusGroup, it clears IsAnimationNeeded and returns a zero-length action.
        /// Otherwise it sets the panel item states at once and returns a timed sequence that hides
        /// the reel 0 symbol and plays the won bonus state.
        /// </summary>
        public AbstractAction PickBonus()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "BonusGroup"))
            {
                IsAnimationNeeded = false;
                return new EmptyIntervalAction(0);
            }
            else
            {
                SpecialSymbolGroup group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "BonusGroup");
                List<AbstractAction> res = new List<AbstractAction>();
                res.Add(new EmptyIntervalAction(300));

                // Random.Next(n) returns 0 to n - 1, so the start stays at least ten entries
                // before the end of _bonusMap; five consecutive entries are read from it.
                int startIndex = _random.Next(_bonusMap.Count - 10);

                for (int i = 0; i < 5; i++)
                {
                    int bonus = _bonusMap[startIndex + i];
                    // For the fifth item, when the drawn value matches the won SubType, the search
                    // walks forward from that same entry until it finds a value that differs from
                    // both the won bonus and item 3. For example, with SubType "Bonus2" and item 3
                    // showing 1, the values 2 and 1 are skipped.
                    if(i == 4)
                    {
                        if($"Bonus{bonus}" == group.SubType)
                        {
                            int ind = 0;
                            while ($"Bonus{bonus}" == group.SubType || bonus == _bonusMap[startIndex + 3])
                            {
                                bonus = _bonusMap[startIndex + i + ind];
                                ind++;
                            }
                        }
                    }

                    // A 0 value also gets a random suffix from 3 to 7, since the upper bound of
                    // Random.Next is exclusive.
                    if(bonus == 0)
                    {
                        int val = _random.Next(3 ,8);
                        _bonusPanel.FindById($"item_{i}").StateMachine.SwitchToState($"Bonus{bonus}_{val}_item");
                    }
                    else
                    {
                        _bonusPanel.FindById($"item_{i}").StateMachine.SwitchToState($"Bonus{bonus}_item");
                    }
                }

                // For a "Bonus0" win, item_5 shows the SymbolId of the ExtraPicsGroup, which the
                // code expects to be present in the response whenever this branch runs.
                if (group.SubType == "Bonus0")
                {
                    int? val = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ExtraPicsGroup").SymbolId;
                    _bonusPanel.FindById("item_5").StateMachine.SwitchToState($"Bonus0_{val}_item");
                }

                res.Add(new FuncIntervalAction(() =>
                {
                    Entity entity = _reelEngine.GetReelStopedEntities(0, 0).FirstOrDefault();
                    _reelEngine.StartAnimation(entity, "hide");
                }, true));

                // The wait uses the duration of the SubType state's enter action, so
                // IsAnimationNeeded is cleared only after the won bonus state has played.
                res.Add(new FuncIntervalAction(() => _bonusPanel.StateMachine.SwitchToState(group.SubType), true));
                res.Add(new EmptyIntervalAction((_bonusPanel.StateMachine.FindStateById(group.SubType).EnterAction as AbstractIntervalAction).Duration));
                res.Add(new FuncIntervalAction(() => IsAnimationNeeded = false, true));

                return new SequenceAction(res);
            }
        }
    }
}
