/*
 * Drives the Game187 progress bar, the prize wheel icon and a multi-page progress map laid on top
 * of the game. The constructor loads the map scene, attaches it to the game node and finds its
 * buttons. It ties button clicks and state-machine transitions to map visibility, button
 * touchability and the bar's free-spins state. UpdateProgress, RecoverProgress, RecoverMap and
 * FinishProgress return actions that advance or restore the bar, the wheel and the map items. They
 * share _currentStep, which is the map page the map button opens. Several of them change node
 * state or _currentStep while building their action, not while it runs.
 */
using System;
using System.Collections.Generic;
using Pulse;
using ReelEngine.GameStateMachine;
using Pulse.Actions;
using Pulse.Scene;
using ReelEngine.Actions;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Actions.Interval;
using Pulse.Content;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.BonusComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game110;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game187
{
    /// <summary>
    /// Derives from FlyActionHelper, so it inherits InterpolationFunction and the content-manager
    /// provider used in the constructor.
    /// </summary>
    public class Game187ProgressComponent :FlyActionHelper
    {
        #region Поля

        private readonly Node _gameNode;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly IIconsSoundModel _iconSoundModel;
        private readonly reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private Game187FlashCashComponent _flashCashComponent;
        
        private readonly ProgressBarNode _progressBar;
        /// <summary>
        /// _map is the loaded overlay scene. _lines_stm is the node inside it whose state shows the
        /// connecting lines drawn so far.
        /// </summary>
        private readonly Node _mapHolder, _map, _bar, _lines_stm;
        private readonly ButtonNode _mapButton, _closeButton, _nextButton, _backButton;

        /// <summary>
        /// Holds the map page index that the map button opens, as "map_{n}". UpdateProgress,
        /// RecoverProgress and FinishProgress set it from MapNumber.
        /// </summary>
        private int _currentStep;
        
        /// <summary>
        /// Gives the number of items on each map page: pages 0–2 have 15 and page 3 has 20.
        /// RecoverMap and FinishProgress look pages up here, so a page index outside 0–3 throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<int, int> _itemsCountOnPage = new Dictionary<int, int>()
            {
                {0, 15},
                {1, 15},
                {2, 15},
                {3, 20}
            };

        #endregion
        public Game187ProgressComponent(ServiceContainer container, IHierarchicContentManager featureContentManager)
            : base(container)
        {
            _currentStep = 0;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _gameNode = container.GetService<ISlotGame>().GameNode;
            _flashCashComponent = container.GetService<Game187FlashCashComponent>();

            _iconResourceProvider =
                container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            _progressBar = _gameNode.FindById<ProgressBarNode>("ProgressBarNode");

            _mapButton = _gameNode.FindById<ButtonNode>("button_map");
            _mapHolder = _gameNode.FindById("map_holder");
            _bar = _gameNode.FindById("bar");

            // The map scene must be loaded and added to the game node before any of the lookups on
            // _map below. A DrawOrder of 1000 keeps it drawn above the reels.
            _map = _contentManagerProvider.LoadNodeFromContentManagerByAspect(featureContentManager, "scene.scene");
            _map.DrawOrder = 1000;
            _gameNode.AddChild(_map);

            _lines_stm = _map.FindById("lines_stm");

            _closeButton = _map.FindById<ButtonNode>("backtogame");
            _nextButton = _map.FindById<ButtonNode>("next");
            _backButton = _map.FindById<ButtonNode>("back");

            // Selects the page from _currentStep, for example map_2, and then turns the overlay
            // on. The map button stays untouchable until the overlay is closed.
            _mapButton.Clicked += () =>
            {
                _map.FindById("maps").StateMachine.SwitchToState(string.Format("map_{0}", _currentStep));
                _map.FindById("map").StateMachine.SwitchToState("on");
                _mapButton.IsTouchable = false;
            };
            _closeButton.Clicked += () =>
            {
                _map.FindById("map").StateMachine.SwitchToState("off");
                _mapButton.IsTouchable = true;
            };
            // Next and back change the page through relative "next" and "back" states of the
            // "maps" node and leave _currentStep unchanged.
            _nextButton.Clicked += () =>
            {
                _map.FindById("maps").StateMachine.SwitchToState("next");
            };
            _backButton.Clicked += () =>
            {
                _map.FindById("maps").StateMachine.SwitchToState("back");
            };

            _gameStateMachine.EndBonus.Entering += () =>
            {
                _mapButton.IsTouchable = true;
                _closeButton.IsTouchable = true;
            };

            // A spin in progress hides the map and locks both buttons. EndBonus, EndFreeSpinsPopup
            // or RegularSpins unlocks them again.
            _gameStateMachine.Accelerate.Entering += () =>
            {
                _map.FindById("map").StateMachine.SwitchToState("off");
                _mapButton.IsTouchable = false;
                _closeButton.IsTouchable = false;
            };

            _gameStateMachine.EndFreeSpinsPopup.Exiting += () =>
            {
                _bar.StateMachine.SwitchToState("default_bar");
                _mapButton.IsTouchable = true;
                _closeButton.IsTouchable = true;
            };

            // The bar's state is named after FreeSpinsInfo.Name. This expects the current response
            // to carry FreeSpinsInfo whenever free spins start.
            _gameStateMachine.FreeSpins.Entering += () =>
            {
                _bar.StateMachine.SwitchToState(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
            };
            // On loading into a game that is already in free spins, the bar state is restored,
            // since FreeSpins.Entering may not fire in that case.
            _gameStateMachine.Init.Entering += () =>
                {
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                    {
                        _bar.StateMachine.SwitchToState(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
                    }
                };

            // During a bonus both map buttons stay locked. Otherwise they are unlocked.
            _gameStateMachine.RegularSpins.Entering += () =>
            {
                if (!_gameStateMachine.CurrentResponse.IsBonus)
                {
                    _mapButton.IsTouchable = true;
                    _closeButton.IsTouchable = true;
                }
                else
                {
                    _mapButton.IsTouchable = false;
                    _closeButton.IsTouchable = false;
                }
            };

            // Bends fly paths along a quadratic Bézier curve. Its control point sits at the middle
            // X and half the start Y. For example, start (100,400) and end (300,200) give the
            // control point (200,200).
            InterpolationFunction = (start, end, value) =>
                {
                    return Vector2D.SquaredBezieInterpolation(
                                    start,
                                    new Vector2D((start.X + end.X) / 2, start.Y / 2),
                                    end,
                                    value);
                };
        }

        /// <summary>
        /// Builds the animation on its own ActionActivator, driven by the game node's frame pulse.
        /// The returned action only starts that activator, so the bar animation runs alongside the
        /// caller's sequence and then stops itself. A null progressInfo gives a zero-length action.
        /// </summary>
        public AbstractAction UpdateProgress(Game187ProgressInfo progressInfo, Game187ProgressCollectionInfo collectionInfo)
        {
            if (progressInfo == null)
            {
                return new EmptyIntervalAction(0);
            }
            var list = new List<AbstractAction>();
            var timerActivator = new ActionActivator(_gameNode.FramePulse);
            
            if (collectionInfo != null)
            {
                // When collectionInfo is present, the flash-cash collect step runs before the bar
                // moves.
                list.Add(_flashCashComponent.CollectProgress(collectionInfo));
            }
            
            // Moves the bar from its current value to CurrentStep/StepsCount. For example, 3 of 12
            // gives 0.25, reached over a 200-long linear interpolation.
            var updateProgressAction = new
                InterpolateIntervalAction<float>().WithParameters(200, _progressBar.Numeric.Value,
                progressInfo.CurrentStep / (float)progressInfo.StepsCount,
                MathHelper.LinearInterpolation, d => _progressBar.Numeric.Value = d);
            list.Add(updateProgressAction);

            list.Add(new EmptyIntervalAction(500));
            
            // After a 500 pause, the wheel icon switches to the state named by PrizeType.
            list.Add(new FuncIntervalAction(() => _gameNode.FindById("wheel_icon").StateMachine.SwitchToState(progressInfo.PrizeType)));

            // Set now, while the action is built, so the map button opens the new page even before
            // the animation plays.
            _currentStep = progressInfo.MapNumber;
            
            list.Add(new FuncIntervalAction(() => timerActivator.Stop()));
            
            timerActivator.Action = new SequenceAction(list);
            
            // In a bonus, the caller's sequence also waits 300 after starting the activator.
            if (_gameStateMachine.CurrentResponse.IsBonus)
            {
                return new SequenceAction(new FuncIntervalAction(() => timerActivator.Start()), new EmptyIntervalAction(300));
            }

            return new SequenceAction(new FuncIntervalAction(() => timerActivator.Start()));
        }
        
        /// <summary>
        /// Restores the bar and wheel without animation. _currentStep is set at call time, and the
        /// visuals are set when the returned action runs.
        /// </summary>
        public AbstractAction RecoverProgress(Game187ProgressInfo progressInfo)
        {
            if (progressInfo == null)
            {
                return new EmptyIntervalAction(0);
            }
            _currentStep = progressInfo.MapNumber;

            return new FuncIntervalAction(() =>
            {
                _progressBar.Numeric.Value = progressInfo.CurrentStep / (float)progressInfo.StepsCount;

                _gameNode.FindById("wheel_icon").StateMachine.SwitchToState(progressInfo.PrizeType);
            });
        }

        /// <summary>
        /// Marks the map items reached so far at once, during the call itself. The returned
        /// sequence holds only a zero-length action. Every item on earlier pages is marked "anim",
        /// and on the current page items 0 to CurrentStep−1 are marked. For example, CurrentMap 1
        /// and CurrentStep 3 marks item_0_0..item_0_14 and item_1_0..item_1_2. The lines node ends
        /// on lines_1_2, the last item visited.
        /// </summary>
        public AbstractAction RecoverMap(Game187MapInfo info)
        {
            if (info == null)
            {
                return new EmptyIntervalAction(0);
            }
            
            int currentMap = info.CurrentMap;
            int currentStep = info.CurrentStep;

            var list = new List<AbstractAction>();
            // Gives the sequence one zero-length member so it is never empty.
            list.Add(new EmptyIntervalAction(0));

            for (int i = 0; i <= currentMap; i++)
            {
                if (i == currentMap)
                {
                    for (int j = 0; j < currentStep; j++)
                    {
                        _map.FindById(string.Format("item_{0}_{1}", i, j)).StateMachine.SwitchToState("anim");
                        _lines_stm.StateMachine.SwitchToState(string.Format("lines_{0}_{1}", i, j));
                    }
                    // Skips the full-page loop below, because the current page is only filled up
                    // to currentStep.
                    continue;
                }
                
                int stepCount = _itemsCountOnPage[i];
                for (int j = 0; j < stepCount; j++)
                {
                    _map.FindById(string.Format("item_{0}_{1}", i, j)).StateMachine.SwitchToState("anim");
                    _lines_stm.StateMachine.SwitchToState(string.Format("lines_{0}_{1}", i, j));
                }
            }


            return new SequenceAction(list);
        }

        /// <summary>
        /// Plays the reward for reaching a map step, in this order: wait 700, play the wheel's win
        /// animation, wait 1500, open the map on the old page, wait 800, then set the new prize and
        /// bar and mark the reached item and line. After a further 2500 the map closes. Null in
        /// either argument gives a zero-length action.
        /// </summary>
        public AbstractAction FinishProgress(Game187ProgressInfo progressInfo, Game187ProgressInfo newProgressInfo)
        {
            if (progressInfo == null || newProgressInfo == null)
            {
                return new EmptyIntervalAction(0);
            }
            var list = new List<AbstractAction>();
    
            list.Add(new EmptyIntervalAction(700));
            list.Add(new FuncIntervalAction(() => _gameNode.FindById("wheel_icon").StateMachine.SwitchToState("win_anim")));
            list.Add(new EmptyIntervalAction(1500));
            list.Add(new FuncIntervalAction(() =>
            {
                _map.FindById("maps").StateMachine.SwitchToState(string.Format("map_{0}", progressInfo.MapNumber));
                _map.FindById("map").StateMachine.SwitchToState("on");
                _mapButton.IsTouchable = false;
            }));
            list.Add(new EmptyIntervalAction(800));
            list.Add(new FuncIntervalAction(() =>
            {
                _gameNode.FindById("wheel_icon").StateMachine.SwitchToState(newProgressInfo.PrizeType);

                _progressBar.Numeric.Value = newProgressInfo.CurrentStep / (float)newProgressInfo.StepsCount;
                // The item marked is the one from the finished progress, MapNumber and MapStep,
                // not from the new one.
                _map.FindById(string.Format("item_{0}_{1}", progressInfo.MapNumber, progressInfo.MapStep)).StateMachine.SwitchToState("anim");

                _lines_stm.StateMachine.SwitchToState(string.Format("lines_{0}_{1}", progressInfo.MapNumber, progressInfo.MapStep));
            }));
            list.Add(new EmptyIntervalAction(2500));
            list.Add(new FuncIntervalAction(() =>
            {
                // Checked when this step runs. In a bonus the map closes as "off_bonus" and the
                // map button stays locked until EndBonus unlocks it.
                if (_gameStateMachine.CurrentResponse.IsBonus)
                {
                    _map.FindById("map").StateMachine.SwitchToState("off_bonus");
                }
                else
                {
                    _map.FindById("map").StateMachine.SwitchToState("off");
                    _mapButton.IsTouchable = true;
                }
                
            }));
            // Moving from any later page back to page 0 means the map has wrapped around. Every
            // item on all four pages is reset to "default" and the lines to "lines_default". For
            // example, MapNumber 3 followed by a new MapNumber of 0 triggers the reset.
            if (newProgressInfo.MapNumber == 0 && progressInfo.MapNumber != 0)
            {
                list.Add(new FuncIntervalAction(() =>
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            var itemsCount = _itemsCountOnPage[i];
                            for (int j = 0; j < itemsCount; j++)
                            {
                                _map.FindById(string.Format("item_{0}_{1}", i, j)).StateMachine.SwitchToState("default");
                                _lines_stm.StateMachine.SwitchToState("lines_default");
                            }
                        }
                    }));
            }

            // Unlike the check above, this one is made while building, so the extra 500 wait
            // depends on the response current at call time.
            if (_gameStateMachine.CurrentResponse.IsBonus)
            {
                list.Add(new EmptyIntervalAction(500));
            }
            // Set at build time, before any of the steps above have played.
            _currentStep = newProgressInfo.MapNumber;

            return new SequenceAction(list);
        }
    }
}
