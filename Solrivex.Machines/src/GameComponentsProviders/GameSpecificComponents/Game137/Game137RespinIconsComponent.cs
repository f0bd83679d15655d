/*
 * Rewrites reel icons for the "freeRespin" free-spin mode by chaining actions onto game state
 * machine states. The dictionary passed in maps each base icon (key) to its triple-duplicate icon
 * (value). PreprocessResponse swaps keys for values in the response's ViewReels on entering
 * WaitAccelerationComplete, and the RemoveLongIcons methods set drawn entities back to the key.
 * When a respin round starts or resumes, ReplaceIconsOnRespins gives stopped entities a
 * DrawableIndex and a SingleSpinningIndex flag. ChangeIconToBaseType strips that flag when free
 * spins finish or switch group. Each hook reads CurrentResponse and PreviousResponse when it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game137
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game137RespinIconsComponent : GameComponentProvider
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Game125RespinIconsComponent");

        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ReelsEngine _reelEngine;
        protected readonly IIconsSoundModel _iconsSoundModel;
        protected readonly IIconEnumerator _iconEnumerator;
        /// <summary>
        /// Keys are base icon ids and values are their triple-duplicate ids. Lookups go in both
        /// directions: ContainsKey and TryGetValue find the triple for a base icon, and
        /// ContainsValue with FirstOrDefault recovers the base icon from a triple.
        /// </summary>
        private Dictionary<int, int> _iconsWithTrippleDuplicates;
        private List<int> _tripleIcons;
        /// <summary>
        /// Icon ids drawn at random for rows above or below the visible reel area when a respin
        /// starts. The default is {10,7,8,9}.
        /// </summary>
        private List<int> _replaceTopBarLines;
        private int _blank;
        private int _tripleBlank;
        private int _scatterIcon;
        private bool _replaceIconsOnStartFs;
        
        /// <summary>
        /// When no top-bar list is given, the default ids are used. Blank, triple blank and scatter
        /// default to 12, 32 and 11.
        /// </summary>
        public Game137RespinIconsComponent(ServiceContainer container, Dictionary<int, int> iconsWithTrippleDuplicates, int blank = 12, int tripleBlank = 32, int scatterIcon = 11, List<int> replaceTopBarLines = null, bool replaceIconsOnStartFs = false) : base(container)
        {
            _replaceIconsOnStartFs = replaceIconsOnStartFs;
            _replaceTopBarLines = replaceTopBarLines;
            if (_replaceTopBarLines == null)
            {
                _replaceTopBarLines = new List<int>(){10,7,8,9};
            }
            _scatterIcon = scatterIcon;
            _iconsWithTrippleDuplicates = iconsWithTrippleDuplicates;
            _blank = blank;
            _tripleBlank = tripleBlank;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _iconsSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            // Each hook keeps the state's existing action and adds its own before or after it. A
            // missing action is replaced by a zero-length EmptyIntervalAction, so the
            // SequenceAction always gets two valid parts. Here the flag removal runs after the end
            // popup's own action.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(ChangeIconToBaseType));
            // The long-icon reset runs before Stop's existing action, so entities show base icons
            // before that action starts.
            _gameStateMachine.Stop.EnterAction =  new SequenceAction(new LazyAction(()=>RemoveLongIconsONFreeSpinsFinished()),
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0));
            // PreprocessResponse runs ahead of the existing WaitAccelerationComplete action, so
            // that action and every later hook see the rewritten ViewReels.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(new LazyAction(PreprocessResponse),
                                                _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(0));
            // When the state has no action of its own, the fallback is an EmptyIntervalAction(600)
            // instead of a zero-length one. The blanking follows it.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction =  new SequenceAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(600), new LazyAction(()=>ApplyBlankIconsOnStartFS()));
            _gameStateMachine.FreeSpinsCompletion.EnterAction = new SequenceAction(_gameStateMachine.FreeSpinsCompletion.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(()=>ApplyBlankIconsOnStartFSRecovery()));
        }

        /// <summary>
        /// Handles a respin round that is already under way, that is, free spins named "freeRespin"
        /// whose event is not "started". Positions holding a base icon from the dictionary keep
        /// their entity, and every other stopped entity is blanked. Otherwise it returns a
        /// zero-length action.
        /// </summary>
        private AbstractAction ApplyBlankIconsOnStartFSRecovery()
        {
            if (_gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "started")
            {
                List<int> ignoredPossitions = GetUsedPossitions(); 
                return ReplaceIconsOnRespins(ignoredPossitions);
            }
            return new EmptyIntervalAction(0); 
        }

        private AbstractAction RemoveLongIconsONFreeSpinsFinished()
        {
            // Because && binds tighter than ||, this is true in two cases. Either the current
            // response is a "freeRespin" free spin with reels, or the previous one was
            // "freeRespin" and the current free-spin response has event "groupSwitched".
            if ( _gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" || (_gameStateMachine.PreviousResponse.IsFreeSpins && _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name == "freeRespin" && (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")))
            {
                for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                {
                    for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                    {
                        // Only cells whose response icon is a triple value are reset. Their base
                        // id is the key whose value matches.
                        if (_iconsWithTrippleDuplicates.ContainsValue(_gameStateMachine.CurrentResponse.ViewReels[reel][line]))
                        {
                            int position = _reelEngine.GetPosition(reel, line);
                            var iconsWithDuplicates = _iconsWithTrippleDuplicates.FirstOrDefault((arg => arg.Value == _gameStateMachine.CurrentResponse.ViewReels[reel][line]));
                            List<Entity> entitiesByFinalPosition = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position);
                            var icon = entitiesByFinalPosition.FirstOrDefault();
                            // A cell with no entity ends the whole pass, and the cells after it
                            // keep their current drawable.
                            if(icon == null)
                                return new EmptyIntervalAction(0);
                            if (icon.HasComponent<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")))
                            {
                                icon.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), iconsWithDuplicates.Key);
                            }
                        }
                    }                    
                }
            }
            
            // All the work is done synchronously above, so the returned action takes no time.
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// A public single-cell version of the reset above, with the same conditions. When
        /// checkAnimation is true, an entity that has a DrawAnimation component keeps its drawable.
        /// When it is false, changeIndex is always true.
        /// </summary>
        public void RemoveLongIconsONStbFinished(int reel, int line, bool checkAnimation = false)
        {
            if ( _gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" || (_gameStateMachine.PreviousResponse.IsFreeSpins && _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name == "freeRespin" && (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")))
            {
                if (_iconsWithTrippleDuplicates.ContainsValue(_gameStateMachine.CurrentResponse.ViewReels[reel][line]))
                {
                    int position = _reelEngine.GetPosition(reel, line);
                    var iconsWithDuplicates = _iconsWithTrippleDuplicates.FirstOrDefault((arg => arg.Value == _gameStateMachine.CurrentResponse.ViewReels[reel][line]));
                    List<Entity> entitiesByFinalPosition = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position);
                    var icon = entitiesByFinalPosition.FirstOrDefault();
                    if(icon == null)
                        return;
                    
                    var changeIndex = !checkAnimation || !icon.HasComponent<AbstractAction>(_reelEngine.EntityEngine.GetComponentIndex("DrawAnimation"));
                    if (icon.HasComponent<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")) && changeIndex)
                    {
                        icon.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), iconsWithDuplicates.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the begin-free-spins popup when free spins have just started or switched
        /// group. If a "TriggeredFromScatter" group is present, no positions are kept. Otherwise
        /// the positions from GetUsedPossitionsOnRespinStart are kept. Icons are replaced only when
        /// the mode is "freeRespin".
        /// </summary>
        private AbstractAction ApplyBlankIconsOnStartFS()
        {
            if (_gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"))
            {
                var isTriggeredByScatter = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any((arg => arg.Type == "TriggeredFromScatter"));
                List<int> ignoredPossitions = new List<int>();
                if (!isTriggeredByScatter)
                {
                    ignoredPossitions = GetUsedPossitionsOnRespinStart();
                }
                    
                if (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" && (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "started" || _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "groupSwitched"))
                {
                    return ReplaceIconsOnRespins(ignoredPossitions);
                }

                
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Collects screen positions whose response icon is a dictionary key, meaning a base icon
        /// that has a triple version. With a null dictionary the list stays empty.
        /// </summary>
        protected virtual List<int> GetUsedPossitions()
        {
            List<int> ignoredPossitions = new List<int>();
            for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
            {
                for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    int iconType = _gameStateMachine.CurrentResponse.ViewReels[reel][line];
                    if (_iconsWithTrippleDuplicates != null && _iconsWithTrippleDuplicates.ContainsKey(iconType))
                    {
                        ignoredPossitions.Add(_reelEngine.GetPosition(reel, line));
                    }
                }
            }
            
            return ignoredPossitions;
        }
        
         /// <summary>
         /// Like GetUsedPossitions, but a position counts only if it is also the first entry of the
         /// Positions of some special symbol group of type "Frame".
         /// </summary>
         protected virtual List<int> GetUsedPossitionsOnRespinStart()
        {
            List<int> ignoredPossitions = new List<int>();
            for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
            {
                for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    var _position = _reelEngine.GetPosition(reel, line);
                    var frameIcons = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "Frame");
                    int iconType = _gameStateMachine.CurrentResponse.ViewReels[reel][line];
                    if (_iconsWithTrippleDuplicates != null && _iconsWithTrippleDuplicates.ContainsKey(iconType) && frameIcons.Any(g => g.Positions.FirstOrDefault() == _position))
                    {
                        ignoredPossitions.Add(_reelEngine.GetPosition(reel, line));
                    }
                }
            }
            
            return ignoredPossitions;
        }

        /// <summary>
        /// Builds one parallel action that rewrites the drawable of every stopped entity outside
        /// ignoredPossitions. A null list ignores nothing. It walks the internal grid, which
        /// includes extra rows beyond the visible ones.
        /// </summary>
        private AbstractAction ReplaceIconsOnRespins(List<int> ignoredPossitions)
        {
            List<AbstractAction> actionList = new List<AbstractAction>();
            Random random = new Random();
            for (int reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
            {
                for (int line = 0; line < _reelEngine.InternalConfig.LineCount; line++)
                {
                    // Shifts from internal rows to reel rows. With AdditionalUpLines 1, internal
                    // row 0 becomes -1, which is above the visible area, and internal row 1
                    // becomes 0.
                    var actualLine = line - _reelEngine.InternalConfig.AdditionalUpLines;
                    var position = _reelEngine.GetPosition(reel, (int)actualLine);
                    var stoppedEntities = _reelEngine.GetStopedEntities(reel, (int)actualLine, true);
                    int replaceWith = _tripleBlank;
                    bool shouldHaveSingleSpinningIndex = true;
                    // Rows outside 0..ReelConfig.LineCount-1 get a random top-bar icon and
                    // SingleSpinningIndex false. Visible rows get the triple blank and true.
                    if (actualLine < 0 || (!( actualLine < _reelEngine.ReelConfig.LineCount)))
                    {
                        replaceWith = _replaceTopBarLines[random.Next(_replaceTopBarLines.Count)];
                        shouldHaveSingleSpinningIndex = false;
                    }

                    foreach (var entity in stoppedEntities)
                    {
                        if(entity != null && (ignoredPossitions == null || !(ignoredPossitions.Contains(position))) )
                        {
                            actionList.Add(new SequenceAction(
                            new FuncIntervalAction(() =>
                            {
                                
                                // Adds the component when it is missing and otherwise overwrites
                                // it, so this works whether or not the entity already carries it.
                                // SingleSpinningIndex is handled the same way.
                                if(!entity.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
                                    entity.AddComponent<int>("DrawableIndex", replaceWith);
                                else
                                    entity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), replaceWith);
                                
                                if(!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                                    entity.AddComponent<bool>("SingleSpinningIndex", shouldHaveSingleSpinningIndex);
                                else
                                    entity.Set<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), shouldHaveSingleSpinningIndex);
                                
                                
                            }, true)));
                        }
                    }
                }
            }

            // With no entity to change, a zero-length action stands in, so ParallelAction never
            // gets an empty list.
            if (!actionList.Any())
            {
                actionList.Add(new EmptyIntervalAction(0));
            }
            AbstractAction abstractAction = new ParallelAction(actionList);
            return abstractAction;
        }

        /// <summary>
        /// Rewrites CurrentResponse.ViewReels in place before later states read them. It returns a
        /// zero-length action.
        /// </summary>
        private AbstractAction PreprocessResponse()
        {
            // For a fake response that follows a real one, the previous mode decides the result.
            // After "freeRespin", every visible cell becomes the triple blank. After "free",
            // scatter icons become icon 6. Any exception is logged and swallowed, and cells
            // already written stay changed.
            if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.PreviousResponse != null && _gameStateMachine.CurrentResponse.IsFakeResponse && _gameStateMachine.CurrentResponse?.ViewReels != null)
            {
                try
                {
                    for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                    {
                        for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                        {
                            if (_gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name == "freeRespin")
                            {
                                _gameStateMachine.CurrentResponse.ViewReels[reel][line] = _tripleBlank;
                            }
                            else if (_gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name == "free")
                            {
                                if (_gameStateMachine.CurrentResponse.ViewReels[reel][line] == _scatterIcon)
                                {
                                    _gameStateMachine.CurrentResponse.ViewReels[reel][line] = 6;
                                }
                            }
                        }    
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Error during PreprocessResponse", e);
                }
                
            }
            
            
            // The second rewrite applies in two cases. One is a "freeRespin" response past its
            // start, where the event is neither "started" nor "groupSwitched". The other is a
            // group switch leaving "freeRespin".
            if (_gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins && (( _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" && ( _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "started"  && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "groupSwitched")) || (_gameStateMachine.PreviousResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name == "freeRespin")  && (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "groupSwitched"))) )
            {
                for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                {
                    for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                    {
                        int newIcon;
                        if (_iconsWithTrippleDuplicates.TryGetValue(_gameStateMachine.CurrentResponse.ViewReels[reel][line], out newIcon))
                            _gameStateMachine.CurrentResponse.ViewReels[reel][line] = newIcon;
                    }
                }
                
            }
            
            return new EmptyIntervalAction(0);
        }
        
        /// <summary>
        /// When free spins finish or switch group, clears the SingleSpinningIndex flag that
        /// ReplaceIconsOnRespins set. The component index is looked up once, outside the deferred
        /// function.
        /// </summary>
        private AbstractAction ChangeIconToBaseType()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
            {
                var singleComponentIndex = _reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex");
                return new FuncIntervalAction(() =>
                {
                    for (int index1 = 0; index1 < _reelEngine.InternalConfig.ReelCount; ++index1)
                    {
                        // The <= bound visits LineCount+1 internal rows. With LineCount 5 and
                        // AdditionalUpLines 1, the reel rows are -1 through 4.
                        for (int index2 = 0; index2 <= (int) _reelEngine.InternalConfig.LineCount; ++index2)
                        {                   
                            List<Entity> stopedEntities = this._reelEngine.GetStopedEntities(index1, index2 - (int) this._reelEngine.InternalConfig.AdditionalUpLines, false);
                            foreach (var entity in stopedEntities)
                            {
                                if (entity.HasComponent<bool>(singleComponentIndex))
                                {
                                    entity.RemoveComponent("SingleSpinningIndex");
                                }
                            }
                        }
                    }
                }, true);
            }

            return new EmptyIntervalAction(0);

        }
    }

}
