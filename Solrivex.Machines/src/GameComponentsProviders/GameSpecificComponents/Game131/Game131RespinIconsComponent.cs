/*
 * Changes the icons shown during a "freeRespin" free-spins mode of a slot game by hooking into
 * states of the game state machine. The constructor chains actions onto five states. Before the
 * reels settle, PreprocessResponse rewrites the response's ViewReels, turning base icons into
 * triple variants or blanks. On free-spins entry or completion, ReplaceIconsOnRespins redraws
 * stopped reel entities outside a set of protected positions. On Stop, triple variants are drawn
 * back as base icons, and at the end-of-free-spins popup the SingleSpinningIndex flags are
 * stripped. Every hook reads CurrentResponse and PreviousResponse and shares the icon map passed
 * to the constructor.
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
using ReelEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game131
{
    using Index = Pulse.Entities.Index;
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// All behavior is attached in the constructor by wrapping state EnterActions, so creating an
    /// instance is what puts it into effect.
    /// </summary>
    public class Game131RespinIconsComponent : GameComponentProvider
    {
        protected readonly IIconEnumerator _iconEnumerator;
        protected readonly IIconsSoundModel _iconsSoundModel;
        protected readonly ReelsEngine _reelEngine;
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Maps each base icon id (key) to its triple-duplicate icon id (value). PreprocessResponse
        /// and GetUsedPossitions look up by key, while the RemoveLongIcons methods search by value
        /// to recover the key.
        /// </summary>
        private Dictionary<int, int> _iconsWithTrippleDuplicates;
        private List<int> _tripleIcons;
        /// <summary>
        /// Candidate icon ids for rows above or below the visible window in ReplaceIconsOnRespins,
        /// where one is picked at random per row. It becomes 7, 8, 9 when null is passed.
        /// </summary>
        private List<int> _replaceTopBarLines;
        private int _blank;
        /// <summary>
        /// Icon id written into blanked cells: into ViewReels by PreprocessResponse, and onto
        /// entities as the default choice of ReplaceIconsOnRespins.
        /// </summary>
        private int _tripleBlank;
        private bool _replaceIconsOnStartFs;
        /// <summary>
        /// Scatter icon id that PreprocessResponse replaces on fake responses following a "free"
        /// round.
        /// </summary>
        private int _scatterIcon;

        /// <summary>
        /// Resolves engine services from the container and wraps five state EnterActions. A state
        /// with no action of its own gets an EmptyIntervalAction instead, so each SequenceAction
        /// always has two parts.
        /// </summary>
        public Game131RespinIconsComponent(ServiceContainer container, Dictionary<int, int> iconsWithTrippleDuplicates, int blank = 12, int tripleBlank = 32, int scatterIcon = 11, List<int> replaceTopBarLines = null, bool replaceIconsOnStartFs = false) : base(container)
        {
            _replaceIconsOnStartFs = replaceIconsOnStartFs;
            _replaceTopBarLines = replaceTopBarLines;
            if(_replaceTopBarLines == null)
            {
                _replaceTopBarLines = new List<int>() { 7,8,9 };
            }
            _scatterIcon = scatterIcon;
            _iconsWithTrippleDuplicates = iconsWithTrippleDuplicates;
            _blank = blank;
            _tripleBlank = tripleBlank;

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _iconsSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            // The concrete ReelsEngine type is needed for ReelConfig, InternalConfig,
            // GetStopedEntities and the entity engine used throughout.
            _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;

            // The popup's own action runs first, then ChangeIconToBaseType. LazyAction receives a
            // method group, so nothing runs at construction, and the method judges the response
            // that is current when the state is entered.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(ChangeIconToBaseType));

            // Here this component's action runs first, so triple variants are mapped back to base
            // icons before the state's own Stop logic.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(()=>RemoveLongIconsONFreeSpinsFinished()),
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction());

            // ViewReels must be rewritten before the original WaitAccelerationComplete action
            // runs, so that action already sees the altered icons.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
                new LazyAction(PreprocessResponse),
                _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction());


            // Both free-spins hooks run after the state's own action. FreeSpins handles the
            // "started" case, and FreeSpinsCompletion handles responses past "started".
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(_gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction(), new LazyAction(()=> ApplyBlankIconsOnStartFS()));
            _gameStateMachine.FreeSpinsCompletion.EnterAction = new SequenceAction(_gameStateMachine.FreeSpinsCompletion.EnterAction ?? new EmptyIntervalAction(), new LazyAction(()=> ApplyBlankIconsOnStartFSRecovery()));
        }

        /// <summary>
        /// Single-cell form with an option to leave an animating entity alone. Because another
        /// overload takes exactly (int, int), a two-argument call binds to that one under C#
        /// overload rules, so this version is reached only when checkAnimation is passed
        /// explicitly. It changes only the entity, not ViewReels.
        /// </summary>
        public void RemoveLongIconsONStbFinished(int reel, int line, bool checkAnimation = false)
        {
            // Applies while inside a "freeRespin" round, or on a "groupSwitched" free-spins
            // response that follows one.
            if ((_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin") ||
                (_gameStateMachine.PreviousResponse.IsFreeSpins && _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name == "freeRespin" && _gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
            {
                if (_iconsWithTrippleDuplicates.ContainsValue(_gameStateMachine.CurrentResponse.ViewReels[reel][line]))
                {
                    int finalPosition = _reelEngine.GetPosition(reel, line);
                    // FirstOrDefault over the dictionary returns the first key whose value
                    // matches. If several base icons share one triple variant, the enumeration
                    // order decides which base icon is drawn.
                    KeyValuePair<int, int> newValue = _iconsWithTrippleDuplicates.FirstOrDefault(arg => arg.Value == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                    List<Entity> entityByPositions = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(finalPosition);
                    Entity fadeEntity = entityByPositions.FirstOrDefault();
                    if (fadeEntity == null)
                        return;

                    // With checkAnimation true, an entity that carries a DrawAnimation component
                    // keeps its current drawable.
                    bool remove = !checkAnimation || !fadeEntity.HasComponent<AbstractAction>(_reelEngine.EntityEngine.GetComponentIndex("DrawAnimation"));
                    if (fadeEntity.HasComponent<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")) && remove)
                    {
                        fadeEntity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), newValue.Key);
                    }
                }
            }
        }


        /// <summary>
        /// Runs on FreeSpinsCompletion entry. For a "freeRespin" response whose event is anything
        /// other than "started", it reapplies the replacement with the protected positions. Unlike
        /// ApplyBlankIconsOnStartFS, it has no scatter-triggered whole-screen case.
        /// </summary>
        private AbstractAction ApplyBlankIconsOnStartFSRecovery()
        {
            if (_gameStateMachine.CurrentResponse?.ViewReels != null &&
      _gameStateMachine.CurrentResponse.IsFreeSpins &&
      _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" &&
      _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "started"
      )
            {
                List<int> usedPossitions = GetUsedPossitions();
                return ReplaceIconsOnRespins(usedPossitions);
            }
            else
                return new EmptyIntervalAction();
        }


        /// <summary>
        /// Runs at Stop entry over every visible cell. Each cell whose response icon is a triple
        /// variant has its entity redrawn with the matching base icon, while ViewReels is left as
        /// it is. The change happens as soon as the method is called, and the returned
        /// EmptyIntervalAction only fills the sequence.
        /// </summary>
        private AbstractAction RemoveLongIconsONFreeSpinsFinished()
        {
            if ((_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins &&
            _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin") ||
            (_gameStateMachine.PreviousResponse.IsFreeSpins && _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name == "freeRespin" && _gameStateMachine.CurrentResponse.IsFreeSpins &&
            _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
            {
                for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                {
                    for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                    {
                        if (_iconsWithTrippleDuplicates.ContainsValue(_gameStateMachine.CurrentResponse.ViewReels[reel][line]))
                        {
                            int finalPosition = _reelEngine.GetPosition(reel, line);
                            KeyValuePair<int, int> newValue = _iconsWithTrippleDuplicates.FirstOrDefault(arg => arg.Value == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                            List<Entity> entityByPositions = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(finalPosition);
                            Entity fadeEntity = entityByPositions.FirstOrDefault();
                            // The first cell that has no entity ends the whole scan, so later
                            // cells keep their current drawable.
                            if (fadeEntity == null)
                                return new EmptyIntervalAction();
                            if (fadeEntity.HasComponent<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")))
                            {
                                fadeEntity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), newValue.Key);
                            }
                        }
                    }
                }
            }
            return new EmptyIntervalAction();

        }

        /// <summary>
        /// Works like the void overload without the animation check, but also writes the base icon
        /// back into ViewReels[reel][line]. Later reads of the response then match the redrawn
        /// entity.
        /// </summary>
        public AbstractAction RemoveLongIconsONStbFinished(int reel, int line)
        {
            if ((_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin") ||
                (_gameStateMachine.PreviousResponse.IsFreeSpins && _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name == "freeRespin" && _gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
            {
                if (_iconsWithTrippleDuplicates.ContainsValue(_gameStateMachine.CurrentResponse.ViewReels[reel][line]))
                {
                    int finalPosition = _reelEngine.GetPosition(reel, line);
                    KeyValuePair<int, int> newValue = _iconsWithTrippleDuplicates.FirstOrDefault(arg => arg.Value == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                    List<Entity> entityByPositions = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(finalPosition);
                    Entity fadeEntity = entityByPositions.FirstOrDefault();
                    if (fadeEntity == null)
                        return new EmptyIntervalAction();
                    if (fadeEntity.HasComponent<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")))
                    {
                        fadeEntity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), newValue.Key);
                        _gameStateMachine.CurrentResponse.ViewReels[reel][line] = newValue.Key;
                    }
                }
            }
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Runs on FreeSpins entry. The guard needs ViewReels, at least one special symbol group,
        /// free spins and an event of "groupSwitched" or "started". Past it, only a "freeRespin"
        /// response with "started" actually replaces icons; "groupSwitched" ends with an empty
        /// action.
        /// </summary>
        private AbstractAction ApplyBlankIconsOnStartFS()
        {
            if (_gameStateMachine.CurrentResponse?.ViewReels == null || _gameStateMachine.CurrentResponse?.SpecialSymbolGroups == null || _gameStateMachine.CurrentResponse?.SpecialSymbolGroups.Count == 0 ||
            !(_gameStateMachine.CurrentResponse.IsFreeSpins) || (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"))
            {
                return new EmptyIntervalAction();
            }

            // A "TriggeredFromScatter" group leaves the protected list empty, so
            // ReplaceIconsOnRespins redraws every stopped entity.
            bool clearWholeScreen = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(arg => arg.Type == "TriggeredFromScatter");
            List<int> usedPossitions = new List<int>();

            if (!clearWholeScreen)
            {
                usedPossitions = GetUsedPossitions();
            }

            if (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" &&
                   _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "started"
      )
            {
                return ReplaceIconsOnRespins(usedPossitions);
            }
            else
                return new EmptyIntervalAction();

        }

        /// <summary>
        /// Collects the absolute positions of visible cells that hold a base icon with a triple
        /// variant; ReplaceIconsOnRespins leaves these untouched. The method is virtual, so
        /// subclasses can choose other positions.
        /// </summary>
        protected virtual List<int> GetUsedPossitions()
        {
            List<int> replaceIconsPosition = new List<int>();

            for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
            {
                for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    int icon = _gameStateMachine.CurrentResponse.ViewReels[reel][line];
                    if (_iconsWithTrippleDuplicates != null && _iconsWithTrippleDuplicates.ContainsKey(icon))
                    {
                        replaceIconsPosition.Add(_reelEngine.GetPosition(reel, line));
                    }
                }
            }
            // Positions 8, 5 and 17 are added whatever icons they hold, each at most once, so the
            // returned list always has at least three entries.
            if (!replaceIconsPosition.Contains(8))
            {
                replaceIconsPosition.Add(8);
            }
            if (!replaceIconsPosition.Contains(5))
            {
                replaceIconsPosition.Add(5);
            }
            if(!replaceIconsPosition.Contains(17))
            {
                replaceIconsPosition.Add(17);
            }
            return replaceIconsPosition;
        }

       private AbstractAction ReplaceIconsOnRespins(List<int> ignoredPossitions)
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            Random random = new Random();
            for (int reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
            {
                for (int line = 0; line < _reelEngine.InternalConfig.LineCount; line++)
                {
                    int lineToUse = (int)(line - _reelEngine.InternalConfig.AdditionalUpLines);
                    int absolutePosition = _reelEngine.GetPosition(reel, lineToUse);
                    List<Entity> entitiesToRemove = _reelEngine.GetStopedEntities(reel, lineToUse, true);
                    int replaceWith = _tripleBlank;
                    bool shouldHaveSingleSpinningIndex = true;
                    bool replaceWithSpecialIcon = false;
                    // Rows outside the visible ReelConfig range draw a random _replaceTopBarLines
                    // icon and get SingleSpinningIndex false. Visible rows default to _tripleBlank
                    // with the flag set to true.
                    if (lineToUse < 0 || lineToUse >= _reelEngine.ReelConfig.LineCount)
                    {
                        replaceWith = _replaceTopBarLines[random.Next(_replaceTopBarLines.Count)];
                        shouldHaveSingleSpinningIndex = false;
                    }

                    // These fixed-cell overrides come after the range check, so they win on any
                    // row. Every reel 5 row other than 1, out-of-range rows included, gets 25
                    // while keeping the flag chosen above.
                    if (reel == 5 && lineToUse == 1)
                    {
                        replaceWith = 65;
                    }
                    if (reel == 5 && lineToUse != 1)
                    {
                        replaceWith = 25;
                    }
                    if (reel == 2 && lineToUse == 1)
                    {
                        replaceWith = 11;
                    }

                    foreach (Entity entity in entitiesToRemove)
                    {
                        // Entities at protected positions are skipped, and a null list protects
                        // nothing.
                        if (entity != null && (ignoredPossitions == null || !ignoredPossitions.Contains(absolutePosition)))
                        {
                            // replaceWith and shouldHaveSingleSpinningIndex are declared inside
                            // the loop body, so each lambda captures its own values. The entity is
                            // changed only when the action runs, not while the list is built.
                            actions.Add(new SequenceAction(new FuncIntervalAction(() =>
                                {
                                    // Adds the component when it is absent and overwrites it
                                    // otherwise, so the same code works on entities that were
                                    // redrawn before.
                                    if (!entity.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
                                        entity.AddComponent("DrawableIndex", replaceWith);
                                    else
                                        entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), replaceWith);

                                    if (!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                                        entity.AddComponent("SingleSpinningIndex", shouldHaveSingleSpinningIndex);
                                    else
                                        entity.Set(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), shouldHaveSingleSpinningIndex);
                                })));
                        }
                    }
                }
            }

            // Gives the ParallelAction at least one child when every entity was skipped or none
            // were found.
            if(!actions.Any())
            {
                actions.Add(new EmptyIntervalAction());
            }

            AbstractAction respinAction = new ParallelAction(actions);
            return respinAction;
        }

        /// <summary>
        /// Runs at WaitAccelerationComplete entry and edits CurrentResponse.ViewReels in place in
        /// two independent passes. Both passes skip cells (2,1), (5,0) and (5,2). It always returns
        /// an empty action.
        /// </summary>
        private AbstractAction PreprocessResponse()
        {
            // The first pass runs only for a fake response that has a previous response. After a
            // "freeRespin" round, every visible cell that is not skipped becomes _tripleBlank;
            // after a "free" round, only scatter icons are replaced with 6.
            if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.PreviousResponse != null && _gameStateMachine.CurrentResponse.IsFakeResponse && _gameStateMachine.CurrentResponse?.ViewReels != null)
            {
                try
                {
                    for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                    {
                        for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                        {
                            if (reel == 2 && line == 1 || reel == 5 && (line == 0 || line == 2))
                                continue;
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
                catch (Exception ex)
                {
                    // The exception is logged and swallowed. Cells already rewritten stay
                    // rewritten, and the second pass still runs.
                    Log.Error("Error during PreprocessResponse", ex);
                }


            }

            // The second pass turns base icons into triple variants for ongoing freeRespin spins
            // (event neither "started" nor "groupSwitched"), or for the "groupSwitched" response
            // right after a freeRespin round. For example, with a map entry of 3 to 23, a cell
            // holding 3 becomes 23, and at Stop RemoveLongIconsONFreeSpinsFinished draws that
            // entity as 3 again.
            if (_gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins &&
                ((_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" &&
                _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "started" &&
                _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "groupSwitched") || 
                (_gameStateMachine.PreviousResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name == "freeRespin" && 
                 _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "groupSwitched")))
            {
                for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                {
                    for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                    {
                        if (reel == 2 && line == 1 || reel == 5 && (line == 0 || line == 2))
                            continue;
                        // Icons that are not keys, including triple variants already present, stay
                        // unchanged.
                        if (_iconsWithTrippleDuplicates.TryGetValue(_gameStateMachine.CurrentResponse.ViewReels[reel][line], out var un))
                            _gameStateMachine.CurrentResponse.ViewReels[reel][line] = un;
                    }
                }
            }


            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Runs after the end-of-free-spins popup's own action. For a free-spins response whose
        /// event is "finished" or "groupSwitched", it returns an action that strips
        /// SingleSpinningIndex from stopped entities, so flags set by ReplaceIconsOnRespins do not
        /// carry over.
        /// </summary>
        private AbstractAction ChangeIconToBaseType()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
            {
                // The component index is resolved once, when the action is built, and the lambda
                // reuses it.
                Index singleComponentIndex = _reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex");

                return new FuncIntervalAction(() =>
                {
                    for (int i = 0; i < _reelEngine.InternalConfig.ReelCount; i++)
                    {
                        // j runs up to LineCount inclusive, one row more than
                        // ReplaceIconsOnRespins visits, with the same AdditionalUpLines shift.
                        for (int j = 0; j <= _reelEngine.InternalConfig.LineCount; j++)
                        {
                            List<Entity> ents = _reelEngine.GetStopedEntities(i, (int)(j - _reelEngine.InternalConfig.AdditionalUpLines));
                            foreach (Entity entity in ents)
                            {
                                if (entity.HasComponent<bool>(singleComponentIndex))
                                {
                                    entity.RemoveComponent("SingleSpinningIndex");
                                }
                            }
                        }
                    }
                });
            }

            return new EmptyIntervalAction();

        }

        /// <summary>
        /// Static logger used only by the catch block in PreprocessResponse.
        /// </summary>
        private static readonly ILogger Log =
    LogManagerFactory.DefaultLogManager.GetLogger("Game125RespinIconsComponent");
    }
}
