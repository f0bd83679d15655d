/*
 * Adjusts symbols and anticipation visuals for the Game111 respin feature by adding its own steps
 * to the enter actions of several game state machine states when the object is constructed.
 * PreprocessResponse rewrites values in the incoming response's ViewReels before the reels stop.
 * AnticipateIcon and TranformAction then animate the matching stopped entities and reset the
 * per-reel anticipLL_ nodes. ChangeIconsOnRestartRespin and RemoveAnticipation reset drawables and
 * scene nodes when a hold sequence or the free spins end. All of them read the state machine's
 * current and previous responses and act on the reel engine's stopped entities, so they depend on
 * the state order that triggers them.
 */
using ReelEngine.GameStateMachine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse;
using System.Collections.Generic;
using System.Linq;
using Pulse.Scene;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class Game111SoloIconAnticipationProvider
    {
        protected readonly ReelsEngine _reelEngine;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;

        private Node _root;
        private bool _isLoaded;

        private ISlotContentManagerProvider _slotContentManagerProvider;
        private IIconModel _iconModel;

        public Game111SoloIconAnticipationProvider(ServiceContainer container)
        {
            _isLoaded = false;

            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _slotContentManagerProvider = _container.GetService<ISlotContentManagerProvider>();

            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _root = container.GetService<ISlotGame>().GameNode;

            _iconModel = container.GetService<IIconModelProvider>().IconModel;

            // Each hook passes a lambda, so the method runs against the response present when the
            // state is entered, not at construction. AnticipateIcon is placed before any enter
            // action already on Stop. The EmptyIntervalAction fallback keeps the sequence valid
            // when no action was set.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(() => AnticipateIcon()), _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0));
                        
            // Runs before the existing WaitAccelerationComplete action, so ViewReels are rewritten
            // before anything that reads them during the stop.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(new LazyAction(() => PreprocessResponse()), _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(0));
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(() => ChangeIconsOnRestartRespin()), _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(0));
            
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new LazyAction(() => AnticipateIcon()), _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));
            // The order is reversed here: RemoveAnticipation runs only after the popup's own enter
            // action has completed.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(0), new LazyAction(() => RemoveAnticipation()));
        }

        /// <summary>
        /// All work happens when this method is called, and it returns an empty action. It acts
        /// only when a hold sequence has just ended: both responses are "freeRespin", the previous
        /// one had HoldPositions groups and the current one has none. Each first stopped entity on
        /// the visible lines is then set to drawable 14, and every pers_ node is reset.
        /// </summary>
        AbstractAction ChangeIconsOnRestartRespin()
        {
            var current = _gameStateMachine.CurrentResponse;
            var previous = _gameStateMachine.PreviousResponse;

            var previousSpecialGroups = previous?.SpecialSymbolGroups?.Where(g => g.Type == "HoldPositions");
            var currentSpecialGroups = current?.SpecialSymbolGroups?.Where(g => g.Type == "HoldPositions");

            // If current SpecialSymbolGroups is null, currentSpecialGroups is null, and `?? false`
            // makes the negated test true. A missing list is therefore treated the same as an
            // empty one.
            if (current?.FreeSpinsInfo?.Name == "freeRespin" && previous?.FreeSpinsInfo?.Name == "freeRespin" && previousSpecialGroups != null && previousSpecialGroups.Any() && !(currentSpecialGroups?.Any() ?? false))
            {
                for (var reelNumber = 0; reelNumber < _reelEngine.ReelConfig.ReelCount; ++reelNumber)
                {
                    for (var line = 0; line < _reelEngine.ReelConfig.LineCount; ++line)
                    {
                        var entity = _reelEngine.GetStopedEntities(reelNumber, line).FirstOrDefault();
                        if (entity != null) 
                        {
                            // Removing and re-adding the component is how its value is replaced.
                            // This is used the same way everywhere in the class.
                            entity.RemoveComponent("DrawableIndex");
                            entity.AddComponent<int>("DrawableIndex", 14);
                        }
                    }
                }

                for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                {
                    // FindById's result is used without a check, so the scene must contain a pers_
                    // node for every reel index.
                    var blinkForeground = _container.GetService<ISlotGame>().GameNode.FindById($"pers_{i}");
                    blinkForeground.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Mutates CurrentResponse.ViewReels in place, indexed [reel][line]. The array must have at
        /// least ReelCount columns of LineCount entries. Two passes run in order and can both apply
        /// to one response.
        /// </summary>
        AbstractAction PreprocessResponse()
        {
            if (_gameStateMachine.CurrentResponse != null)
            {
                // First pass: free spins with "freeRespin" or "groupSwitched", excluding a start
                // event and a previous "free" spin. Each cell holding 0 becomes 12 and each
                // holding 13 becomes 14, and other values are left as they are.
                if (_gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" || _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "groupSwitched") && _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name != "free" && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "started")
                {
                    for (var reelNumber = 0; reelNumber < _reelEngine.ReelConfig.ReelCount; ++reelNumber)
                    {
                        for (var line = 0; line < _reelEngine.ReelConfig.LineCount; ++line)
                        {
                            if (_gameStateMachine.CurrentResponse.ViewReels[reelNumber][line] == 0)
                                _gameStateMachine.CurrentResponse.ViewReels[reelNumber][line] = 12; //round to golden

                            if (_gameStateMachine.CurrentResponse.ViewReels[reelNumber][line] == 13) // super one to super golden
                                _gameStateMachine.CurrentResponse.ViewReels[reelNumber][line] = 14;
                        }
                    }
                }

                // Second pass, for fake responses only. It sees values already rewritten by the
                // first pass: a 0 turned into 12 above is no longer 0 here.
                if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.PreviousResponse != null && _gameStateMachine.CurrentResponse.IsFakeResponse && _gameStateMachine.CurrentResponse.ViewReels != null)
                {
                    // After a "freeRespin" response, every cell is forced to 14 whatever it held.
                    // Otherwise only 0 and 13 are remapped, to 6 and 5.
                    if (_gameStateMachine.PreviousResponse.FreeSpinsInfo?.Name == "freeRespin")
                    {
                        for (var reelNumber = 0; reelNumber < _reelEngine.ReelConfig.ReelCount; ++reelNumber)
                        {
                            for (var line = 0; line < _reelEngine.ReelConfig.LineCount; ++line)
                            {
                                _gameStateMachine.CurrentResponse.ViewReels[reelNumber][line] = 14;
                            }
                        }
                    }
                    else
                    {
                        for (var reelNumber = 0; reelNumber < _reelEngine.ReelConfig.ReelCount; ++reelNumber)
                        {
                            for (var line = 0; line < _reelEngine.ReelConfig.LineCount; ++line)
                            {
                                if (_gameStateMachine.CurrentResponse.ViewReels[reelNumber][line] == 0)
                                    _gameStateMachine.CurrentResponse.ViewReels[reelNumber][line] = 6; //round to silver 

                                if (_gameStateMachine.CurrentResponse.ViewReels[reelNumber][line] == 13) // super one to super silver
                                    _gameStateMachine.CurrentResponse.ViewReels[reelNumber][line] = 5;
                            }
                        }
                    }


                }
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Sends "default" to every anticipLL_ node, one per reel. Each node must exist, since the
        /// lookup result is not checked.
        /// </summary>
        AbstractAction RemoveAnticipation()
        {
            for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
            {
                var anticipation = _root.FindById("anticipLL_" + i);
                anticipation.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Only acts during free spins with "freeRespin" or "groupSwitched". It builds one timed
        /// transform sequence per qualifying response cell, and all of them run in parallel.
        /// </summary>
        AbstractAction TranformAction()
        {
            var sequence = new List<AbstractAction>();

            var previous = _gameStateMachine.PreviousResponse;
            var previousSpecialGroup = previous?.SpecialSymbolGroups?.Where(g => g.Type == "HoldPositions").FirstOrDefault();

            if (_gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" || _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "groupSwitched"))
            {
                for (var reelNumber = 0; reelNumber < _reelEngine.ReelConfig.ReelCount; ++reelNumber)
                {
                    // Scans one row above and one row below the visible lines (-1 to LineCount),
                    // because entities there also carry drawables that need normalising.
                    for (var line = -1; line < _reelEngine.ReelConfig.LineCount + 1; ++line)
                    {
                        var entity = _reelEngine.GetStopedEntities(reelNumber, line).FirstOrDefault();
                        // A drawable of -12 is turned into 12 first. On rows -1 and 3, the next
                        // check then turns it into 0 in the same iteration.
                        if (entity != null && entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == -12)
                        {
                            entity.RemoveComponent("DrawableIndex");
                            entity.AddComponent<int>("DrawableIndex", 12);
                        }

                        if ((line == -1 || line == 3) && entity != null && entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 12)
                        {
                            entity.RemoveComponent("DrawableIndex");
                            entity.AddComponent<int>("DrawableIndex", 0);
                        }

                        if (line > -1 && line < 3) // transforming on response lines
                        {
                            if (_gameStateMachine.CurrentResponse.ViewReels[reelNumber][line] == 12 && (previousSpecialGroup == null || (previousSpecialGroup != null && !previousSpecialGroup.Positions.Contains(line * (int)_reelEngine.ReelConfig.ReelCount + reelNumber))))
                            {
                                // Each lambda captures the entity of its own cell. The wait length
                                // is read from the animation duration when the action is built.
                                // After the wait the entity is set to drawable 0 and its animation
                                // is stopped.
                                sequence.Add(new SequenceAction(

                                    new FuncIntervalAction(() =>
                                    {
                                        _reelEngine.IconAnimationHelper.StartAnimOnEntity(entity, "transform");
                                    }),

                                    new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "transform")),

                                    new FuncIntervalAction(() =>
                                    {
                                        entity.RemoveComponent("DrawableIndex");
                                        entity.AddComponent<int>("DrawableIndex", 0);

                                        _reelEngine.IconAnimationHelper.StopAnimOnEntity(entity, "transform");
                                    })));
                            }
                        }
                    }
                }
            }

            // The trailing empty action keeps the ParallelAction non-empty when no cell qualifies.
            sequence.Add(new EmptyIntervalAction(0));
            return new ParallelAction(sequence);
        }

        /// <summary>
        /// Returns an empty action for a null response. Otherwise it starts with the TranformAction
        /// sequence and then handles anticipation from the current response's first HoldPositions
        /// group.
        /// </summary>
        AbstractAction AnticipateIcon()
        {
            var response = _gameStateMachine.CurrentResponse;
            var sequence = new List<AbstractAction>();

            if (response != null) {

                sequence.Add(TranformAction());

                if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "HoldPositions"))
                {
                    // Without hold positions, all anticipation nodes are reset by an action that
                    // runs after the transforms, and the method returns early.
                    sequence.Add(new FuncIntervalAction(() => { for (int j = 0; j < _reelEngine.ReelConfig.ReelCount; j++) { var anticipation = _root.FindById("anticipLL_" + j); anticipation.StateMachine.SendEvent(new ParamEvent<string>("default"));} }));
                    return new SequenceAction(sequence);
                }

                // Cannot be null here, because the Any check above proved a HoldPositions group
                // exists.
                var specialGroup = response.SpecialSymbolGroups.Where(g => g.Type == "HoldPositions").FirstOrDefault();
                var holdingIconPos = specialGroup.Positions;
                
                foreach (var group in holdingIconPos) {
                    var columnCount = 0;
                    var anticipationPos = 0;

                    var column = group % (int)_reelEngine.ReelConfig.ReelCount;

                    for (var line = 0; line < _reelEngine.ReelConfig.LineCount; ++line)
                    {
                        if (holdingIconPos.Contains(column + line * (int)_reelEngine.ReelConfig.ReelCount))
                        {
                            columnCount++;
                        }
                        else
                        {
                            anticipationPos = line;
                        }
                    }
                    
                    // A column with exactly two held rows adds only a no-op action. In any other
                    // case every anticipation node is reset. This reset is not wrapped in an
                    // action, so it runs while the sequence is being built, once for each held
                    // position that qualifies.
                    if (columnCount == 2) { sequence.Add(new FuncIntervalAction(() => { })); }
                    else {
                        for (int j = 0; j < _reelEngine.ReelConfig.ReelCount; j++) { var anticipation = _root.FindById("anticipLL_" + j); anticipation.StateMachine.SendEvent(new ParamEvent<string>("default"));}
                    }
                }

                sequence.Add(new EmptyIntervalAction(0));
                return new SequenceAction(new List<AbstractAction> { new SequenceAction(sequence) });
            }

            return new EmptyIntervalAction(0);
        }
    }
}
