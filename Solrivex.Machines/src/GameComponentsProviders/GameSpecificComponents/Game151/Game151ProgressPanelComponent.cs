/*
 * Drives a game's base-game quest track, its respin progress map and a feature balance display
 * from the current spin response. The constructor finds the scene nodes and loads a
 * "feature.scene" overlay. It then adds steps to existing state enter actions: the quest step
 * animates before EndShortWinLines, the collect flight runs before Animation, and both panels are
 * restored after Init. Free-spin events set the respin counter, reset the balance at a start or
 * group switch, and build the map. Every balance method reads and writes
 * _storedPreviousBalanceValue, which Initialize seeds from the "RespinTotalWin" marker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Solrivex.Shared;
using MinigameEngine;
using Pulse;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Action = System.Action;
using Color = Pulse.Color;
using AbstractAction = Pulse.Actions.AbstractAction;
using Node = Pulse.Scene.Node;
using BaseNode = Pulse.Scene.BaseNode;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Solrivex.BaseViews;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game151
{
    public class Game151ProgressPanelComponent : ResponseDependentGameComponentProvider
    {
        private ExtendedGameStateMachine<ISpinResponse> _gameStateMachine;
        protected ITotalWinController _totalWinController;
        /// <summary>
        /// Resolved from the container on first access and cached, so later reads reuse the same
        /// controller.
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
        private Node _gameNode;
        private Node _balance_upd;
        private Node _balance_holder;
        private Node _hud;
        private Node _root;
        private Node _winHolder;
        private readonly Node _progressPanel;
        private BitmapTextNode _balance_txt;
        private BitmapTextNode _respin_text;
        /// <summary>
        /// The balance value last written to _balance_txt. IncrementBalanceAction adds to it, and
        /// GetCurrentBalance returns it.
        /// </summary>
        private double _storedPreviousBalanceValue;
        private IFadeReelsProvider _fadeReelsProvider;
        private readonly ServiceContainer _container;
        private readonly Node _scene;

        /// <summary>
        /// Colour state for each respin map item, where index i is applied to map_item{i}.
        /// CreateRespinPanel reads only indexes 1 to 12, so the first entry is never applied.
        /// </summary>
        private List<string> _regularMapStates = new List<string>
        {
            "green",
            "green",
            "green",
            "green",
            "white",
            "white",
            "white",
            "orange",
            "orange",
            "orange",
            "yellow",
            "yellow",
            "yellow"
        };

        /// <summary>
        /// Map colours used when the respin group's SubType is "Super".
        /// </summary>
        private List<string> _superMapStates = new List<string>
        {
            "white",
            "white",
            "white",
            "white",
            "orange",
            "orange",
            "orange",
            "yellow",
            "yellow",
            "yellow",
            "yellow",
            "yellow",
            "yellow"
        };

        /// <summary>
        /// Map colours used for any SubType other than "Regular" or "Super".
        /// </summary>
        private List<string> _grandMapStates = new List<string>
        {
            "orange",
            "orange",
            "orange",
            "orange",
            "yellow",
            "yellow",
            "yellow",
            "yellow",
            "yellow",
            "yellow",
            "yellow",
            "yellow",
            "yellow"
        };

        public Game151ProgressPanelComponent(ServiceContainer container) : base(container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine as ExtendedGameStateMachine<ISpinResponse>;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _balance_upd = _gameNode.FindById("balance_upd");
            _balance_holder = _gameNode.FindById("balance_holder");
            _balance_txt = _gameNode.FindById<BitmapTextNode>("balance_txt");
            _respin_text = _gameNode.FindById<BitmapTextNode>("respin_text");
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _progressPanel = _gameNode.FindById("respin_gold_progress");
            _hud = (container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            _winHolder = _hud.FindById("TotalWinHolder");
            var contentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _scene = contentManagerProvider.LoadNodeFromContentManagerByAspect(contentManagerProvider.GetSlotContentManager(), "feature.scene");
            // The overlay gets the largest draw order, so it sorts after every other draw order
            // under _gameNode.
            _scene.DrawOrder = int.MaxValue;
            _gameNode.AddChild(_scene);
            // The new step is placed first in the sequence, so the quest step animates before the
            // state's original enter action runs. The method is handed to LazyAction instead of
            // being called here.
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(new LazyAction(UpdateBasegamePanel), _gameStateMachine.EndShortWinLines.EnterAction);
            _gameStateMachine.Animation.EnterAction = new SequenceAction(new LazyAction(CollectTotalWin), _gameStateMachine.Animation.EnterAction);
            // Recovery runs after the original Init action. The base-game panel is restored first,
            // then the respin panel.
            _gameStateMachine.Init.EnterAction = new SequenceAction(_gameStateMachine.Init.EnterAction, new LazyAction(this.RecoverBasegamePanel), new LazyAction(this.RecoverRespinPanel));
            _gameStateMachine.FreeSpins.Entered += () => _respin_text.Text = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.ToString();
            _gameStateMachine.BeginFreeSpinsPopup.Entered +=  ()=>
            {
                // The balance resets to 0 only when a free-spin group starts or switches. Other
                // entries to this popup keep the stored balance.
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                {
                    SetBalanceAction(0);
                }
                _respin_text.Text = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.ToString();
            };
            _gameStateMachine.BeginFreeSpins.Entered += () => this.CreateRespinPanel(false);
        }

        /// <summary>
        /// Builds the respin map only if the response has a "RowAndLevelAndNameGroup" group, and
        /// only during free spins at a start, a group switch or a recovery. Example: for SubType
        /// "Super", map_item5 ends in _superMapStates[5], which is "orange". For "Regular" the same
        /// item ends in "white".
        /// </summary>
        private void CreateRespinPanel(bool recovery)
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "RowAndLevelAndNameGroup"))
            {
                return;
            }
            if (response.IsFreeSpins
                && (recovery ||response.FreeSpinsInfo.Event == "started" || response.FreeSpinsInfo.Event == "groupSwitched"))
            {
                _progressPanel.StateMachine.SwitchToState("default_progress");
                var group = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "RowAndLevelAndNameGroup");
                var statesToApply = group.SubType == "Regular" ? _regularMapStates : group.SubType == "Super" ? _superMapStates : _grandMapStates;
                for (int i = 1; i < 13; i++)
                {
                    var targetIndex = i;
                    // Each item is switched through "def" and "default" before its colour state,
                    // so every item takes the same path whatever it showed before.
                    _gameNode.FindById($"map_item{targetIndex}").StateMachine.SwitchToState("def");
                    _gameNode.FindById($"map_item{targetIndex}").StateMachine.SwitchToState("default");
                    _gameNode.FindById($"map_item{targetIndex}").StateMachine.SwitchToState(statesToApply[targetIndex]);
                }
            }
        }

        /// <summary>
        /// Builds, without running, the animation for one collect step, where n is
        /// group.CollectCount. The panel switches to "next" and waits as long as the interval enter
        /// action of panel state r{n}. Then map_item{n} switches to "next", and the sequence waits
        /// for that item's "greenAnim" duration and then its "wheelAnim" duration. A missing or
        /// non-interval "wheelAnim" or "r{n}" counts as 0. "greenAnim" has no null checks, so it
        /// must exist with an interval enter action. All durations are read when this method is
        /// called.
        /// </summary>
        public AbstractAction UpdateRespinPanel(SpecialSymbolGroup group)
        {
            var yellowAnimationDuration = (_gameNode.FindById($"map_item{group.CollectCount}")?.StateMachine?.FindStateById("wheelAnim")
                                              ?.EnterAction as AbstractIntervalAction)?.Duration ?? 0;
            string progressAnimState = "next";
            string s = $"r{group.CollectCount}";

            var progressAnimationDuration = ((_progressPanel.StateMachine.FindStateById(s).EnterAction as AbstractIntervalAction)?.Duration ?? 0);
            var updateRespinPanel = new SequenceAction(
                new FuncIntervalAction(() => { _progressPanel.StateMachine.SwitchToState(progressAnimState); }),
                new EmptyIntervalAction(progressAnimationDuration),
                new FuncIntervalAction(() => { _gameNode.FindById($"map_item{group.CollectCount}").StateMachine.SwitchToState("next"); }),
                new EmptyIntervalAction((_gameNode.FindById($"map_item{group.CollectCount}").StateMachine.FindStateById("greenAnim")
                                             .EnterAction as AbstractIntervalAction).Duration),
                new EmptyIntervalAction(yellowAnimationDuration));
            return updateRespinPanel;
        }

        /// <summary>
        /// Rebuilds the map right away through CreateRespinPanel(true). It then returns a parallel
        /// action that sets the panel to r{FirstPosition} and switches map items 1 to FirstPosition
        /// to "recov". Example: FirstPosition 3 gives "r3" plus items 1, 2 and 3. FirstPosition 0
        /// gives only the "r0" switch.
        /// </summary>
        private AbstractAction RecoverRespinPanel()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "RowAndLevelAndNameGroup"))
            {
                return new EmptyIntervalAction(0);
            }
            var group = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "RowAndLevelAndNameGroup");
            var actions = new List<AbstractAction>();

            CreateRespinPanel(true);
            actions.Add(new FuncIntervalAction(() => _progressPanel.StateMachine.SwitchToState("r" + group.FirstPosition)));

            for (int step = 1; step <= group.FirstPosition; step++)
            {
                // A C# for loop shares one variable across all iterations. Without this copy,
                // every closure would see the final value.
                int localStep = step;
                actions.Add(new FuncIntervalAction(() => { _gameNode.FindById($"map_item{localStep}").StateMachine.SwitchToState("recov"); }));
            }

            return new ParallelAction(actions);
        }

        public override void Initialize()
        {
            // Seeds the balance from the TotalJackPotWin of the first entry returned for the
            // "RespinTotalWin" marker. It falls back to 0 when there is no entry or no value.
            _storedPreviousBalanceValue = GetSpecialSymbolsByMarker(CurrentResponse, "RespinTotalWin")?.FirstOrDefault()?.TotalJackPotWin.GetValueOrDefault() ?? 0;
        }

        /// <summary>
        /// Animates one step of the 36-step quest track and then waits 500 ms. A CollectCount of 0
        /// means step_36, so 0 selects the last step rather than step_0. Example: 7 animates
        /// step_7. Without a "NextQuestInfoGroup" group, it returns a zero-length action.
        /// </summary>
        private AbstractAction UpdateBasegamePanel()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "NextQuestInfoGroup"))
            {
                return new EmptyIntervalAction(0);
            }
            var mainGroup = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "NextQuestInfoGroup");
            var step = mainGroup.CollectCount == 0 ? 36 : mainGroup.CollectCount;
            return new SequenceAction(new FuncIntervalAction(() => { _gameNode.FindById($"step_{step}").StateMachine.SwitchToState("anim"); }),new EmptyIntervalAction(500)); 

        }

        /// <summary>
        /// Runs at once, not as an action. When the "QuestInfoGroup" count is 0, all 36 steps
        /// return to "static". Any other count leaves the track unchanged.
        /// </summary>
        public void CheckPanelAfterRespin()
        {         
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "QuestInfoGroup"))
            {                
                return;
            }
            
            var mainGroup = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestInfoGroup");
            if (mainGroup.CollectCount == 0)
            {
                for (int step = 1; step <= 36; step++)
                {
                    _gameNode.FindById($"step_{step}").StateMachine.SwitchToState("static");
                }
            }                        
        }

        /// <summary>
        /// Restores the quest track by setting steps 1 to CollectCount to "empty" in parallel. A
        /// count of 0 yields an empty parallel action.
        /// </summary>
        private AbstractAction RecoverBasegamePanel()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "QuestInfoGroup"))
            {
                return new EmptyIntervalAction(0);
            }
            var actions = new List<AbstractAction>();
            var mainGroup = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestInfoGroup");
            for (int i = 1; i <= mainGroup.CollectCount; i++)
            {
                int step = i;
                actions.Add(new FuncIntervalAction(() => { _gameNode.FindById($"step_{step}").StateMachine.SwitchToState("empty"); }));
            }

            return new ParallelAction(actions);
        }

        public double GetCurrentBalance()
        {
            return _storedPreviousBalanceValue;
        }

        /// <summary>
        /// The end value is computed when the action is built, not when it runs. Example: with a
        /// stored value of 100, two increments of 20 and 30 built back to back give 120 and 130,
        /// and whichever runs last sets the balance.
        /// </summary>
        public AbstractAction IncrementBalanceAction(double incrementValue)
        {
            var endValue = _storedPreviousBalanceValue + incrementValue;
            return UpdateBalanceAction(endValue);
        }

        /// <summary>
        /// Plays the balance animation, shows the formatted value and stores it. All of this
        /// happens only when the returned action runs.
        /// </summary>
        public AbstractAction UpdateBalanceAction(double endValue, bool valueRecovery = false)
        {
            return new FuncIntervalAction(() => 
            {
                _balance_upd.StateMachine.SwitchToState("balance_anim");
                _balance_txt.Text = NumberFormatter.FormatLongCoins1K(endValue);
                _storedPreviousBalanceValue = endValue;
            });
        }

        /// <summary>
        /// Changes the text and the stored value immediately, with no animation.
        /// </summary>
        public void SetBalanceAction(double endValue)
        {
            _balance_txt.Text = NumberFormatter.FormatLongCoins1K(endValue);
            _storedPreviousBalanceValue = endValue;
        }

        /// <summary>
        /// Plays the balance animation only when endValue differs from the stored value by more
        /// than 0.1. It never changes the text or the stored value.
        /// </summary>
        public void EnableBalanceAnimation(double endValue)
        {
            if (Math.Abs(_storedPreviousBalanceValue-endValue)>0.1)
            {
                _balance_upd.StateMachine.SwitchToState("balance_anim");
            }
           
        }

        /// <summary>
        /// Returns a zero-length action outside free spins, without a "RespinTotalWin" group, when
        /// a "freeRespin" finishes, or when a "free" group switches. Otherwise it plays the
        /// pre-collect state and waits for it. The overlay then enters "anim" and flies for 600 ms
        /// from the balance holder to the total-win holder. The win is added and the overlay reset,
        /// followed by a 1000 ms wait.
        /// </summary>
        private AbstractAction CollectTotalWin()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (!response.IsFreeSpins
                || response.SpecialSymbolGroups == null
                || response.SpecialSymbolGroups.All(g => g.Type != "RespinTotalWin")
                || (response.FreeSpinsInfo.Event == "finished" && response.FreeSpinsInfo.Name == "freeRespin")
                || (response.FreeSpinsInfo.Event == "groupSwitched" && response.FreeSpinsInfo.Name == "free"))
            {
                return new EmptyIntervalAction(0);
            }
            
            var actions = new List<AbstractAction>();

            var balance_collect = _gameNode.FindById("balance_collect");
            var startPos = _balance_holder.GetWorldPosition();
            // Both positions are read when the action is built. The overlay is moved to the start
            // point right away, before the sequence runs.
            _scene.TransformModel.Position = startPos;
            var endPos = _winHolder.GetWorldPosition();
            var animation = new InterpolateIntervalAction<Vector2D>()
            {
                Duration = 600,
                StartValue = startPos,
                EndValue =  new Vector2D(endPos.X, endPos.Y),
                InterpolateFunction = Vector2D.LinearInterpolation
            };
            animation.ValueChange += pos =>
            {
                _scene.TransformModel.Position = pos;
            };

            actions.Add(new ChangeStateAndWaitDurationAction(balance_collect, "balance_pre_collect"));
            actions.Add(new FuncIntervalAction(() =>
            {
                _scene.StateMachine.SwitchToState("anim");
            }));
            actions.Add(animation);

            actions.Add(new FuncIntervalAction(() =>
            {
                // Uses the response captured when the sequence was built. Resetting the overlay to
                // "default" ends the flight animation.
                TotalWinController.AddTotalWin(response.TotalWin, response.TotalWin, 600);
                _scene.StateMachine.SwitchToState("default");
            }));

            actions.Add(new EmptyIntervalAction(1000));
            return new SequenceAction(actions);
        }

    }
}
