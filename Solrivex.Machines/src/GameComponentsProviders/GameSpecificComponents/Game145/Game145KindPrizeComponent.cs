/*
 * Runs the KindBonusTotalWin prize sequence for one slot game and adjusts the spin totals around
 * it. When the server response arrives, handlers set up in the constructor take the
 * KindBonusTotalWin amount out of the reported totals. They also divide the totals by a multiplier
 * when a Multiplier group and a Bonus2 group are both present. While reel 4 turns, frames are
 * shown on long winning lines of symbols 3 to 7, and they are hidden when the slot stops. When
 * short win lines are entered, CollectWin flies each prize symbol to the footer total and adds its
 * amount back. All methods read the current response from the shared game state machine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game145
{
    public class Game145KindPrizeComponent
    {
        /// <summary>
        /// Resolved from the container on first read and cached in _totalWinController, so later
        /// reads reuse the same controller.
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

        public Game145KindPrizeComponent(ServiceContainer container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            // The as-cast leaves _reelEngine null if the engine is not a MultiSceneReelsEngineV2,
            // and the event subscriptions below would then throw NullReferenceException.
            _reelEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.MultiSceneReelsEngineV2;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as ReelEngine.DefaultGame.GameComponentsProviders.GameResourcesProvider;
            _slotSession = container.GetService<SlotSession>();

            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            // Frames appear only when reel 4 changes direction and a win touches it; SlotStoped
            // hides them again on every stop.
            _reelEngine.ReelDirectionChanged += reel =>
            {
                if (reel == 4)
                {
                    if (IsWinPossible(4))
                    {
                        SwitchIconFrame(true);
                    }
                }
            };
            _reelEngine.SlotStoped += () =>
            {
                SwitchIconFrame(false);
            };

            // CollectWin runs after the existing ShortWinLines enter action. It is passed as a
            // method group, so its animation is not built here in the constructor.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction, new LazyAction(CollectWin));
            // Removes the KindBonusTotalWin amount from the response totals as soon as the
            // response arrives, so that CollectWin can add the prize amounts back while the
            // animation plays. For example, TotalWin 500 with TotalJackPotWin 200 becomes 300. The
            // free-spins total is only adjusted once the free-spins event is no longer "started".
            _gameStateMachine.WaitRequest.Exited += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                    !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "KindBonusTotalWin"))
                {
                    return;
                }


                // This cannot be null because the Any check above passed; if several such groups
                // exist, only the first one is subtracted.
                var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g=> g.Type == "KindBonusTotalWin");
                _gameStateMachine.CurrentResponse.TotalWin -= (double)group.TotalJackPotWin;
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin -= group.TotalJackPotWin.Value;
                }


            };

            // Applies only when a Multiplier group and a BonusGroup with SubType Bonus2 are both
            // present; otherwise the totals are left untouched.
            _gameStateMachine.WaitRequest.Exited += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                    !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Multiplier") ||
                    !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "BonusGroup" && g.SubType == "Bonus2"))
                {
                    return;
                }

                var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Multiplier");
                double multiplier = group.CollectCount.Value;

                // Uses TotalWin before the division, so it must come before the assignment below.
                // With TotalWin 300 and CollectCount 3, FreeSpinsInfo.TotalWin drops by 200 and
                // TotalWin becomes 100.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin = _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin -  (_gameStateMachine.CurrentResponse.TotalWin - _gameStateMachine.CurrentResponse.TotalWin / multiplier);
                }

                _gameStateMachine.CurrentResponse.TotalWin = _gameStateMachine.CurrentResponse.TotalWin / multiplier;
            };
        }

        /// <summary>
        /// Registers the icon animation system so that it updates just after the render order, and
        /// passes this component to it.
        /// </summary>
        protected virtual void CreateSystems()
        {
            var iconAnimationSystem = new Game145KindIconAnimationSystem(_reelEngine.EntityEngine, _reelEngine, _reelEngine.EntityCacheHolder, this)
            {
                UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 1,
            };

            iconAnimationSystem.Register();
        }

        private readonly ServiceContainer _container;
        
        private readonly GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        private readonly Node _gameNode;
        protected readonly MultiSceneReelsEngineV2 _reelEngine;
        protected ITotalWinController _totalWinController;
        protected SlotSession _slotSession;
        private IGameResourcesProvider _gameResourceProvider;
        protected readonly IReelSoundModel _reelsSoundModel;

        /// <summary>
        /// Returns true for any reel when a KindBonusTotalWin group is present. Otherwise it
        /// returns true only if some win line on a symbol from 3 to 7 covers a position on the
        /// given reel. It returns false when WinLines is null.
        /// </summary>
        public bool IsWinPossible(int reel)
        {
           
            if ( _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "KindBonusTotalWin"))
            {
                return true;
            }
            else if (_gameStateMachine.CurrentResponse.WinLines != null)
            {
                // Each index from 0 to LineCount-1 is mapped to a response position through
                // GetPosition for the given reel.
                for (int i = 0; i < _reelEngine.ReelConfig.LineCount; i++)
                {
                    int pos = _reelEngine.GetPosition(reel, i);
                    if (
                        _gameStateMachine.CurrentResponse.WinLines.Any(
                            l => l.IconsIndexes.Contains(pos) && (l.SymbolId >= 3 && l.SymbolId <= 7) ))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns icon ids, each being a matched line's SymbolId plus 34, without duplicates and
        /// in first-seen order; for example, SymbolId 5 gives 39. The list stays empty unless
        /// WinLines and ViewReels are set and reel 4 has changed direction or stopped.
        /// </summary>
        public List<int> GetKindIcons(int reel)
        {
            List<int> icons = new List<int>();

            if (_gameStateMachine.CurrentResponse.WinLines != null && _gameStateMachine.CurrentResponse.ViewReels != null
                && (_reelEngine.IsReelDirectionChanged(4) || _reelEngine.IsReelStoped(4)))
            {
                for (int i = 0; i < _reelEngine.ReelConfig.LineCount; i++)
                {
                    int pos = _reelEngine.GetPosition(reel, i);
                    if (
                        _gameStateMachine.CurrentResponse.WinLines.Any(
                            l => l.IconsIndexes.Contains(pos) && (l.SymbolId >= 3 && l.SymbolId <= 7) ))
                    {
                        // This cannot be null because the Any check matched. When several
                        // qualifying lines share the position, only the first line's symbol
                        // counts.
                        int kind_icon = _gameStateMachine.CurrentResponse.WinLines.FirstOrDefault(
                            l => l.IconsIndexes.Contains(pos) && (l.SymbolId >= 3 && l.SymbolId <= 7))
                            .SymbolId;

                        if (!icons.Contains(kind_icon + 34))
                        {
                            icons.Add(kind_icon + 34);
                        }

                    }
                }
            }

            return icons;
        }

        /// <summary>
        /// Switches every icon of each qualifying win line to "show_frame" or "hide". It scans 5
        /// reels, which is fixed here rather than read from ReelConfig.
        /// </summary>
        public void SwitchIconFrame(bool show)
        {
            string state = (show) ? "show_frame" : "hide";
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < _reelEngine.ReelConfig.LineCount; j++)
                {
                    int pos = _reelEngine.GetPosition(i, j);
                    if (
                        _gameStateMachine.CurrentResponse.WinLines != null &&
                        _gameStateMachine.CurrentResponse.WinLines.Any(
                            l => l.IconsIndexes.Contains(pos) && (l.SymbolId >= 3 && l.SymbolId <= 7)))
                    {
                        var lines = _gameStateMachine.CurrentResponse.WinLines.Where(
                                l =>
                                    l.IconsIndexes.Contains(pos) &&
                                    (l.SymbolId >= 3 && l.SymbolId <= 7));
                        foreach (var line in lines)
                        {
                            // Only lines covering more than 4 positions are framed. A line is
                            // visited again for each of its positions scanned, and it receives the
                            // same state each time.
                            if (line.IconsIndexes.Count > 4)
                            {
                                foreach (var p in line.IconsIndexes)
                                {
                                    var e = _reelEngine.GetReelStopedEntities(p, true).FirstOrDefault();
                                    _reelEngine.SwitchIconToState(e, state);
                                }
                            }
                        }
                    }
                }
            }

            // Stopping first means a repeated show restarts the sound from the beginning, while a
            // hide leaves it stopped.
            _reelsSoundModel.GetSoundInstance("color_frame").Stop();

            if (show)
            {
                _reelsSoundModel.GetSoundInstance("color_frame").Play();
            }
        }

        /// <summary>
        /// Returns a zero-length action when there is no KindBonusTotalWin group. Otherwise it
        /// builds one sequence per matching PrizeSymbol group, and the scenes, positions and
        /// targets are computed here when the action is built.
        /// </summary>
        private AbstractAction CollectWin()
        {
            var response = _gameStateMachine.CurrentResponse;

            if (response.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "KindBonusTotalWin"))
            {
                return new EmptyIntervalAction(0);
            }

            var kgroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "KindBonusTotalWin");

            // A prize group matches when its first position lies among the KindBonusTotalWin
            // group's positions.
            var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "PrizeSymbol"
            && kgroup.Positions.Contains(g.Positions.FirstOrDefault()));

            var groupActions = new List<AbstractAction>();

            var footerNode =_container.GetService<IGameResourcesProvider>()
                                      as SolrivexGameResourcesProvider;

            var footer = footerNode.Footer;

            var hud = _gameNode.FindById("hudMovingNode");
            var contest = _gameNode.FindById("contestMovingNode");

            var animNode = footer.FindById("glowAnimation");
            var TotalWinHolder = footer.FindById("TotalWinHolder");

            var slotNode = (_container.GetService<IGameResourcesProvider>()
                             as ReelEngine.DefaultGame.GameComponentsProviders.GameResourcesProvider).SlotNode;

            var animsActions = new List<AbstractAction>();

            foreach (var group in groups)
            {
                int? winPos = group.Positions.FirstOrDefault();
                var actions = new List<AbstractAction>();
                var contentManagerProvider = _container.GetService<ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider>();
                // Each group gets its own feature scene, drawn above everything else through
                // Int32.MaxValue, and this scene is disposed at the end of its sequence.
                var _scene = contentManagerProvider.LoadNodeFromContentManagerByAspect(contentManagerProvider.GetSlotContentManager(), "feature.scene");
                _scene.DrawOrder = Int32.MaxValue;
                _container.GetService<reelengine.pcl.ISlotGame>().GameNode.AddChild(_scene);

                var entity = _reelEngine.GetReelStopedEntities(winPos.Value, true).FirstOrDefault();
                // The position is split into reel and row by ReelCount: with ReelCount 5, position
                // 12 gives reel 2 and row 2.
                int winIndex = (int)(winPos % _reelEngine.ReelConfig.ReelCount).Value;
                int lineIndex = (int)(winPos / _reelEngine.ReelConfig.ReelCount).Value;

                actions.Add(new FuncIntervalAction(() =>
                {
                _reelEngine.StartAnimation(entity, "win");
                }, true));


                var iconEntity = _reelEngine.GetStopedEntities(winIndex, lineIndex, true).FirstOrDefault();

                // The start point is the icon's position plus half the symbol width and the symbol
                // height divided by 1.1, offset by AnimIconsHolder. It is then scaled and shifted
                // by the slot node's first child to reach the scene's coordinates.
                var iconPosition =  iconEntity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) + new Vector2D(_reelEngine.ReelConfig.SymbolSizeByReel[winIndex].X/2,_reelEngine.ReelConfig.SymbolSizeByReel[winIndex].Y/1.1f) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                iconPosition = new Vector2D(iconPosition.X * slotNode.Children[0].TransformModel.Scale.X, iconPosition.Y * slotNode.Children[0].TransformModel.Scale.Y) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;
                _scene.TransformModel.Position = iconPosition;

                actions.Add(new FuncIntervalAction(() =>
                {
                    _scene.StateMachine.SwitchToState("anim");
                }, true));

                
                var worldPositionTo = TotalWinHolder.GetWorldPosition();
                // Moves the scene in a straight line from the icon to TotalWinHolder's world
                // position over 350 ms.
                var action = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = 350,
                    StartValue = iconPosition,
                    EndValue = new Vector2D(worldPositionTo.X, worldPositionTo.Y),
                    InterpolateFunction = Vector2D.LinearInterpolation,
                };

                action.ValueChange += (pos) =>
                {
                    _scene.TransformModel.Position = pos;
                };
                actions.Add(action);

                // Resets the scene's state before detaching and disposing it; the Parent check
                // allows for a scene that was already detached.
                actions.Add(new FuncIntervalAction(() =>
                {
                    _scene.StateMachine.SwitchToState("default");
                    if (_scene.Parent != null)
                    {
                        _scene.Parent.RemoveChild(_scene, ComponentRemoveMode.Remove);
                    }
                    _scene.Dispose();
                    _scene = null;
                }, true));

                actions.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StopAnimation(entity, "win");
                }, true));

                // Adds the prize back into the response totals, and into the free-spins total only
                // when the event is not "started". Each branch gives AddTotalWin a different pair
                // of values, then both play the footer glow.
                actions.Add(new FuncIntervalAction(() =>
                                                       {
                                                           animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                                           response.TotalWin += (double)group.TotalJackPotWin;
                                                           if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                                                           {
                                                               _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += group.TotalJackPotWin.Value;
                                                               TotalWinController.AddTotalWin(response.FreeSpinsInfo.TotalWin.Value, response.TotalWin, 350);
                                                           }
                                                           else
                                                           {
                                                               TotalWinController.AddTotalWin(response.TotalWin, (double)group.TotalJackPotWin, 350);
                                                           }
                                                           animNode.StateMachine.SwitchToState("anim");
                                                       }, true));
                animsActions.Add(new SequenceAction(actions));
            }

            // Prize groups animate one after another, not in parallel, followed by a 350 ms pause.
            groupActions.Add(new SequenceAction(animsActions));
            groupActions.Add(new EmptyIntervalAction(350));
            
            return new SequenceAction(groupActions);
        }
    }
}
