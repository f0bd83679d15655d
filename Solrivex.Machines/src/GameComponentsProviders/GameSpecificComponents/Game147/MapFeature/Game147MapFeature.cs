/*
 * Runs the progress map overlay. The constructor loads the map scene on top of the game node,
 * caches its buttons, its progress bar and 100 step markers, and wires clicks to paging and to
 * opening and closing. The map has 21 pages whose sizes sum to 100 steps, and the bar value
 * selects the visible page in increments of 0.04, from 0 to 0.8. SetMapStep records CurrentStep
 * and lights the markers, and OpenMap and OpenMapOnStep derive the page from CurrentStep. Scroll
 * animations share one ActionActivator, which paging, OpenMap and CloseMap end first, and _isShown
 * tracks whether "on" or "off" was sent last.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.MapFeature
{
    public class Game147MapFeature : IGame147MapFeature, IStateMachineListenerController
    {
        /// <summary>
        /// Bar change per page. The page index times this value gives the bar position, so page 3
        /// is 0.12.
        /// </summary>
        private const Single _MAP_COEF = 0.04f;
        /// <summary>
        /// Bar value of the last page: page index 20 times 0.04 gives 0.8.
        /// </summary>
        private const Single _MAP_END_POS = 0.8f;
        
        
        protected readonly ServiceContainer _container;
        protected readonly IGameResourcesProvider _gameResourceProvider;

        private readonly ButtonNode _mapBtn;
        protected readonly IReelSoundModel _reelsSoundModel;
        private readonly ActionActivator _activator;
        private readonly Node _gameNode;

        private Boolean _isShown;

        private readonly Node _map;
        private readonly ButtonNode _mapLeftBtn;

        private readonly ProgressBarNode _mapProgressBar;

        private readonly ButtonNode _mapRightBtn;

        private readonly ButtonNode _closeButton;

        private Node _progressBar;

        /// <summary>
        /// Step markers keyed "step_0" to "step_99", filled in the constructor and switched by
        /// SetMapStep.
        /// </summary>
        private readonly Dictionary<string, Node> _map_steps = new Dictionary<string, Node>();
        
        
        /// <summary>
        /// Markers per map page: 21 pages totalling 100 steps, sixteen pages of 5 and five of 4.
        /// Their running sums decide which page holds a step.
        /// </summary>
        private readonly List<int> _mapPages = new List<int>
        {
            5,5,5,4,5,5,5,4,5,5,4,4,5,5,5,5,4,5,5,5,5
        };

        public Int32 CurrentStep;

        public Game147MapFeature(ServiceContainer container, IHierarchicContentManager mapContentManager)
        {
            // The listener receives this instance, so state machine callbacks can close the map
            // and block its button.
            StateMachineListener = new Game147MapMachineListener(container, this);
            _container = container;
            var gameNode = container.GetService<ISlotGame>().GameNode;

            _reelsSoundModel = container.GetService<IReelSoundModelProvider>()
                .RegularSpinsSoundModel;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _gameNode = container.GetService<ISlotGame>().GameNode;

            var contentProvider = _container.GetService<ISlotContentManagerProvider>();

            var mapNode = contentProvider.LoadNodeFromContentManagerByAspect(mapContentManager, "scene.scene");
            mapNode.Initialize();
            // The very high draw order keeps the map overlay above the other children of the game
            // node.
            mapNode.DrawOrder = 100000000;
            _gameNode.AddChild(mapNode);

            _map = mapNode.FindById("map");
            _mapBtn = _gameNode.FindById<ButtonNode>("map_btn");
            _closeButton = _gameNode.FindById<ButtonNode>("backtogame");
            _mapLeftBtn = _map.FindById<ButtonNode>("map_left");
            _mapRightBtn = _map.FindById<ButtonNode>("map_right");
            _mapProgressBar = _map.FindById<ProgressBarNode>("map_bar");

            _activator = new ActionActivator(_gameNode.Game);

            // Each of the 100 marker ids is looked up once. The count matches the 100 steps of
            // _mapPages and the loops in SetMapStep.
            for (var i = 0; i < 100; i++)
                _map_steps.Add($"step_{i}", _map.FindById($"step_{i}"));

            _mapBtn.Clicked += OpenMap;
            _closeButton.Clicked += CloseButtonClicked;
            _mapLeftBtn.Clicked += () =>
            {
                // Ending the running animation first makes a rapid second click start from the
                // bar's current value, so two scrolls never drive it at once.
                _activator.End();
                // Rounding to 4 decimals removes float drift, so paging back from 0.04 lands on 0
                // and the left button becomes untouchable.
                var target = (Single) Math.Round(_mapProgressBar.Numeric.Value - _MAP_COEF, 4);
                // Touchability is decided from the target rather than from the animated value, so
                // the buttons already reflect the page being scrolled to.
                _mapRightBtn.IsTouchable = target < _MAP_END_POS;
                _mapLeftBtn.IsTouchable = target > 0;
                var anim = new InterpolateIntervalAction<Single>
                {
                    Duration = 500,
                    StartValue = _mapProgressBar.Numeric.Value,
                    EndValue = target,
                    InterpolateFunction = (value1, value2, amount) =>
                    {
                        value2 -= value1;
                        return -value2 * amount * (amount - 2) + value1;
                    }
                };

                anim.ValueChange += v => { _mapProgressBar.Numeric.Value = v; };
                // A trailing action stops the activator once the 500 ms scroll has finished.
                _activator.Action = new SequenceAction(anim, new FuncIntervalAction(() => _activator.Stop(), true));

                _activator.Start();
            };
            _mapRightBtn.Clicked += () =>
            {
                _activator.End();
                // Same as the left button but one page forward. Only the displayed value is
                // clamped below, not the target itself.
                var target = (Single) Math.Round(_mapProgressBar.Numeric.Value + _MAP_COEF, 4);
                _mapRightBtn.IsTouchable = target < _MAP_END_POS;
                _mapLeftBtn.IsTouchable = target > 0;
                var anim = new InterpolateIntervalAction<Single>
                {
                    Duration = 500,
                    StartValue = _mapProgressBar.Numeric.Value,
                    EndValue = target,
                    InterpolateFunction = (value1, value2, amount) =>
                    {
                        value2 -= value1;
                        return -value2 * amount * (amount - 2) + value1;
                    }
                };

                anim.ValueChange += v =>
                {
                    // Clamps the animated value so the bar never shows a position past the last
                    // page.
                    if (v > _MAP_END_POS)
                        v = _MAP_END_POS;
                    _mapProgressBar.Numeric.Value = v;
                };
                _activator.Action = new SequenceAction(anim, new FuncIntervalAction(() => _activator.Stop(), true));

                _activator.Start();
            };
        }

        private void CloseButtonClicked()
        {
            CloseMap();
        }

        /// <summary>
        /// Looks up the "map_bar" node on first access and returns the cached reference afterwards.
        /// </summary>
        protected Node ProgressBar
        {
            get
            {
                if (_progressBar == null)
                    _progressBar = _map.FindById<Node>("map_bar");
                return _progressBar;
            }
        }

        /// <summary>
        /// Toggles the map. Each call flips _isShown, sending "on" when the map was hidden and
        /// "off" when it was shown.
        /// </summary>
        public void OpenMap()
        {
            // Both paging buttons are enabled here and then recomputed from the bar value further
            // down.
            _mapLeftBtn.IsTouchable = true;
            _mapRightBtn.IsTouchable = true;
            _activator.End();
            var eventName = _isShown ? "off" : "on";
            _isShown = !_isShown;
            
            if (_isShown)
            {
                // Walks the running page totals until CurrentStep falls below one. CurrentStep 12
                // passes totals 5 and 10 and stops at 15, which gives page 2 and bar value 0.08. A
                // step of 100 or more ends the loop on page 20.
                var pageIndex = 0;
                var stepTotal = 0;
                
                for (var i = 0; i < _mapPages.Count; i++)
                {
                    stepTotal += _mapPages[i];
                    pageIndex = i;
                    if (CurrentStep < stepTotal)
                    {
                        break;
                    }
                } 

                _mapProgressBar.Numeric.Value = pageIndex * _MAP_COEF;
            }
            
            // _MAP_END_POS is the value of the last page, so the right button stays enabled
            // until the last page is shown.
            _mapRightBtn.IsTouchable = (Single) Math.Round(_mapProgressBar.Numeric.Value, 4) < _MAP_END_POS;
            // Left paging is allowed on any page after the first.
            _mapLeftBtn.IsTouchable = _mapProgressBar.Numeric.Value > 0;

            // The map takes touches only while shown. When it closes, the bar keeps its last
            // value.
            _map.IsTouchable = _isShown;
            _map.StateMachine.SendEvent(new ParamEvent<String>(eventName));
        }

        /// <summary>
        /// Opens the map on the page holding CurrentStep, with the map and both paging buttons made
        /// untouchable so the page stays fixed while it is shown.
        /// </summary>
        public void OpenMapOnStep(Int32 step)
        {
            var pageIndex = 0;
            var stepTotal = 0;
       
            for (var i = 0; i < _mapPages.Count; i++)
            {
                stepTotal += _mapPages[i];
                pageIndex = i;
                if (CurrentStep < stepTotal)
                {
                    break;
                }
            } 
            _mapProgressBar.Numeric.Value = pageIndex * _MAP_COEF; 
            
            _map.StateMachine.SendEvent(new ParamEvent<String>("on"));
            _map.IsTouchable = false;
            _mapLeftBtn.IsTouchable = false;
            _mapRightBtn.IsTouchable = false;
            
            // Setting the flag keeps OpenMap's toggle consistent, so the next OpenMap call sends
            // "off".
            _isShown = true;
        }

        /// <summary>
        /// Sends "off" whatever _isShown was, unlike OpenMap's toggle.
        /// </summary>
        public void CloseMap()
        {
            _activator.End();
            _map.StateMachine.SendEvent(new ParamEvent<String>("off"));
            _isShown = false;
        }

        public Boolean IsMapShown()
        {
            return _isShown;
        }

        /// <summary>
        /// Affects only the button that opens the map; the paging and close buttons keep their
        /// state.
        /// </summary>
        public void BlockButtons(Boolean block)
        {
            _mapBtn.IsTouchable = !block;
        }

        public void SetMapStep(Int32 step)
        {
            // CurrentStep is what OpenMap and OpenMapOnStep read to pick the page.
            CurrentStep = step;
            // Step 0 resets all 100 markers to "default".
            if (step == 0)
            {
                for (var i = 0; i < 100; i++)
                    _map_steps[$"step_{i}"].StateMachine.SendEvent(new ParamEvent<String>("default"));
                return;
            }

            // For step n, markers 0 to n-1 receive "show": step 3 shows step_0, step_1 and step_2.
            // Markers at n and above are left as they were, and an n above 100 throws
            // KeyNotFoundException because the keys end at step_99.
            for (var i = 0; i < step; i++)
                _map_steps[$"step_{i}"].StateMachine.SendEvent(new ParamEvent<String>("show"));
        }

        public IStateMachineListener StateMachineListener { get; }
    }
}
