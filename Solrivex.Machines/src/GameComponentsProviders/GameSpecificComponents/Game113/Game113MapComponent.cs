/*
 * Runs a map overlay on the game node. The constructor finds the map, its open, left and right
 * buttons, its progress bar and the step nodes step_0 to step_99, then hooks game-state events and
 * input. Game-state phases switch the map button's touchability and close the map, and Init writes
 * reward values into fs_step_text nodes. Button clicks and drags move the bar value through eased
 * 500 ms animations that a single shared ActionActivator runs one at a time, and most paths cap
 * that value at 0.9. CurrentStep, set by SetMapStep, decides which tenth of the bar the map opens
 * on.
 */
using Solrivex.Common;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Fsm;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game113
{
    public class Game113MapComponent
    {
        protected readonly global::ReelEngine.GameComponents.ReelsEngine ReelEngine;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;

        private Node _gameNode;
        private bool _isShown = false;


        private ISlotContentManagerProvider _slotContentManagerProvider;
        protected readonly IGameResourcesProvider _gameResourceProvider;
        protected readonly IReelSoundModel _reelsSoundModel;


        private Node _map;
        private ButtonNode _mapBtn;
        private ButtonNode _mapLeftBtn;
        private ButtonNode _mapRightBtn;
        private ProgressBarNode _mapProgressBar;

        /// <summary>
        /// Last touch seen in the current drag; it is null between gestures, so a TouchEvent only
        /// sets the anchor when no drag is in progress.
        /// </summary>
        private Touch _prevTouch;
        /// <summary>
        /// Horizontal distance of the most recent move step in pixels; on release it becomes the
        /// starting speed of the coasting animation.
        /// </summary>
        private float _dt;

        /// <summary>
        /// Runs every bar animation; each handler ends the activator's current action before
        /// assigning a new one.
        /// </summary>
        private ActionActivator _activator;




        /// <summary>
        /// Step nodes keyed "step_0" to "step_99", filled once in the constructor and driven by
        /// SetMapStep.
        /// </summary>
        private Dictionary<string, Node> _map_steps = new Dictionary<string, Node>();




        /// <summary>
        /// Highest step reached; SetMapStep sets it and the map button reads it when opening the
        /// map.
        /// </summary>
        public int CurrentStep = 0;
        IMultiSceneIconResourceProvider _iconResourceProvider;

        public Game113MapComponent(ServiceContainer container)
        {
            _container = container;
            var gameNode = container.GetService<ISlotGame>().GameNode;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _slotContentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
            ReelEngine = (global::ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            // Entering Accelerate removes entities matching the "RandomIcon" filter; a second
            // Accelerate handler below also hides the map.
            _gameStateMachine.Accelerate.Entered += () => ReelEngine.RemoveEntitiesByFilter(_iconResourceProvider, "RandomIcon");
            _map = _gameNode.FindById<Node>("map");
            _mapBtn = _gameNode.FindById<ButtonNode>("map_btn");
            _mapLeftBtn = _gameNode.FindById<ButtonNode>("map_left");
            _mapRightBtn = _gameNode.FindById<ButtonNode>("map_right");
            _mapProgressBar = _gameNode.FindById<ProgressBarNode>("map_bar");
            _activator = new ActionActivator(_gameNode.Game);
            // Caches 100 step nodes; SetMapStep looks up these keys, so its step may not exceed
            // 100.
            for (int i = 0; i < 100; i++)
            {
                _map_steps.Add($"step_{i}", _gameNode.FindById($"step_{i}"));
            }
            _gameStateMachine.Accelerate.Entered += () =>
            {
                // The chained assignment clears the shown flag and both touch flags before the map
                // is sent "off", so the button cannot reopen it until Stop exits.
                _isShown = _mapBtn.IsTouchable = _map.IsTouchable = false;
                _map.StateMachine.SendEvent(new ParamEvent<string>("off"));
            };
            _gameStateMachine.Init.Entered += () =>
            {
                // Only the first group of type QuestFSRewardsGroup is used, and its positions are
                // written in order, so position i becomes the text of fs_step_text_i.
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "QuestFSRewardsGroup"))
                {
                    var Group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestFSRewardsGroup");
                    var Steps = Group.Positions;
                    for (int i = 0; i < Steps.Count; i++)
                    {
                        _gameNode.FindById<BitmapTextNode>($"fs_step_text_{i}").Text = Steps[i].ToString();
                    }
                }
            };
            _gameStateMachine.Bonus.Entered += () =>
            {
                _map.StateMachine.SendEvent(new ParamEvent<string>("off"));
                    _mapBtn.IsTouchable = false;
                    _isShown = false;
            };
            // Exiting Stop or EndBonus makes the map button touchable again after Accelerate or
            // Bonus disabled it.
            _gameStateMachine.Stop.Exited += () =>
            {
                _mapBtn.IsTouchable = true;
            };
            _gameStateMachine.EndBonus.Exited += () =>
                        {
                            _mapBtn.IsTouchable = true;
                        };
            _mapBtn.Clicked += () =>
            {
                _activator.End();
                // The button toggles the map, so the event name is chosen from the state before
                // _isShown is flipped.
                string t = _isShown ? "off" : "on";
                _isShown = !_isShown;

                if (_isShown)
                {
                    // Opens on the tenth that contains CurrentStep: step 37 gives floor(3.7)/10 =
                    // 0.3, and step 99 gives 0.9.
                    _mapProgressBar.Numeric.Value = (float)Math.Floor(CurrentStep / 100f * 10) / 10;
                }

                _map.IsTouchable = _isShown;
                _map.StateMachine.SendEvent(new ParamEvent<string>(t));
            };
            _mapLeftBtn.Clicked += () =>
            {
                _activator.End();
                // Moves one tenth left, rounded to one decimal so float error does not build up;
                // from 0.3 the target is 0.2 and both arrows stay touchable, while a target of 0
                // disables the left arrow.
                var newVal = (float)Math.Round(_mapProgressBar.Numeric.Value - .1f, 1);
                _mapRightBtn.IsTouchable = newVal < .9f;
                _mapLeftBtn.IsTouchable = newVal > 0f;
                // Quadratic ease-out: with delta = end - start the result is start +
                // delta*t*(2-t), so t = 0.5 gives start + 0.75*delta and t = 1 lands exactly on
                // the end value.
                var mapBarInterpolate = new InterpolateIntervalAction<float>()
                {
                    Duration = 500,
                    StartValue = _mapProgressBar.Numeric.Value,
                    EndValue = newVal,
                    InterpolateFunction =
                    (value1, value2, amount) =>
                    {
                        value2 -= value1;
                        return -value2 * amount * (amount - 2) + value1;
                    },
                };
                mapBarInterpolate.ValueChange += v =>
                {
                    _mapProgressBar.Numeric.Value = v;
                };
                // The trailing FuncIntervalAction stops the activator once the bar animation has
                // finished.
                _activator.Action = new SequenceAction(mapBarInterpolate, new FuncIntervalAction(() => _activator.Stop(), true));
                _activator.Start();
            };
            _mapRightBtn.Clicked += () =>
            {
                _activator.End();
                // Same step to the right; a target of 0.9 disables the right arrow, so moving from
                // 0.8 to 0.9 leaves only the left arrow touchable.
                var newVal = (float)Math.Round(_mapProgressBar.Numeric.Value + .1f, 1);
                _mapRightBtn.IsTouchable = newVal < .9f;
                _mapLeftBtn.IsTouchable = newVal > 0f;
                var mapBarInterpolate = new InterpolateIntervalAction<float>()
                {
                    Duration = 500,
                    StartValue = _mapProgressBar.Numeric.Value,
                    EndValue = newVal,
                    InterpolateFunction =
                    (value1, value2, amount) =>
                    {
                        value2 -= value1;
                        return -value2 * amount * (amount - 2) + value1;
                    },
                };
                mapBarInterpolate.ValueChange += v =>
                {
                    // Caps each animated value at 0.9, the right end the arrows allow.
                    if (v > .9f)
                    {
                        v = .9f;
                    }
                    _mapProgressBar.Numeric.Value = v;
                };
                _activator.Action = new SequenceAction(mapBarInterpolate, new FuncIntervalAction(() => _activator.Stop(), true));
                _activator.Start();
            };
            _map.TouchEvent += (s, e) =>
            {
                var moveEvent = e as MoveEvent;
                var touchEvent = e as TouchEvent;
                var tapEvent = e as UpEvent;
                if (touchEvent != null)
                {
                    // Only the first touch of a gesture is anchored, and it ends any coasting
                    // animation, so a finger placed on the map stops the bar.
                    if (_prevTouch == null)
                    {
                        _prevTouch = touchEvent.Touch;
                        _activator.End();
                    }
                }
                if (moveEvent != null)
                {
                    if (_prevTouch != null)
                    {
                        // Dragging right lowers the bar value: a move of 300 pixels to the right
                        // subtracts 0.1.
                        _dt = moveEvent.MoveTouch.Location.X - _prevTouch.Location.X;
                        _mapProgressBar.Numeric.Value -= _dt / 3000f;
                        _prevTouch = moveEvent.MoveTouch;
                    }
                }
                if (tapEvent != null)
                {
                    // On release, the last move distance eases from _dt down to 0 over 500 ms, and
                    // each tick subtracts that value divided by 3000 from the bar, so the map
                    // keeps coasting in the drag direction while slowing down.
                    var mapBarInterpolate = new InterpolateIntervalAction<float>()
                    {
                        Duration = 500,
                        StartValue = _dt,
                        EndValue = 0,
                        InterpolateFunction =
                        (value1, value2, amount) =>
                        {
                            value2 -= value1;
                            return -value2 * amount * (amount - 2) + value1;
                        },
                    };
                    mapBarInterpolate.ValueChange += v =>
                    {

                        _mapProgressBar.Numeric.Value -= v / 3000f;
                        {
                            // Coasting is capped at 0.9, and on each tick the arrows' touchability
                            // is recomputed from the new value.
                            if (_mapProgressBar.Numeric.Value > .9f)
                            {
                                _mapProgressBar.Numeric.Value = .9f;
                            }
                        }
                        _mapRightBtn.IsTouchable = _mapProgressBar.Numeric.Value < .9f;
                        _mapLeftBtn.IsTouchable = _mapProgressBar.Numeric.Value > 0f;
                    };
                    _activator.Action = new SequenceAction(mapBarInterpolate, new FuncIntervalAction(() => _activator.Stop(), true));
                    _activator.Start();
                    // The reset comes after StartValue has captured _dt, so the next gesture
                    // starts with no leftover speed.
                    _dt = 0;
                    _prevTouch = null;
                }


                // Accepts every event that reaches the map, including types not handled above.
                e.Accept();
            };
        }
        /// <summary>
        /// Shows the map on the tenth that contains the given step, using the same floor rounding
        /// as the map button; for example, step 15 opens at 0.1.
        /// </summary>
        public void OpenMapOnStep(int step)
        {
            _mapProgressBar.Numeric.Value = (float)Math.Floor(step / 100f * 10) / 10;
            _isShown = true;
            _map.StateMachine.SendEvent(new ParamEvent<string>("on"));
        }
        /// <summary>
        /// Hides the map and clears both the shown flag and the map's touch flag, as the Accelerate
        /// handler does.
        /// </summary>
        public void CloseMap()
        {
            _isShown = _map.IsTouchable = false;
            _map.StateMachine.SendEvent(new ParamEvent<string>("off"));
        }
        /// <summary>
        /// Step 0 resets all 100 nodes to "default"; any other step sends "show" to the nodes below
        /// it, so step 3 shows step_0 to step_2 and leaves higher nodes as they were.
        /// </summary>
        public void SetMapStep(int step)
        {
            CurrentStep = step;
            if (step == 0)
            {
                for (int i = 0; i < 100; i++)
                {
                    _map_steps[$"step_{i}"].StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
            }
            else
            {
                for (int i = 0; i < step; i++)
                {
                    _map_steps[$"step_{i}"].StateMachine.SendEvent(new ParamEvent<string>("show"));
                }
            }
        }
    }
}
