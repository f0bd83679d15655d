/*
 * Builds a map overlay from a content scene, attaches it to the slot game's node tree and drives
 * it from buttons and from the game's state machine. The constructor takes every layout value from
 * the registered IMapConfiguration and looks up the map, its page arrows, progress bar and step
 * nodes. It also subscribes click handlers, which Deinitialize removes again. Opening, closing and
 * paging share one ActionActivator, so each new tween first ends the one already running.
 * CurrentStep, set through SetMapStep, decides which page the bar shows when the map opens and
 * which step nodes are lit.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.MapComponent
{
    public class MapFeatureComponent : GameComponentProvider, IMapFeatureComponent, IStateMachineListenerController
    {
        protected readonly ServiceContainer _container;
        protected readonly IGameResourcesProvider _gameResourceProvider;
        /// <summary>
        /// Progress bar distance of one page; page N sits at N * _mapStep.
        /// </summary>
        private readonly float _mapStep;
        /// <summary>
        /// Upper limit of the progress bar; the right arrow is disabled once a target reaches it.
        /// </summary>
        private readonly float _mapEndPos;
        private readonly Node _map;
        private readonly ButtonNode _mapBtn;
        protected readonly IReelSoundModel _reelsSoundModel;
        private readonly int _stepCounts;
        private readonly ActionActivator _activator;
        private readonly Node _gameNode;
        /// <summary>
        /// True while the map is open; OpenMap flips it, while CloseMap and OpenMapOnStep set it
        /// directly.
        /// </summary>
        private bool _isShown;
        /// <summary>
        /// Step nodes keyed by the name StepNameFormat gives for each index from 0 to StepCount-1.
        /// </summary>
        private readonly Dictionary<string, Node> _map_steps = new Dictionary<string, Node>();
        private readonly ButtonNode _mapLeftBtn;
        /// <summary>
        /// Number of steps on each page, in page order; GetCurrentPage sums these to place
        /// CurrentStep.
        /// </summary>
        private readonly List<int> _mapPages;
        private readonly ProgressBarNode _mapProgressBar;
        private readonly ButtonNode _mapRightBtn;
        private readonly ButtonNode _closeButton;
        private Node _progressBar;
        /// <summary>
        /// Index of the quest step reached; written only through UpdateCurrentStep.
        /// </summary>
        public int CurrentStep;
        private readonly IMapConfiguration _mapConfiguration;

        public MapFeatureComponent(ServiceContainer container, IHierarchicContentManager mapContentManager) :
            base(container)
        {
            // Fails at construction because every layout value below is read from this
            // configuration.
            var mapConfiguration = container.GetService<IMapConfiguration>();
            if (mapConfiguration == null)
                throw new InvalidOperationException(
                    "You need to register IMapConfiguration implementation for your slot machine first");
            _mapConfiguration = mapConfiguration;
            // Registration returns the listener that the StateMachineListener property exposes.
            StateMachineListener = mapConfiguration.RegisterMachineListener(this);
            _mapPages = mapConfiguration.MapStepsOnPages;
            _mapStep = mapConfiguration.MapStep;
            _mapEndPos = mapConfiguration.MapEndPos;
            _stepCounts = mapConfiguration.StepCount;
            _container = container;
            var slotGame = container.GetService<ISlotGame>();
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _gameNode = container.GetService<ISlotGame>().GameNode;
            var contentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
            var content = contentManagerProvider.LoadNodeFromContentManagerByAspect(mapContentManager, "scene.scene");
            content.Initialize();
            content.DrawOrder = 100000000;
            // An empty or whitespace MapHolder puts the map scene directly under the game node;
            // any other value puts it under the node with that id.
            if (string.IsNullOrWhiteSpace(mapConfiguration.MapHolder))
                _gameNode.AddChild(content);
            else
                _gameNode.FindById(mapConfiguration.MapHolder).AddChild(content);

            _map = content.FindById("map");

            _mapBtn = _gameNode.FindById<ButtonNode>(mapConfiguration.MapButtonId);

            // The close button is searched in the whole game tree and is optional; a null result
            // only skips its subscription.
            _closeButton = _gameNode.FindById<ButtonNode>("backtogame");

            _mapLeftBtn = _map.FindById<ButtonNode>("map_left");
            _mapRightBtn = _map.FindById<ButtonNode>("map_right");
            _mapProgressBar = _map.FindById<ProgressBarNode>("progress_bar");


            _activator = new ActionActivator(_gameNode.Game);

            // Each index is keyed by its formatted name, so StepNameFormat must give a distinct
            // name per index; a repeated name makes Dictionary.Add throw ArgumentException.
            for (var i = 0; i < _stepCounts; i++)
                _map_steps.Add(string.Format(_mapConfiguration.StepNameFormat, i),
                    _map.FindById(string.Format(_mapConfiguration.StepNameFormat, i)));

            // The map button toggles: OpenMap both opens and closes the map.
            _mapBtn.Clicked += OpenMap;
            if (_closeButton != null) _closeButton.Clicked += CloseButtonClicked;

            // Paging handlers are wired only when both arrows exist, and every later touchability
            // change checks the same pair.
            if (_mapLeftBtn != null && _mapRightBtn != null)
            {
                _mapLeftBtn.Clicked += MapLeftBtnOnClicked;
                _mapRightBtn.Clicked += MapRightBtnOnClicked;
            }
        }

        public override void Initialize()
        {
            base.Initialize();
            // Without a quest provider, CurrentStep stays 0 until SetMapStep is called.
            if (_mapConfiguration.QuestInfoApiProvider != null)
            {
                SetMapStep(_mapConfiguration.QuestInfoApiProvider.GetCurrentQuestInfo().StepNumber);
            }
        }

        protected override void Deinitialize()
        {
            // Removes the same handlers the constructor added, so a deinitialized component no
            // longer reacts to clicks.
            _mapBtn.Clicked -= OpenMap;
            if (_closeButton != null) _closeButton.Clicked -= CloseButtonClicked;

            if (_mapLeftBtn != null && _mapRightBtn != null)
            {
                _mapLeftBtn.Clicked -= MapLeftBtnOnClicked;
                _mapRightBtn.Clicked -= MapRightBtnOnClicked;
            }
        }

        private void MapLeftBtnOnClicked()
        {
            // Ends the tween running on the shared activator before a new one is built; the start
            // value is read only after that.
            _activator.End();
            var enddestinationPos = CalculateEndDestinationPos(false);

            // Arrows follow the target rather than the current value, so they match the page the
            // bar is heading to.
            _mapRightBtn.IsTouchable = enddestinationPos < _mapEndPos;
            _mapLeftBtn.IsTouchable = enddestinationPos > 0;

            var interpolateAction = new InterpolateIntervalAction<float>
            {
                Duration = 500,
                StartValue = _mapProgressBar.Numeric.Value,
                EndValue = enddestinationPos,
                InterpolateFunction = (value1, value2, amount) =>
                {
                    value2 -= value1;
                    return -value2 * amount * (amount - 2) + value1;
                }
            };

            interpolateAction.ValueChange += v =>
            {
                _mapProgressBar.Numeric.Value = v;
            };

            // The trailing FuncIntervalAction stops the activator once the tween has finished.
            _activator.Action = new SequenceAction(interpolateAction,
                new FuncIntervalAction(() => _activator.Stop()));

            _activator.Start();
        }

        private void MapRightBtnOnClicked()
        {
            _activator.End();
            var endDestinationPos = CalculateEndDestinationPos(true);

            _mapRightBtn.IsTouchable = endDestinationPos < _mapEndPos;
            _mapLeftBtn.IsTouchable = endDestinationPos > 0;

            var interpolateAction = new InterpolateIntervalAction<float>
            {
                Duration = 500,
                StartValue = _mapProgressBar.Numeric.Value,
                EndValue = endDestinationPos,
                InterpolateFunction = (value1, value2, amount) =>
                {
                    value2 -= value1;
                    return -value2 * amount * (amount - 2) + value1;
                }
            };

            interpolateAction.ValueChange += v =>
            {
                // Caps each tweened value at _mapEndPos so the bar is never set past the last
                // page.
                if (v > _mapEndPos) v = _mapEndPos;
                _mapProgressBar.Numeric.Value = v;
            };

            _activator.Action = new SequenceAction(interpolateAction, new FuncIntervalAction(() => _activator.Stop()));

            _activator.Start();
        }

        private void CloseButtonClicked()
        {
            CloseMap();
        }

        public IMapConfiguration GetCurrentMapConfig => _mapConfiguration;

        public void OpenMap()
        {
            if (_mapLeftBtn != null && _mapRightBtn != null)
            {
                _mapLeftBtn.IsTouchable = true;
                _mapRightBtn.IsTouchable = true;
            }

            _activator.End();
            // The event name is taken from the state before the toggle: a closed map gets "on" and
            // an open one gets "off".
            var isShownString = _isShown ? "off" : "on";
            _isShown = !_isShown;

            if (_isShown)
            {
                // Opening jumps the bar, without a tween, to the page that holds CurrentStep.
                var page = GetCurrentPage();
                SetCurrentMapProgressStep(page);
            }

            if (_mapLeftBtn != null && _mapRightBtn != null)
            {
                // The right arrow stays active only while one more _mapStep fits below _mapEndPos;
                // the left arrow stays active while the bar is above 0.
                _mapRightBtn.IsTouchable = _mapProgressBar.Numeric.Value < _mapEndPos - _mapStep;
                _mapLeftBtn.IsTouchable = _mapProgressBar.Numeric.Value > 0;
            }

            _map.IsTouchable = _isShown;
            _map.StateMachine.SendEvent(new ParamEvent<string>(isShownString));
        }

        protected virtual float CalculateEndDestinationPos(bool nextPosition)
        {
            // Adds or subtracts one _mapStep and rounds to 4 decimals, which trims the float error
            // that builds up over repeated steps, so comparisons against 0 and _mapEndPos hold.
            return (float) Math.Round(_mapProgressBar.Numeric.Value + (nextPosition ? _mapStep : -_mapStep), 4);
        }

        protected virtual void SetCurrentMapProgressStep(int page)
        {
            // Without a progress bar the value is left alone; page 2 with a _mapStep of 0.25 sets
            // 0.5.
            if (_mapConfiguration.HasProgressBar)
            {
                _mapProgressBar.Numeric.Value = page * _mapStep;
            }
        }

        /// <summary>
        /// Places the bar exactly as SetCurrentMapProgressStep does, as a separate point to
        /// override.
        /// </summary>
        protected virtual void UpdateStepProgress(int page)
        {
            if (_mapConfiguration.HasProgressBar)
            {
                _mapProgressBar.Numeric.Value = page * _mapStep;
            }
        }

        protected virtual void UpdateStepProgressWithInterpolation(int page)
        {
            _activator.End();
            // Moves one _mapStep forward when page is above CurrentStep and one back otherwise,
            // however far apart they are.
            var destinationPos = CalculateEndDestinationPos(page > CurrentStep);

            var interpolateAction = new InterpolateIntervalAction<float>
            {
                Duration = 500,
                StartValue = _mapProgressBar.Numeric.Value,
                EndValue = destinationPos,
                InterpolateFunction = (value1, value2, amount) =>
                {
                    value2 -= value1;
                    return -value2 * amount * (amount - 2) + value1;
                }
            };

            interpolateAction.ValueChange += v =>
            {
                if (v > _mapEndPos) v = _mapEndPos;
                _mapProgressBar.Numeric.Value = v;
            };

            _activator.Action = new SequenceAction(interpolateAction,
                new FuncIntervalAction(() => _activator.Stop()));

            _activator.Start();
        }

        /// <summary>
        /// Walks a running total of steps per page and returns the first page whose total exceeds
        /// CurrentStep. With pages [3,4,5] and CurrentStep 5, the totals are 3 and then 7, which
        /// gives page 1. A step past the grand total gives the last page, and an empty list gives
        /// 0.
        /// </summary>
        protected virtual int GetCurrentPage()
        {
            var page = 0;
            var delta = 0;
            for (var i = 0; i < _mapPages.Count; i++)
            {
                delta += _mapPages[i];
                page = i;
                if (CurrentStep < delta)
                {
                    break;
                }
            }

            return page;
        }

        /// <summary>
        /// Shows the map on the page of CurrentStep with the map and both arrows untouchable, and
        /// marks it shown so that the map button's next click closes it.
        /// </summary>
        public void OpenMapOnStep(int step)
        {
            var page = GetCurrentPage();
            _map.StateMachine.SendEvent(new ParamEvent<string>("on"));
            _map.IsTouchable = false;
            SetCurrentMapProgressStep(page);
            if (_mapLeftBtn != null && _mapRightBtn != null)
            {
                _mapLeftBtn.IsTouchable = false;
                _mapRightBtn.IsTouchable = false;
            }
            _isShown = true;
        }

        public void CloseMap()
        {
            // Stops any paging tween before the map is hidden.
            _activator.End();
            _map.StateMachine.SendEvent(new ParamEvent<string>("off"));
            _isShown = false;
        }

        public bool IsMapShown()
        {
            return _isShown;
        }

        /// <summary>
        /// Affects only the map button; the arrows and the close button keep their state.
        /// </summary>
        public void BlockButtons(bool block)
        {
            _mapBtn.IsTouchable = !block;
        }

        protected virtual void UpdateCurrentStep(int step)
        {
            CurrentStep = step;
        }

        /// <summary>
        /// Step 0 resets every step node to "default". A higher step sends StepActiveState to nodes
        /// 0 to step-1 and leaves the rest as they were. A step above StepCount makes the
        /// dictionary lookup throw KeyNotFoundException.
        /// </summary>
        public void SetMapStep(int step)
        {
            UpdateCurrentStep(step);
            if (step == 0)
            {
                for (var i = 0; i < _stepCounts; i++) _map_steps[string.Format(_mapConfiguration.StepNameFormat, i)].StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
            else
            {
                for (var i = 0; i < step; i++)
                    _map_steps[string.Format(_mapConfiguration.StepNameFormat, i)].StateMachine.SendEvent(new ParamEvent<string>(_mapConfiguration.StepActiveState));
            }
        }

        /// <summary>
        /// Listener that the configuration returned when this component registered itself.
        /// </summary>
        public IStateMachineListener StateMachineListener { get; }
    }
}
