/*
 * Adds a collect-panel feature to the "free" free spins round by extending the enter actions of
 * five game states. Each spin reads the response's special symbol groups. "SymbolPrice" groups
 * locate the value icons on the reels, "NextWin" holds the value the panel shows after collection,
 * "IncPrize" is compared with it to find the amount credited now, and "resetJackpot" asks for a
 * jackpot counter reset. The icon transform and collect animations run inside the state's action
 * chain. The flights from the icons to the panel run on a separate activator and do not hold the
 * state. A flight from the panel to the footer credits the total win. A pool of flying scenes, a
 * cached total-win scene and the activator are the state kept between spins.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using MinigameEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Drives the free spins collect panel: transforms and collects the value symbols,
    /// flies them into the panel and adds the collected win to the total win
    /// </summary>
    public class Game135FreespinsCollectValuesController : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private readonly Node _root;
        protected readonly ReelsEngine _reelEngine;
        /// <summary>
        /// Pool of flying scenes that have finished a flight; CreateFsScene takes from it before
        /// loading a new scene, and ReturnFsScene refills it.
        /// </summary>
        private List<Node> _scenes;
        protected readonly IReelSoundModel _reelsSoundModel;
        private IGameResourcesProvider _gameResourceProvider;
        /// <summary>
        /// Runs the FlyActions flights outside the state's own action chain, so the state does not
        /// wait for them to land.
        /// </summary>
        private ActionActivator _activator;

        protected ITotalWinController _totalWinController;
        /// <summary>
        /// Its bounding rect size is halved and used in CollectWin to offset the total-win flight
        /// target.
        /// </summary>
        private Node _icon_holder_0_0;
        /// <summary>
        /// Set on the first CollectWin flight and reused by every later one.
        /// </summary>
        private Node _totalWinScene;
        /// <summary>
        /// Used when a landed flight finds a "resetJackpot" group in the response.
        /// </summary>
        private PersonalJackpotCounterProvider _jackpotCounterProvider;

        /// <summary>
        /// Resolved from the container on first access and cached, so the provider lookup happens
        /// only when a CollectWin step first credits a win.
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

        public Game135FreespinsCollectValuesController(ServiceContainer container) : base(container)
        {
            // Each state hook below appends to the state's existing enter action inside a
            // SequenceAction, so the existing action runs first and the added steps follow in
            // order. The builders are passed as delegates, so they read CurrentResponse when the
            // state runs, not during construction.
            _container = container;

            _root = Container.GetService<ISlotGame>().GameNode;
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _scenes = new List<Node>();
            // Resolved once here. The casts to the game-specific provider and controller happen
            // inside the lambdas, each time the popup is built.
            Solrivex.Machines.Slots.GameComponentsProviders.EpicWin.EpicWinPopupProvider epicWin =
                container.GetService<Solrivex.Machines.Slots.GameComponentsProviders.EpicWin.EpicWinPopupProvider>();

            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();
            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;

            // Order on short win lines: credit the value already in the panel (CollectWin), show
            // the free spins epic win popup, then play the transform and collect animations on the
            // new value icons and start their flights to the panel. The panel is emptied into the
            // total win before new values arrive.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.ShortWinLines.EnterAction,
                new LazyAction(CollectWin),
                new LazyAction(() => new SequenceAction(((epicWin as Game135EpicWinPopupProvider).GetController() as
                    Game135EpicWinPopupController).BuildPopupActionFreeSpins(_gameStateMachine.CurrentResponse))),
                new SequenceAction(
                    new LazyAction(TransformAction),
                    new LazyAction(CollectAction),
                    
                    new LazyAction(FlyActions)
                )
            );

            // Order on the last spin: credit the panel, start the flights without waiting for
            // them, show the popup, then play the transform animation. CollectAction is not part
            // of this chain.
            _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpins.EnterAction,
                new LazyAction(CollectWin),
                new LazyAction(FlyActions),
                new LazyAction(() => new SequenceAction(((epicWin as Game135EpicWinPopupProvider).GetController() as
                    Game135EpicWinPopupController).BuildPopupActionFreeSpins(_gameStateMachine.CurrentResponse))),
                new SequenceAction(
                    new LazyAction(TransformAction)
                )
            );

            // Together these show the panel when the round begins, restore its value and show it
            // on recovery, and hide and zero it when the end popup appears.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction,new LazyAction(EnablePanel));
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(_gameStateMachine.FreeSpinsRecovery.EnterAction,new LazyAction(EnablePanelOnRecovery));
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpinsPopup.EnterAction,new LazyAction(DisablePanel));

            // Bound to the root node's game, so its actions are updated by the same game as the
            // reel scene.
            _activator = new ActionActivator(_root.Game);

            Node collectPanel = _root.FindById("Collect_panel");
            // Every "win_text" node on the panel starts at "0". DisablePanel writes the same text
            // after hiding.
            var winTextList = collectPanel.FindAllById<BitmapTextNode>("win_text");
            if (winTextList != null && winTextList.Any())
            {
                foreach (var winText in winTextList)
                {
                    winText.Text = "0";
                }
            }

            _icon_holder_0_0 = _root.FindById<Node>("slot_start_0");
        }

        /// <summary>
        /// Builds one animation per "SymbolPrice" group, all run in parallel with the "transform"
        /// sound around them. Any response that is not a non-starting spin of the "free" round with
        /// at least one such group gets a zero-length action instead.
        /// </summary>
        protected virtual AbstractAction TransformAction()
        {
            var filter = CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice").ToList();
            var nextWin = CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "NextWin").ToList();

            if (!CurrentResponse.IsFreeSpins ||
                CurrentResponse.FreeSpinsInfo?.Event == "started" ||
                CurrentResponse.FreeSpinsInfo?.Name != "free" ||
                filter == null || filter.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            Node collectPanel = _root.FindById("Collect_panel");
            var actions = new List<AbstractAction>();
            // Seed entry that keeps the parallel list non-empty. Because of it, a count above one
            // later means at least one icon action was added.
            actions.Add(new EmptyIntervalAction(0));

            if (CurrentResponse.FreeSpinsInfo.Name == "free")
            {
                var gameNode = Container.GetService<ISlotGame>().GameNode;

                // Sends the "fade_static_icons" node back to "default" before the icons animate.
                gameNode.FindById<Node>("fade_static_icons").StateMachine
                    .SendEvent(new ParamEvent<string>("default"));

                foreach (var group in filter)
                {
                    // Only the first position of each group is used. Positions are row-major over
                    // ReelCount columns. With 5 reels, position 12 gives column 12 % 5 = 2 and row
                    // 12 / 5 = 2.
                    var position = group.Positions.FirstOrDefault();
                    var column = (int) ((position % _reelEngine.ReelConfig.ReelCount));
                    var row = (int) ((position / _reelEngine.ReelConfig.ReelCount));

                    var entities = _reelEngine.GetStopedEntities(column, row);
                    var iconEntity = entities.FirstOrDefault();

                    // The "transform" clip length of the first stopped entity is the wait between
                    // starting and stopping that icon's animation.
                    var animDuration =
                        _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                            "transform");

                    // Per icon: write the group's TotalJackPotWin on every "winText" node of the
                    // icon, start "transform", wait the clip length, stop it, and move the icon
                    // node to "static" if it is not already there.
                    actions.Add((new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            // The icon node is read when the step runs, not when the action is
                            // built, so it reflects the entity's state at that moment.
                            var isNode = iconEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                            var textList = isNode.FindAllById<BitmapTextNode>("winText");
                            if (textList != null && textList.Any())
                            {
                                foreach (var winText in textList)
                                {
                                    winText.Text =
                                        NumberFormatter.FormatLongCoins1K(group.TotalJackPotWin.GetValueOrDefault());
                                }
                            }

                            _reelEngine.StartAnimation(iconEntity, "transform");
                        }),
                        new EmptyIntervalAction(animDuration),
                        new FuncIntervalAction(() =>
                        {
                            _reelEngine.StopAnimation(iconEntity, "transform");
                            var isNode = iconEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                            // Only the first active state is checked; any other id sends the
                            // "static" event.
                            if (isNode.StateMachine.GetActiveStates().FirstOrDefault().Id != "static")
                            {
                                isNode.StateMachine.SendEvent(new ParamEvent<string>("static"));
                            }
                        })
                    )));
                }

                if (actions.Count() > 1)
                {
                    // Stopping before playing restarts the sound from its start if it was still
                    // playing. The parallel lasts as long as the longest icon animation, and the
                    // sound is stopped after it.
                    return new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            (_reelsSoundModel.GetSoundInstance("transform")).Stop("");
                            (_reelsSoundModel.GetSoundInstance("transform")).Play("");
                        }),
                        new ParallelAction(actions),
                        new FuncIntervalAction(() =>
                        {
                            (_reelsSoundModel.GetSoundInstance("transform")).Stop("");
                        })
                    );
                }
                else
                {
                    return new EmptyIntervalAction(0);
                }
            }
            else
            {
                return new EmptyIntervalAction(0);
            }
        }

        /// <summary>
        /// Same structure, guard and position mapping as TransformAction, but it plays the
        /// "collect2" icon animation with the "collect" sound. It also rewrites each icon's
        /// "winText" with the group's value before animating.
        /// </summary>
        protected virtual AbstractAction CollectAction()
        {
            var filter = CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice").ToList();
            var nextWin = CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "NextWin").ToList();

            if (!CurrentResponse.IsFreeSpins ||
                CurrentResponse.FreeSpinsInfo?.Event == "started" ||
                CurrentResponse.FreeSpinsInfo?.Name != "free" ||
                filter == null || filter.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));

            if (CurrentResponse.FreeSpinsInfo.Name == "free")
            {
                var gameNode = Container.GetService<ISlotGame>().GameNode;

                gameNode.FindById<Node>("fade_static_icons").StateMachine
                    .SendEvent(new ParamEvent<string>("default"));

                foreach (var group in filter)
                {
                    var position = group.Positions.FirstOrDefault();
                    var column = (int) ((position % _reelEngine.ReelConfig.ReelCount));
                    var row = (int) ((position / _reelEngine.ReelConfig.ReelCount));

                    var entities = _reelEngine.GetStopedEntities(column, row);
                    var iconEntity = entities.FirstOrDefault();

                    // The "collect2" clip length sets each icon's wait, so icons with different
                    // clips finish at different times inside the parallel.
                    var animDuration =
                        _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                            "collect2");

                    actions.Add((new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            var isNode = iconEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                            var textList = isNode.FindAllById<BitmapTextNode>("winText");
                            if (textList != null && textList.Any())
                            {
                                foreach (var winText in textList)
                                {
                                    winText.Text =
                                        NumberFormatter.FormatLongCoins1K(group.TotalJackPotWin.GetValueOrDefault());
                                }
                            }

                            _reelEngine.StartAnimation(iconEntity, "collect2");
                        }),
                        new EmptyIntervalAction(animDuration),
                        new FuncIntervalAction(() =>
                        {
                            _reelEngine.StopAnimation(iconEntity, "collect2");
                            var isNode = iconEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                            if (isNode.StateMachine.GetActiveStates().FirstOrDefault().Id != "static")
                            {
                                isNode.StateMachine.SendEvent(new ParamEvent<string>("static"));
                            }
                        })
                    )));
                }

                if (actions.Count() > 1)
                {
                    // The "collect" sound is restarted before the parallel icon animations and
                    // stopped after the last one ends.
                    return new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            (_reelsSoundModel.GetSoundInstance("collect")).Stop("");
                            (_reelsSoundModel.GetSoundInstance("collect")).Play("");
                        }),
                        new ParallelAction(actions),
                        new FuncIntervalAction(() =>
                        {
                            (_reelsSoundModel.GetSoundInstance("collect")).Stop("");
                        })
                    );
                }
                else
                {
                    return new EmptyIntervalAction(0);
                }
            }
            else
            {
                return new EmptyIntervalAction(0);
            }
        }

        /// <summary>
        /// Builds one flight per "SymbolPrice" group from the icon to the panel and starts them all
        /// on _activator. It returns a zero-length action, so the calling state moves on at once.
        /// The guard matches TransformAction's.
        /// </summary>
        private AbstractAction FlyActions()
        {
            var filter = CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice").ToList();
            var nextWin = CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "NextWin").ToList();
            var resetJackpot = CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "resetJackpot").ToList();

            if (!CurrentResponse.IsFreeSpins ||
                CurrentResponse.FreeSpinsInfo?.Event == "started" ||
                CurrentResponse.FreeSpinsInfo?.Name != "free" ||
                filter == null || filter.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            Node collectPanel = _root.FindById("Collect_panel");
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));

            if (CurrentResponse.FreeSpinsInfo.Name == "free")
            {

                // All flying scenes are taken in this loop before any flight lands, so N groups
                // need N scenes at once. Scenes return to the pool only as their flights end.
                foreach (var group in filter)
                {
                    var position = group.Positions.FirstOrDefault();
                    var column = (int) ((position % _reelEngine.ReelConfig.ReelCount));
                    var row = (int) ((position / _reelEngine.ReelConfig.ReelCount));

                    var entities = _reelEngine.GetStopedEntities(column, row);
                    var iconEntity = entities.FirstOrDefault();

                    // Start is the entity's position shifted by the AnimIconsHolder position. End
                    // is panel_holder's position plus the panel's position. For example, a holder
                    // at (40, 10) in a panel at (900, 300) ends at (940, 310).
                    var iconEntityPosition = iconEntity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position"));
                    var panelPosition = collectPanel.FindById("panel_holder").TransformModel.Position;
                    panelPosition += collectPanel.TransformModel.Position;
                    // A 500 ms linear move. ValueChange below copies each interpolated point onto
                    // the flying scene.
                    var flyAction = new InterpolateIntervalAction<Vector2D>()
                    {
                        Duration = 500,
                        StartValue = iconEntityPosition + _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
                        EndValue = panelPosition,
                        InterpolateFunction = Vector2D.LinearInterpolation,
                    };

                    var flyingAnimNode = CreateFsScene();

                    flyAction.ValueChange += pos =>
                    {
                        flyingAnimNode.TransformModel.Position = pos;
                    };

                    var animDuration =
                        _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                            "transform");

                    // Per flight: put the scene in "anim", fly, then set it to "default" and
                    // return it to the pool. Then play the panel's "anim_collect" and write the
                    // first "NextWin" value on the panel. Every landing writes that same value, so
                    // the panel shows the final amount from the first landing on.
                    actions.Add((new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            flyingAnimNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }),
                        flyAction,
                        new FuncIntervalAction(() =>
                        {
                        //trigger flying ended animation
                        flyingAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            ReturnFsScene(flyingAnimNode);
                            collectPanel.StateMachine.SendEvent(new ParamEvent<string>("anim_collect"));
                            var textList = collectPanel.FindAllById<BitmapTextNode>("win_text");
                            if (textList != null && textList.Any())
                            {
                                foreach (var winText in textList)
                                {
                                    winText.Text = NumberFormatter.FormatLongCoins1K(nextWin.FirstOrDefault().TotalJackPotWin.GetValueOrDefault());
                                }
                            }
                            // Runs once per landed flight whenever the response carries a
                            // "resetJackpot" group.
                            if (resetJackpot != null && resetJackpot.Count != 0)
                                _jackpotCounterProvider.ResetJackpotValue(3);
                        })
                    )));
                }
            } 
            // Ends any chain still running from a previous call before replacing it. The last step
            // stops the activator once every flight has finished.
            _activator.End();
            _activator.Action = new SequenceAction(
                new ParallelAction(actions),
                new FuncIntervalAction(() =>
                {
                    _activator.Stop();
                })
            );
            _activator.Start();
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Shows the panel only on the spin where the "free" round reports the event "started". Any
        /// other response gives a zero-length action.
        /// </summary>
        private AbstractAction EnablePanel()
        {
            Node collectPanel = _root.FindById("Collect_panel");

            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Name == "free" && CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                return new SequenceAction(
                new FuncIntervalAction(() => collectPanel.StateMachine.SendEvent(new ParamEvent<string>("show"))));
            }
            else
            {
                return new EmptyIntervalAction(0);
            }

        }

        /// <summary>
        /// On recovery into the "free" round, the panel text is set to the first "NextWin" value
        /// and the panel is shown in one step, whatever the round's event is.
        /// </summary>
        private AbstractAction EnablePanelOnRecovery() 
        {
            var nextWin = CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "NextWin").ToList();
            Node collectPanel = _root.FindById("Collect_panel");

            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Name == "free")
            {
                return new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    var textList = collectPanel.FindAllById<BitmapTextNode>("win_text");
                    if (textList != null && textList.Any())
                    {
                        foreach (var winText in textList)
                        {
                            winText.Text = NumberFormatter.FormatLongCoins1K(nextWin.FirstOrDefault().TotalJackPotWin.GetValueOrDefault());
                        }
                    }
                    collectPanel.StateMachine.SendEvent(new ParamEvent<string>("show"));
                }));
            }
            else
            {
                return new EmptyIntervalAction(0);
            }

        }

        /// <summary>
        /// Hides the panel at the end of the "free" round, then zeroes its text so the next round
        /// starts from "0".
        /// </summary>
        private AbstractAction DisablePanel()
        {
            Node collectPanel = _root.FindById("Collect_panel");

            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Name == "free")
            {
                // The wait equals the duration of the "hide" state's enter action, so this cast
                // requires that action to be an interval action.
                var hideDurration =(collectPanel.StateMachine.FindStateById("hide").EnterAction as AbstractIntervalAction).Duration;
                return new SequenceAction(
                new FuncIntervalAction(() => collectPanel.StateMachine.SendEvent(new ParamEvent<string>("hide"))),
                new EmptyIntervalAction(hideDurration),// wait until panel hides
                new FuncIntervalAction(() =>
                {
                    var textList = collectPanel.FindAllById<BitmapTextNode>("win_text");
                    if (textList != null && textList.Any())
                    {
                        foreach (var winText in textList)
                        {
                            winText.Text = "0";
                        }
                    }
                })
                );
            }
            else
            {
                return new EmptyIntervalAction(0);
            }

        }
        
        /// <summary>
        /// Reuses a pooled scene when one exists. Otherwise it loads "feature.scene", draws it
        /// above everything, removes its mask and adds it under the first child of the slot node.
        /// Pooled scenes stay in the scene tree; the pool only tracks which ones are free.
        /// </summary>
        private Node CreateFsScene()
        {
            Node flyingAnimNode;

            if (_scenes.Count == 0)
            {
                var contentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
             
                flyingAnimNode = contentManagerProvider.LoadNodeFromContentManagerByAspect(contentManagerProvider.GetSlotContentManager(), "feature.scene");
                flyingAnimNode.DrawOrder = int.MaxValue;
                flyingAnimNode.RemoveMask();

                _gameResourceProvider.SlotNode.Children[0].AddChild(flyingAnimNode);
            }
            else
            {
                // A pooled node is already attached, so it is returned without being set up or
                // added again.
                flyingAnimNode = _scenes.FirstOrDefault();
                _scenes.Remove(flyingAnimNode);
                return flyingAnimNode;
            }

            return flyingAnimNode;
        }

        /// <summary>
        /// This scene is not pooled. A new one is loaded and added to the game node on every call,
        /// so the caller keeps the one it gets and reuses it for later total-win flights.
        /// </summary>
        private Node CreateFsSceneTotalWin()
        {
            Node flyingAnimNode;

            var contentManagerProvider = _container.GetService<ISlotContentManagerProvider>();

            // Set up like the pooled scene, but attached to the game node. CollectWin positions it
            // from world positions.
            flyingAnimNode = contentManagerProvider.LoadNodeFromContentManagerByAspect(contentManagerProvider.GetSlotContentManager(), "feature.scene");
            flyingAnimNode.DrawOrder = int.MaxValue;
            flyingAnimNode.RemoveMask();

            var gameNode = Container.GetService<ISlotGame>().GameNode;

            gameNode.AddChild(flyingAnimNode);

            return flyingAnimNode;
        }

        /// <summary>
        /// Only records the node as free. The caller has already sent it to "default", and it stays
        /// attached where it was.
        /// </summary>
        private void ReturnFsScene(Node fsScene)
        {
            _scenes.Add(fsScene);
        }

        /// <summary>
        /// Flies the collected panel value to the total win field and adds it to the total win.
        /// You can inherit this method to override its behavior
        /// </summary>
        protected virtual AbstractAction CollectWin()
        {
            // "NextWin" and "IncPrize" are read with FirstOrDefault below, so the flight branch
            // relies on each being present.
            var filter = CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice").ToList();
            var nextWin = CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "NextWin").ToList();
            var currentPrize = CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "IncPrize").ToList();

            if (!CurrentResponse.IsFreeSpins ||
                CurrentResponse.FreeSpinsInfo?.Event == "started" ||
                CurrentResponse.FreeSpinsInfo?.Name != "free" ||
                filter == null || filter.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }
 
            // The footer comes from the game-specific resources provider. Its "glowAnimation" and
            // "TotalWinHolder" nodes are the flight's effect and target.
            Node footer = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;

            Node animNode = footer.FindById("glowAnimation");
            Node textPanel = footer.FindById("TotalWinHolder");
            // Target is the holder's world position minus half the icon holder size. A holder at
            // (960, 1000) with a 200 x 180 icon gives (860, 910).
            Vector2D TotalWinHolderFinalValue =
                textPanel.GetWorldPosition() - new Vector2D(_icon_holder_0_0.BoundingRect.Width / 2, _icon_holder_0_0.BoundingRect.Height /2);

            Node collectPanel = _root.FindById("Collect_panel");
            List<AbstractAction> actions = new List<AbstractAction>();

            // Start is the panel holder's world position, which matches the world-space target.
            var panelPosition = collectPanel.FindById("panel_holder").GetWorldPosition();
            // A 350 ms linear flight from the panel to the total win field.
            var flyAction = new InterpolateIntervalAction<Vector2D>()
            {
                Duration = 350,
                StartValue = panelPosition,
                EndValue = new Vector2D(TotalWinHolderFinalValue.X, TotalWinHolderFinalValue.Y),
                InterpolateFunction = Vector2D.LinearInterpolation,
            };
            // Created on the first call and cached in the field, so every later call moves the
            // same node.
            var fsScene = _totalWinScene ?? (_totalWinScene = CreateFsSceneTotalWin());
            flyAction.ValueChange += pos =>
            {
                fsScene.TransformModel.Position = pos;
            };

            int waitNext = 0;
            int waitEnd = 0;

            // The flight branch runs only when the first "NextWin" value differs from the first
            // "IncPrize" value. NextWin 500 and IncPrize 200 give 300, so it flies. Equal values
            // skip straight to crediting the total win.
            if (nextWin.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() - currentPrize.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() != 0)
            {

                // Timeline: a 350 ms flight, a 350 ms wait, the current win is credited, a 650 ms
                // wait, the total win is set, then a 1000 ms hold. That is 2350 ms in all.
                waitNext = 350;
                waitEnd = 650;
                actions.Add(new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        // The panel's "anim_give" and the scene's "anim" start together with the
                        // flight.
                        collectPanel.StateMachine.SendEvent(new ParamEvent<string>("anim_give"));
                        fsScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }),
                    flyAction,
                    new EmptyIntervalAction(waitNext), // wait until first win panel will be finished
                    new FuncIntervalAction(() =>
                    {
                        // The current win is added only when the round's total win differs from
                        // the response's total win. Either way the footer glow plays and the scene
                        // returns to "default".
                        if (CurrentResponse.FreeSpinsInfo.TotalWin.Value != CurrentResponse.TotalWin)
                            TotalWinController.AddCurrentWin(nextWin.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() - currentPrize.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(), CurrentResponse.TotalWin);
                        animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        fsScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }),
                    new EmptyIntervalAction(waitEnd),
                    new FuncIntervalAction(() =>
                    {
                        // Sets the displayed total to the round's total win, with the response's
                        // total win as the second argument.
                        TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value, CurrentResponse.TotalWin);
                    }),
                    new EmptyIntervalAction(1000)
                ));
            }
            else
            {
                // No flight: the total win is set at once, followed by a 1000 ms hold.
                actions.Add(new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value, CurrentResponse.TotalWin);
                    }),
                    new EmptyIntervalAction(1000)
                ));
            }

            // A zero-length member of the parallel; the branch sequence above sets the parallel's
            // length.
            actions.Add(new EmptyIntervalAction(0));

            return new ParallelAction(actions);
        }
    }
}
