/*
 * Builds the end-of-respin presentation for this slot game: when a respin starts, it swaps reel
 * symbols outside a fixed set of kept symbols to one replacement symbol, and when the respin
 * feature finishes, it builds one timed action sequence that collects each prize symbol's win into
 * the footer's total-win display. The constructor resolves engine, state machine, sound and
 * resource services from the container and attaches a particle scene to the game node.
 * CollectRespinPrizes reads the current spin response, orders prize groups by reel and row, and
 * for each group queues sound, symbol animation, a particle flight to the total-win holder and a
 * win credit. The caller must run the returned action for anything to happen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game173
{
    public class Game173RespinComponent
    {
        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Node _root;
        private readonly ServiceContainer _container;
        private Node _scene;
        private ITotalWinController _totalWinController;
        private readonly IGameResourcesProvider _gameResourceProvider;
        private readonly IReelSoundModel _reelsSoundModel;

        /// <summary>
        /// Resolved lazily on first access, so the total-win controller provider only has to be
        /// registered by the time the first prize is credited, not when this component is built.
        /// </summary>
        private ITotalWinController TotalWinController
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

        public Game173RespinComponent(ServiceContainer container)
        {
            _container = container;
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            var flyActionHelper = container.GetService<IFlyActionHelper>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameResourceProvider = _container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            var field = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            var contentManager = container.GetService<ISlotContentManagerProvider>();
            // The particle scene is loaded once and reused for every prize flight; the maximum
            // DrawOrder keeps it drawn above the reels it flies across.
            _scene = flyActionHelper.LoadSceneToSlot("particles_feature.scene", true, 100000);
            _scene.DrawOrder = int.MaxValue;
            field.AddChild(_scene);
        }

        /// <summary>
        /// Only acts on a free-spins response named "freeRespin"; for any other response it changes
        /// nothing.
        /// </summary>
        public void ReplaceIconsOnStartRespin()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                var entities = _reelEngine.EntityEngine.GetAllEntities().Array.ToList();
                foreach (var entity in entities)
                {
                    // Only entities that carry a LineIndex component are considered, so entities
                    // without it keep their drawable.
                    if (entity.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("LineIndex")))
                    {
                            // An entity keeps its symbol only if its DrawableIndex is one of the
                            // seven listed values; any other value is replaced.
                            if (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 13 && //grape
                                entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 15 && //heart
                                entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 16 && //sevn
                                entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 17 && //bell
                                entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 18 && //bar
                                entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 19 && //double bar
                                entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 20)//respinSymbolClunk
                            {
                                entity.AddComponent<int>("DrawableIndex", 14);//cherry
                            }
                    }
                }
            }
        }

        #region CollectRespinPrizes
        
        /// <summary>
        /// Returns an action that does nothing unless the response reports the free-spins event
        /// "finished" and has at least one "SymbolPrize" group; the caller gets back either that
        /// zero-length action or the full sequence.
        /// </summary>
        public AbstractAction CollectRespinPrizes()
        {
            AbstractAction result;
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" 
            && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrize"))
            {
                var container = _container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
                var footer = container.Footer;
                var animNode = footer.FindById("glowAnimation");
                var totalWinPos = footer.FindById("TotalWinHolder");
                var intervalActionList = new List<AbstractAction>();
                // The zero-length first entry means the sequence always has at least one action,
                // even before any prize steps are added.
                intervalActionList.Add(new EmptyIntervalAction(0));

                var prizeGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    .Where(g => g.Type == "SymbolPrize")
                    .ToList();

                // Orders groups by reel index (first position modulo ReelCount), then by row
                // (integer division). For example, with ReelCount 5, position 7 is reel 2 row 1
                // and position 3 is reel 3 row 0, so 7 is collected first. A group with no
                // positions gets the default value and sorts as reel 0 row 0.
                prizeGroups.Sort((x, y) =>
                {
                    var xPos1 = (int)(x.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                    var xPos2 = (int)(x.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                    var yPos1 = (int)(y.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                    var yPos2 = (int)(y.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

                    if (xPos1 > yPos1) return 1;
                    if (xPos1 < yPos1) return -1;
                    if (xPos1 == yPos1)
                    {
                        if (xPos2 > yPos2) return 1;
                        if (xPos2 < yPos2) return -1;
                    }
  
                    return 0;
                });
                
                var hasJackpot = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                         _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "JackPotWin");
                
                // The running total starts at the jackpot amount, so each prize credit reports
                // jackpot plus the prizes collected so far. With a jackpot of 500 and prizes of 20
                // and 30, the controller receives (520, 20) and then (550, 30).
                var totalWin = (hasJackpot) ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "JackPotWin").TotalJackPotWin.Value : 0;
                
                if (hasJackpot)
                {
                    // With a jackpot present, the extra 900 ms pause delays the first prize
                    // collection.
                    intervalActionList.Add(new EmptyIntervalAction(900));
                }

                var curWin = 0.0;

                foreach (var prizeGroup in prizeGroups)
                {
                    var xPos = (int)(prizeGroup.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                    var yPos = (int)(prizeGroup.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                    // A prize group with no TotalJackPotWin value adds 0 to the total.
                    var iconWin = prizeGroup.TotalJackPotWin.GetValueOrDefault();
                    var entities = _reelEngine.GetStopedEntities(xPos, yPos, true);

                    intervalActionList.Add(new FuncIntervalAction(() =>
                    {
                        // Stopping before playing restarts the collect sound for each prize, even
                        // if the previous one is still sounding.
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        _reelsSoundModel.GetSoundInstance("collect").Play();
                        foreach (var entity in entities) _reelEngine.StartAnimation(entity, "win");
                    }, true));
                    intervalActionList.Add(new FuncIntervalAction(() =>
                    {
                        _scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }, true));
                    var startPos = _reelEngine.InternalConfig.ReelsOffset[xPos];
                    var duration = 350;


                    var fadeout = _reelEngine.GetStopedEntities(xPos, yPos, true).FirstOrDefault();
                    var offset1 = fadeout.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position"));
                    var offset2 = new Vector2D(_reelEngine.ReelConfig.SymbolSize.X / 2, _reelEngine.ReelConfig.SymbolSize.Y / 2);
                    var offset3 = _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                    // The symbol's position plus half the symbol size gives the symbol's centre.
                    // Adding the animated-icon holder offset, then scaling by the slot's first
                    // child and adding that child's position, converts it into the same space as
                    // the holder's world position used as the end point.
                    var pos = offset1 + offset2 + offset3;
                    
                    pos = new Vector2D(pos.X * _root.Children[0].TransformModel.Scale.X, pos.Y * _root.Children[0].TransformModel.Scale.Y) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;

                    // This position is set while the list is being built, not when the step runs;
                    // the interpolation below moves the scene again on every value change.
                    _scene.TransformModel.Position = pos;
                    var endPos = totalWinPos.GetWorldPosition();

                    var interpolateAction = new InterpolateIntervalAction<Vector2D>
                    {
                        Duration = duration,
                        StartValue = pos,
                        EndValue = endPos,
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };
                    
                    // The scene only becomes visible once the flight starts, and it is hidden
                    // again in the credit step that follows.
                    interpolateAction.ValueChange += position =>
                    {
                        _scene.Visible = true;
                        _scene.TransformModel.Position = position;
                    };
                    intervalActionList.Add(interpolateAction);
                    intervalActionList.Add(new FuncIntervalAction(() =>
                    {
                        _scene.Visible = false;

                        curWin += iconWin;
                        totalWin += iconWin;

                        var delta = iconWin;

                        // The 600 passed here is the controller's update duration; the absolute
                        // total and this prize's delta are both passed.
                        TotalWinController.AddTotalWin(totalWin, delta, 600);
                        animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }, true));
                    // Waits half of the first entity's "win" animation before stopping it, so each
                    // symbol's animation is cut short after the credit.
                    intervalActionList.Add(new EmptyIntervalAction( _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "win") / 2));
                    intervalActionList.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        foreach (var entity in entities) _reelEngine.StopAnimation(entity, "win");
                    }, true));
                    intervalActionList.Add(new FuncIntervalAction(() =>
                    {
                        // Returns the particle scene to its "default" state, so the next group's
                        // "anim" event can start the effect again.
                        _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }, true));
                    intervalActionList.Add(new EmptyIntervalAction(50));
                }

                // A final 600 ms pause is added after all prizes, which also covers the last
                // total-win update.
                intervalActionList.Add(new EmptyIntervalAction(600));

                result = new SequenceAction(intervalActionList);
            }

            else result = new EmptyIntervalAction(0);

            return result;
        }
        #endregion
    }
    
}
