/*
 * Runs a map of 100 path steps grouped into 16 pages, with a progress bar showing the page and a
 * panel showing the spin count and multiplier for that page. The constructor caches the scene
 * nodes and wires all the handlers. Game-state events close the map and lock or unlock its open
 * buttons around spins and bonuses. The two open/close buttons and the arrows move between pages.
 * Each page change turns the bar value into a page index, reads that index from the
 * QuestFSRewardsGroup of the current spin response, and writes the panel texts. Outside callers
 * set progress with SetMapStep, which fills CurrentStep, and show or hide the map with
 * OpenMapOnStep and CloseMap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.ReelsEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game122
{
    public class Game122MapComponent
    {
        protected readonly global::ReelEngine.GameComponents.ReelsEngine ReelEngine;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private Node _gameNode;
        /// <summary>
        /// True while the map is open by the toggle buttons. Both open/close handlers flip it, and
        /// entering Accelerate or Bonus resets it to false.
        /// </summary>
        private bool _isShown = false;

        private ISlotContentManagerProvider _slotContentManagerProvider;
        protected readonly IGameResourcesProvider _gameResourceProvider;
        protected readonly IReelSoundModel _reelsSoundModel;

        private Node _map;
        private ButtonNode _mapBtn;

        private ButtonNode _map_button;

        private ButtonNode _mapLeftBtn;
        private ButtonNode _mapRightBtn;
        private ProgressBarNode _mapProgressBar;

        private Touch _prevTouch;
        private float _dt;

        /// <summary>
        /// Runs the bar tween for the arrow buttons. Every click handler calls End on it first, so
        /// a tween from an earlier click is ended before the next target is taken from the bar's
        /// current value.
        /// </summary>
        private ActionActivator _activator;

        /// <summary>
        /// One node per path step, keyed step_0 to step_99. It is filled once in the constructor,
        /// and SetMapStep looks nodes up by the same keys.
        /// </summary>
        private Dictionary<string, Node> _map_steps = new Dictionary<string, Node>();

        /// <summary>
        /// Count of reached path steps. SetMapStep writes it, and GetCurrentStepPageIndex reads it
        /// every time the map opens, so it should be set before the map is shown.
        /// </summary>
        public int CurrentStep;

        private IMultiSceneIconResourceProvider _iconResourceProvider;
        /// <summary>
        /// Steps per page: 16 pages whose sizes add up to 100, one per step node. The bar splits
        /// them into equal slices of 0.0625, so page index 15 sits at 0.9375, the highest value the
        /// arrows allow.
        /// </summary>
        private List<int> _mapPages = new List<int>() { 8, 6, 7, 6, 6, 7, 6, 6, 6, 6, 7, 6, 6, 7, 6, 4 };

        /// <summary>
        /// Resolves the services, caches the map nodes by id and subscribes every state and button
        /// handler. No map logic runs until those events fire.
        /// </summary>
        public Game122MapComponent(ServiceContainer container)
        {
            _container = container;
            var slotGame = container.GetService<ISlotGame>();
            var gameNode = slotGame.GameNode;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _slotContentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
            // The engine is cast to the concrete ReelsEngine type so RemoveEntitiesByFilter can be
            // called. Any other engine type makes this cast throw.
            ReelEngine = (global::ReelEngine.GameComponents.ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameNode = container.GetService<ISlotGame>().GameNode;

            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            // Entering Accelerate removes reel entities matching the RandomIcon filter. A second
            // Accelerate handler below closes the map.
            _gameStateMachine.Accelerate.Entered += () => ReelEngine.RemoveEntitiesByFilter(_iconResourceProvider, "RandomIcon");

            _map = _gameNode.FindById<Node>("map");
            _mapBtn = _gameNode.FindById<ButtonNode>("map_btn");

            _map_button = _gameNode.FindById<ButtonNode>("map_close");

            _mapLeftBtn = _gameNode.FindById<ButtonNode>("map_left");
            _mapRightBtn = _gameNode.FindById<ButtonNode>("map_right");
            _mapProgressBar = _gameNode.FindById<ProgressBarNode>("map_bar");

            _activator = new ActionActivator(_gameNode.Game);

            for (var i = 0; i < 100; i++)
            {
                _map_steps.Add($"step_{i}", _gameNode.FindById($"step_{i}"));
            }

            _gameStateMachine.Accelerate.Entered += () =>
            {
                // Both chained assignments clear _map.IsTouchable and _isShown. The map is shut
                // and both open buttons are locked while the reels accelerate, until Stop.Exited
                // unlocks them.
                _mapBtn.IsTouchable = _map.IsTouchable = _isShown = false;
                _map_button.IsTouchable = _map.IsTouchable = _isShown = false;

                _map.StateMachine.SendEvent(new ParamEvent<string>("off"));
            };

            // On Init the panel shows the first entry of each list. Here and in every handler,
            // Positions is read as spin counts and PreviousPositions as multipliers.
            // FirstOrDefault gives 0 for an empty list.
            _gameStateMachine.Init.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "QuestFSRewardsGroup"))
                {
                    var questFSRewardsGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestFSRewardsGroup");
                    var spins = questFSRewardsGroup.Positions;
                    var multS = questFSRewardsGroup.PreviousPositions;
                    var multi = multS.FirstOrDefault();
                    var spin = spins.FirstOrDefault();
                    _gameNode.FindById<BitmapTextNode>("mult_txt").Text = multi.ToString();
                    _gameNode.FindById<BitmapTextNode>("spins_txt").Text = spin.ToString();
                }
            };

            // Entering Bonus shuts the map and locks both open buttons until EndBonus exits.
            _gameStateMachine.Bonus.Entered += () =>
            {
                _map.StateMachine.SendEvent(new ParamEvent<string>("off"));
                _mapBtn.IsTouchable = false;
                _map_button.IsTouchable = false;
                _isShown = false;
            };

            // Leaving Stop, and leaving EndBonus below, re-enable the two open buttons that
            // Accelerate or Bonus locked.
            _gameStateMachine.Stop.Exited += () =>
            {
                _mapBtn.IsTouchable = true;
                _map_button.IsTouchable = true;
            };

            _gameStateMachine.EndBonus.Exited += () =>
            {
                _mapBtn.IsTouchable = true;
                _map_button.IsTouchable = true;
            };

            // Toggles the map like map_btn, except that this button stays untouchable after its
            // own click, while map_btn's handler re-enables it. Both handlers then set the arrows
            // from the bar value.
            _map_button.Clicked += () =>
            {
                _map_button.IsTouchable = false;
                _mapLeftBtn.IsTouchable = false;
                _mapRightBtn.IsTouchable = false;
                _activator.End();
                // The event is chosen from the state before the flip, so an open map gets off and
                // a closed one gets on.
                var evt = _isShown ? "off" : "on";
                _isShown = !_isShown;

                if (_isShown)
                {
                    var currentStepIndex = GetCurrentStepPageIndex();
                    // On open the bar jumps to the page of CurrentStep with no tween. For example,
                    // CurrentStep 8 runs sums 8 and then 14, stops at index 1 and sets 0.0625.
                    _mapProgressBar.Numeric.Value = currentStepIndex * 0.0625f;

                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "QuestFSRewardsGroup"))
                    {
                        var questFSRewardsGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestFSRewardsGroup");
                        var spins = questFSRewardsGroup.Positions;
                        var multS = questFSRewardsGroup.PreviousPositions;
                        // The page index picks one entry from each list, so page indexes up to 15
                        // can be read here.
                        var multi = multS[currentStepIndex];
                        var spin = spins[currentStepIndex];
                        _gameNode.FindById<BitmapTextNode>("mult_txt").Text = multi.ToString();
                        _gameNode.FindById<BitmapTextNode>("spins_txt").Text = spin.ToString();

                        // The panel always gets mult, and gets mult_1 as well when the multiplier
                        // is exactly 1.
                        _gameNode.FindById<Node>("map_panel").StateMachine.SendEvent(new ParamEvent<string>("mult"));
                        if (multi == 1)
                        {
                            _gameNode.FindById<Node>("map_panel").StateMachine.SendEvent(new ParamEvent<string>("mult_1"));
                        }
                    }
                }

                // Arrows stay inside the bar's range: right is enabled only below the last page at
                // 0.9375, and left only above 0. Closing keeps the bar value, so these follow the
                // last page shown.
                _mapRightBtn.IsTouchable = _mapProgressBar.Numeric.Value < 0.9375f;
                _mapLeftBtn.IsTouchable = _mapProgressBar.Numeric.Value > 0;

                _map.IsTouchable = _isShown;
                _map.StateMachine.SendEvent(new ParamEvent<string>(evt));
            };

            _mapBtn.Clicked += () =>
            {
                // Unlike the close button, this handler first enables close and both arrows. The
                // arrows are then narrowed by the bar value below.
                _map_button.IsTouchable = true;
                _mapLeftBtn.IsTouchable = true;
                _mapRightBtn.IsTouchable = true;
                _activator.End();
                var evt = _isShown ? "off" : "on";
                _isShown = !_isShown;

                if (_isShown)
                {
                    var currentStepIndex = GetCurrentStepPageIndex();

                    _mapProgressBar.Numeric.Value = currentStepIndex * 0.0625f;

                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "QuestFSRewardsGroup"))
                    {
                        var questFSRewardsGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestFSRewardsGroup");
                        var spins = questFSRewardsGroup.Positions;
                        var multS = questFSRewardsGroup.PreviousPositions;
                        var multi = multS[currentStepIndex];
                        var spin = spins[currentStepIndex];
                        _gameNode.FindById<BitmapTextNode>("mult_txt").Text = multi.ToString();
                        _gameNode.FindById<BitmapTextNode>("spins_txt").Text = spin.ToString();

                        _gameNode.FindById<Node>("map_panel").StateMachine.SendEvent(new ParamEvent<string>("mult"));
                        if (multi == 1)
                        {
                            _gameNode.FindById<Node>("map_panel").StateMachine.SendEvent(new ParamEvent<string>("mult_1"));
                        }
                    }
                }
                _mapRightBtn.IsTouchable = _mapProgressBar.Numeric.Value < 0.9375f;
                _mapLeftBtn.IsTouchable = _mapProgressBar.Numeric.Value > 0;

                _map.IsTouchable = _isShown;
                _map.StateMachine.SendEvent(new ParamEvent<string>(evt));
            };

            // Steps back one page. The target is computed at once, the panel texts switch to that
            // page at once, and the bar then tweens there.
            _mapLeftBtn.Clicked += () =>
            {
                _activator.End();
                // Every multiple of 0.0625 has exactly four decimals, so rounding to four places
                // pulls float drift back onto those values before truncating to an index. For
                // example, 0.1875 minus 0.0625 gives 0.125, which is index 2.
                var value = (float) Math.Round(_mapProgressBar.Numeric.Value - 0.0625f, 4);
                var currentStepIndex = (int) (value / 0.0625f);

                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "QuestFSRewardsGroup"))
                {
                    var questFSRewardsGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestFSRewardsGroup");
                    var spins = questFSRewardsGroup.Positions;
                    var multS = questFSRewardsGroup.PreviousPositions;
                    var multi = multS[currentStepIndex];
                    var spin = spins[currentStepIndex];
                    _gameNode.FindById<BitmapTextNode>("mult_txt").Text = multi.ToString();
                    _gameNode.FindById<BitmapTextNode>("spins_txt").Text = spin.ToString();

                    _gameNode.FindById<Node>("map_panel").StateMachine.SendEvent(new ParamEvent<string>("mult"));
                    if (multi == 1)
                    {
                        _gameNode.FindById<Node>("map_panel").StateMachine.SendEvent(new ParamEvent<string>("mult_1"));
                    }
                }

                // Arrow states come from the target, not the bar's animated value, so they are
                // already final while the tween runs.
                _mapRightBtn.IsTouchable = value < 0.9375f;
                _mapLeftBtn.IsTouchable = value > 0;

                var action = new InterpolateIntervalAction<float>
                {
                    Duration = 500,
                    StartValue = _mapProgressBar.Numeric.Value,
                    EndValue = value,
                    InterpolateFunction = (value1, value2, amount) =>
                    {
                        value2 -= value1;
                        // Ease-out curve: at amount 0 it gives value1, at 1 it gives value2, and
                        // at 0.5 it has covered three quarters of the distance. For example, going
                        // from 0.125 to 0.0625 gives 0.078125 at amount 0.5.
                        return -value2 * amount * (amount - 2.0f) + value1;
                    }
                };
                action.ValueChange += v =>
                {
                    _mapProgressBar.Numeric.Value = v;
                };
                // The sequence runs the tween, then calls Stop on the activator once the bar has
                // reached its target.
                _activator.Action = new SequenceAction(action, new FuncIntervalAction(() => _activator.Stop(), true));
                _activator.Start();
            };

            // Steps forward one page by the same method as the left arrow. For example, from 0.875
            // the target is 0.9375, index 15, and the right arrow then locks.
            _mapRightBtn.Clicked += () =>
            {
                _activator.End();
                var value = (float) Math.Round(_mapProgressBar.Numeric.Value + 0.0625f, 4);
                var currentStepIndex = (int) (value / 0.0625f);

                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "QuestFSRewardsGroup"))
                {
                    var questFSRewardsGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestFSRewardsGroup");
                    var spins = questFSRewardsGroup.Positions;
                    var multS = questFSRewardsGroup.PreviousPositions;
                    var multi = multS[currentStepIndex];
                    var spin = spins[currentStepIndex];
                    _gameNode.FindById<BitmapTextNode>("mult_txt").Text = multi.ToString();
                    _gameNode.FindById<BitmapTextNode>("spins_txt").Text = spin.ToString();

                    _gameNode.FindById<Node>("map_panel").StateMachine.SendEvent(new ParamEvent<string>("mult"));
                    if (multi == 1)
                    {
                        _gameNode.FindById<Node>("map_panel").StateMachine.SendEvent(new ParamEvent<string>("mult_1"));
                    }
                }

                _mapRightBtn.IsTouchable = value < 0.9375f;
                _mapLeftBtn.IsTouchable = value > 0;

                var action = new InterpolateIntervalAction<float>
                {
                    Duration = 500,
                    StartValue = _mapProgressBar.Numeric.Value,
                    EndValue = value,
                    InterpolateFunction = (value1, value2, amount) =>
                    {
                        value2 -= value1;
                        return -value2 * amount * (amount - 2.0f) + value1;
                    }
                };
                action.ValueChange += v =>
                {
                    // Only this direction clamps the tweened value, which keeps the bar at or
                    // below the last page's 0.9375 while it animates.
                    if (v > 0.9375)
                    {
                        v = 0.9375f;
                    }

                    _mapProgressBar.Numeric.Value = v;
                };
                _activator.Action = new SequenceAction(action, new FuncIntervalAction(() => _activator.Stop(), true));
                _activator.Start();
            };
        }

        /// <summary>
        /// Finds the page holding CurrentStep by running the page sums. For example, CurrentStep 20
        /// gives sums 8, 14, 21 and stops at index 2, which sets the bar to 0.125. A step of 100 or
        /// more never breaks, so it lands on the last page, index 15.
        /// </summary>
        private int GetCurrentStepPageIndex()
        {
            var sum = 0;
            var currentStepIndex = 0;
            for (var i = 0; i < _mapPages.Count; i++)
            {
                sum += _mapPages[i];
                currentStepIndex = i;
                if (CurrentStep < sum)
                {
                    break;
                }
            }

            return currentStepIndex;
        }

        /// <summary>
        /// Opens the map on the page of CurrentStep, so SetMapStep should come first. Unlike a
        /// button open, it leaves close and both arrows untouchable.
        /// </summary>
        public void OpenMapOnStep(int step)
        {
            // The page comes from CurrentStep, the same way as for the map buttons.
            var currentStepIndex = GetCurrentStepPageIndex();

            var questFSRewardsGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                .FirstOrDefault(g => g.Type == "QuestFSRewardsGroup");
            var spins = questFSRewardsGroup.Positions;
            var multS = questFSRewardsGroup.PreviousPositions;
            var multi = multS[currentStepIndex];
            var spin = spins[currentStepIndex];

            _gameNode.FindById<BitmapTextNode>("mult_txt").Text = multi.ToString();
            _gameNode.FindById<BitmapTextNode>("spins_txt").Text = spin.ToString();

            _gameNode.FindById<Node>("map_panel").StateMachine.SendEvent(new ParamEvent<string>("mult"));
            if (multi == 1)
            {
                _gameNode.FindById<Node>("map_panel").StateMachine.SendEvent(new ParamEvent<string>("mult_1"));
            }

            // Jumps the bar to the page with no tween, on the same 0.0625-per-page scale the
            // buttons use.
            _mapProgressBar.Numeric.Value = currentStepIndex * 0.0625f;

            _map.StateMachine.SendEvent(new ParamEvent<string>("on"));
            _map_button.IsTouchable = false;
            _mapLeftBtn.IsTouchable = false;
            _mapRightBtn.IsTouchable = false;
        }

        /// <summary>
        /// Sends only the off event. Button touchability and _isShown stay as they were.
        /// </summary>
        public void CloseMap()
        {
            _map.StateMachine.SendEvent(new ParamEvent<string>("off"));
        }

        /// <summary>
        /// Stores progress in CurrentStep for the next map open. Step 0 resets all 100 nodes to
        /// default. Any other value sends show to steps 0 through step-1 and leaves higher nodes as
        /// they are; for example, step 3 shows step_0, step_1 and step_2.
        /// </summary>
        public void SetMapStep(int step)
        {
            CurrentStep = step;
            if (step == 0)
            {
                for (var i = 0; i < 100; i++)
                {
                    _map_steps[$"step_{i}"].StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
            }
            else
            {
                for (var i = 0; i < step; i++)
                {
                    _map_steps[$"step_{i}"].StateMachine.SendEvent(new ParamEvent<string>("show"));
                }
            }
        }
    }
}
