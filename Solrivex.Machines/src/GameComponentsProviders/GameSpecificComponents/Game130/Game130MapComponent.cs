/*
 * Drives a scrollable quest map with a step track and page navigation, in step with the game state
 * machine. The constructor looks up the map nodes once, caches the 100 step nodes and subscribes
 * handlers. These handlers hide, close or lock the map during accelerating, bonus, scatter and
 * free spin states and restore it afterwards. The map button toggles the map and moves the
 * progress bar to the page holding CurrentStep. The left and right buttons animate the bar one
 * page at a time through a shared ActionActivator. SetMapStep, called on Init with the quest
 * group's collect count, records the step and lights the step nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Input;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game130MapComponent
    {
        protected readonly ReelsEngine ReelEngine;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private Node _gameNode;
        private bool _isShown;
        private ISlotContentManagerProvider _slotContentManagerProvider;
        protected readonly IGameResourcesProvider _gameResourceProvider;
        protected readonly IReelSoundModel _reelsSoundModel;

        /// <summary>
        /// Looked up on first access and cached after that.
        /// </summary>
        protected Node ProgressBar
        {
            get
            {
                if (_progressBar == null)
                {
                    _progressBar = _gameNode.FindById<Node>("bar");
                }

                return _progressBar;
            }
        }

        private Node _map;
        private ButtonNode _mapBtn;
        private ButtonNode _mapLeftBtn;
        private ButtonNode _mapRightBtn;
        private ProgressBarNode _mapProgressBar;
        private Touch _prevTouch;
        private float _dt;
        private ActionActivator _activator;

        private Dictionary<string, Node> _map_steps;

        public int CurrentStep;

        /// <summary>
        /// Number of steps on each of the 21 map pages. They add up to 100, the number of cached
        /// step nodes, and a page index times _MAP_COEF gives that page's progress bar position.
        /// </summary>
        private List<int> _mapPages = new List<int>()
        {
            4,5,4,5,5,5,5,5,5,4,4,4,5,5,5,5,5,5,5,5,5
        };

        private Node _mapVisible;
        private Node _progressBar;
        private Node _fakeBtn;

        public Game130MapComponent(ServiceContainer container)
        {
            _isShown = false;
            _map_steps = new Dictionary<string, Node>();

            _container = container;
            var slotGame = container.GetService<ISlotGame>();
            _gameNode = slotGame.GameNode;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _slotContentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
            ReelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameNode = container.GetService<ISlotGame>().GameNode;

            _map = _gameNode.FindById<Node>("map");
            _fakeBtn = _gameNode.FindById<Node>("fake");
            _map.DrawOrder = 100000000;
            _mapBtn = _gameNode.FindById<ButtonNode>("map_btn");
            _mapLeftBtn = _gameNode.FindById<ButtonNode>("map_left");
            _mapRightBtn = _gameNode.FindById<ButtonNode>("map_right");
            _mapProgressBar = _gameNode.FindById<ProgressBarNode>("map_bar");
            _mapVisible = _gameNode.FindById<Node>("map_visible");
            _activator = new ActionActivator(_gameNode.Game);

            // Step nodes step_0 to step_99 are cached by id here, and SetMapStep relies on exactly
            // these keys.
            for (int i = 0; i < 100; ++i)
            {
                _map_steps.Add(string.Format("step_{0}", i), _gameNode.FindById(string.Format("step_{0}", i)));
            }

            // When a spin speeds up, an open map plays its close state and a hidden one is forced
            // off. The map and its button then stop taking touches until Stop exits.
            _gameStateMachine.Accelerate.Entered += () =>
            {
                if (_isShown)
                {
                    _map.StateMachine.SendEvent(new ParamEvent<string>("close"));
                }
                else
                {
                    _map.StateMachine.SendEvent(new ParamEvent<string>("off"));
                }

                _mapBtn.IsTouchable = _map.IsTouchable = _isShown = false;
            };

            // On init the step is restored from the first QuestInfoGroup in the response. A
            // missing collect count counts as 0, which resets every step node to default.
            _gameStateMachine.Init.Entered += (() =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "QuestInfoGroup"))
                {
                    var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestInfoGroup");
                    SetMapStep(group.CollectCount.GetValueOrDefault());
                }
            });

            _gameStateMachine.Bonus.Entered += () =>
            {
                _mapBtn.IsTouchable = false;
            };

            _gameStateMachine.Scatter.Entered += () =>
            {
                _mapVisible.StateMachine.SendEvent(new ParamEvent<string>("hide"));

                _map.StateMachine.SendEvent(new ParamEvent<string>("off"));
                _mapBtn.IsTouchable = _isShown = false;
            };

            // After each spin the map button can be touched only outside free spins.
            _gameStateMachine.Stop.Exited += () =>
            {
                _mapBtn.IsTouchable = !_gameStateMachine.CurrentResponse.IsFreeSpins;
            };

            _gameStateMachine.EndBonus.Exited += () =>
            {
                _mapVisible.StateMachine.SendEvent(new ParamEvent<string>("show"));
                _mapBtn.IsTouchable = !_gameStateMachine.CurrentResponse.IsFreeSpins;
            };

            _gameStateMachine.EndScatter.Exited += () =>
            {
                _mapVisible.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                _mapBtn.IsTouchable = false;
            };

            _gameStateMachine.BeginFreeSpins.Entering += () =>
            {
                _mapVisible.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                _mapBtn.IsTouchable = false;
            };

            _gameStateMachine.FreeSpinsRecovery.Entered += () =>
            {
                _mapVisible.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                _mapBtn.IsTouchable = false;
            };

            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                _mapVisible.StateMachine.SendEvent(new ParamEvent<string>("show"));
                _mapBtn.IsTouchable = true;
            };

            // Toggles the map. Opening moves the bar to the page of CurrentStep before the on
            // event is sent, while closing leaves the bar where it was. Any running scroll is
            // ended first so only one scroll drives the bar.
            _mapBtn.Clicked += () =>
            {
                _mapLeftBtn.IsTouchable = _mapRightBtn.IsTouchable = true;
                _activator.End();

                string state = _isShown ? "close" : "on";
                _isShown = !_isShown;

                if (_isShown)
                {
                    int val = 0;
                    int src = 0;
                    
                    // Finds the page holding CurrentStep by adding up page sizes. For step 10 the
                    // sums are 4, 9, 13, so the loop stops at page 2 and the bar goes to 0.0952. A
                    // step of 100 or more ends on the last page, 20.
                    for (int i = 0; i < _mapPages.Count; ++i)
                    {
                        src += _mapPages[i];
                        val = i;
                        
                        if (CurrentStep < src)
                            break;
                    }
                    
                    _mapProgressBar.Numeric.Value = val * _MAP_COEF;
                }

                // 0.952 is 20 × _MAP_COEF, the last page, so right is enabled only before it and
                // left only after page 0.
                _mapRightBtn.IsTouchable = _mapProgressBar.Numeric.Value < 0.952f;
                _mapLeftBtn.IsTouchable = _mapProgressBar.Numeric.Value > 0;

                _map.IsTouchable = _isShown;
                _map.StateMachine.SendEvent(new ParamEvent<string>(state));
            };

            _mapLeftBtn.Clicked += () =>
            {
                _activator.End();

                // The target is rounded to four decimals so that a page position reached by
                // repeated steps compares as expected against the 0 and 0.952 bounds.
                var to = (float) Math.Round(_mapProgressBar.Numeric.Value - _MAP_COEF, 4);

                _mapRightBtn.IsTouchable = to < 0.952f;
                _mapLeftBtn.IsTouchable = to > 0;

                var scrollAction = new InterpolateIntervalAction<float>
                {
                    Duration = 500,
                    StartValue = _mapProgressBar.Numeric.Value,
                    EndValue = to,
                    InterpolateFunction = (value1, value2, amount) =>
                    {
                        // Quadratic ease-out: with change d = end − start it returns start −
                        // d·t·(t − 2). This gives start at t = 0 and end at t = 1, with the
                        // movement slowing towards the end.
                        value2 -= value1;
                        return -value2 * amount * (amount - 2) + value1;
                    }
                };

                scrollAction.ValueChange += (v) =>
                {
                    _mapProgressBar.Numeric.Value = v;
                };

                // The trailing action stops the activator once the scroll has finished.
                _activator.Action = new SequenceAction(new AbstractAction[]
                {
                    scrollAction,
                    new FuncIntervalAction(() => _activator.Stop(), true)
                });
                _activator.Start();
            };

            _mapRightBtn.Clicked += () =>
            {
                _activator.End();

                var to = (float) Math.Round(_mapProgressBar.Numeric.Value + _MAP_COEF, 4);

                _mapRightBtn.IsTouchable = to < 0.952f;
                _mapLeftBtn.IsTouchable = to > 0;

                var scrollAction = new InterpolateIntervalAction<float>
                {
                    Duration = 500,
                    StartValue = _mapProgressBar.Numeric.Value,
                    EndValue = to,
                    InterpolateFunction = (value1, value2, amount) =>
                    {
                        value2 -= value1;
                        return -value2*amount*(amount - 2) + value1;
                    }
                };

                scrollAction.ValueChange += (v) =>
                {
                    // Bar values above 0.99 are clamped while scrolling right.
                    if (v > 0.99f)
                    {
                        v = 0.990f;
                    }

                    _mapProgressBar.Numeric.Value = v;
                };

                _activator.Action = new SequenceAction(new AbstractAction[]
                {
                    scrollAction,
                    new FuncIntervalAction(() => _activator.Stop(), true)
                });
                _activator.Start();
            };

            // Accepts every touch on the fake node, so the event counts as handled there.
            _fakeBtn.TouchEvent += (s, e) =>
            {
                e.Accept();
            };
        }

        /// <summary>
        /// Opens the map in view-only mode. The page is computed from CurrentStep, as in the map
        /// button handler, and the map and both arrows are left untouchable; _isShown is not
        /// changed.
        /// </summary>
        public void OpenMapOnStep(int step)
        {
            int val = 0;
            int src = 0;

            for (int i = 0; i < _mapPages.Count; ++i)
            {
                src += _mapPages[i];
                val = i;
                
                if (CurrentStep < src) 
                    break;
            }

            _mapProgressBar.Numeric.Value = val * _MAP_COEF;

            _map.StateMachine.SendEvent(new ParamEvent<string>("on"));
            _map.IsTouchable = _mapLeftBtn.IsTouchable = _mapRightBtn.IsTouchable = false;
        }

        public void CloseMap()
        {
            _map.StateMachine.SendEvent(new ParamEvent<string>("close"));
        }

        /// <summary>
        /// A step of 0 sends default to all 100 step nodes. Any other step sends show to step_0 up
        /// to step_{step−1}, so step must not exceed 100, and nodes at or past step keep their
        /// state.
        /// </summary>
        public void SetMapStep(int step)
        {
            CurrentStep = step;

            if (step == 0)
            {
                for (var i = 0; i < 100; ++i)
                {
                    _map_steps[string.Format("step_{0}", i)].StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
            }
            else
            {
                for (var i = 0; i < step; ++i)
                {
                    _map_steps[string.Format("step_{0}", i)].StateMachine.SendEvent(new ParamEvent<string>("show"));
                }
            }
        }
        /// <summary>
        /// Width of one page on the progress bar, about 1/21 for the 21 pages.
        /// </summary>
        private const float _MAP_COEF = 0.0476f;
    };
}
