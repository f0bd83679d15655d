/*
 * Adds sweet-zone and expanding-wild presentation to the slot game by wrapping or subscribing to
 * states of the shared game state machine from the constructor. The sweet_zone node switches
 * between small and big animations at init and around the free-spins popups, and tale icons are
 * hidden or shown when a reel changes direction or acceleration begins. On entering Stop, the
 * current response's ExpandingPositions and SymbolPrice groups become expand actions, which create
 * an ExpandWild entity per run of reels, rewrite the view reels and win tapes, and replace the
 * entity cache. Hide animations then run for remaining specials in win lines, ShortWinLines adds
 * free-spin trigger animations, and leaving Accelerate removes the ExpandWild entities. The
 * _animations counter tracks running hide_tale animations, and the Stopping state's appended
 * condition checks it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.Actions.Infra;

using Pulse;
using Pulse.Actions;
using Pulse.Scene;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Actions.Interval;

using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

using Solrivex.Machines.Slots.ReelsEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game127
{
    /// <summary>
    /// Relies on the base provider's CurrentResponse, _gameStateMachine and
    /// GetSpecialSymbolsByMarker to read the spin result and to hook into game states.
    /// </summary>
    public class Game127SweetZoneFeatureComponent : ResponseDependentGameComponentProvider
    {
        protected readonly MultiSceneReelsEngine _reelEngine;
        private readonly IconAnimationHelper _iconAnimationHelper;
        protected IMultiSceneIconResourceProvider _iconResourceProvider;
        private IIconsSoundModel _iconsSoundModel;
        private IReelsStateProvider _reelsStateProvider;

        protected readonly IReelSoundModel _reelsSoundModel;

        private Node _gameNode;
        /// <summary>
        /// Found once by id under the game node; SweetZoneSwitcher sends its animation events to
        /// this node.
        /// </summary>
        private Node _sweetZone;
        /// <summary>
        /// Raised once for each hide_tale animation started in the reel-direction handler and
        /// lowered when that animation's state exits, so zero means none are running.
        /// </summary>
        private int _animations;
        private readonly List<Entity> _entitiesList;


        /// <summary>
        /// Each SequenceAction below keeps the state's original enter action and places the added
        /// step before or after it; the position in the sequence sets the order in which they run.
        /// </summary>
        public Game127SweetZoneFeatureComponent(ServiceContainer container)
            : base(container)
        {
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _reelsStateProvider = container.GetService<IReelsStateProvider>();
            _iconsSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _entitiesList = new List<Entity>();
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _sweetZone = _gameNode.FindById<Node>("sweet_zone");

            // At Init the switcher runs before the original action, and at BeginFreeSpinsPopup
            // after it, so the zone reflects the response that opened the popup.
            _gameStateMachine.Init.EnterAction = new SequenceAction(new LazyAction(() => new FuncIntervalAction(SweetZoneSwitcher)), _gameStateMachine.Init.EnterAction);
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction, new LazyAction(() => new FuncIntervalAction(SweetZoneSwitcher)));
            // The expand action is built before the hide action, and both come ahead of the
            // original Stop action. ReplaceSpecialWildsInWinlines skips positions listed in
            // ExpandingPositions, so the two do not act on the same icon.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(ExpandWildAnimation), new LazyAction(ReplaceSpecialWildsInWinlines), _gameStateMachine.Stop.EnterAction);
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction, new LazyAction(ShowTriggerAnimation));


            // When the end popup closes, the switcher reads the response again; a free-spins event
            // of "finished" sends anim_small.
            _gameStateMachine.EndFreeSpinsPopup.Exited += SweetZoneSwitcher;
            // Removes the ExpandWild entities that GetExpandAction created, so they do not stay on
            // the reels into the next spin.
            _gameStateMachine.Accelerate.Exited += ClearEntities;

            // Adds a check, after the original Stopping action, that the hide_tale counter has
            // returned to zero.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => _animations == 0));

            _reelEngine.ReelDirectionChanged += reel =>
            {
                // Walks every row including the extra upper rows, which have negative indexes. For
                // example, with AdditionalUpLines 1 and LineCount 5, lines run from -1 to 3.
                for (int line = -(int)_reelEngine.InternalConfig.AdditionalUpLines; line < _reelEngine.InternalConfig.LineCount - _reelEngine.InternalConfig.AdditionalUpLines; ++line)
                {
                    // Rows 0 to 2 are skipped, so only icons outside them play hide_tale; in the
                    // example above, only lines -1 and 3.
                    if (line >= 0 && line < 3)
                    {
                        continue;
                    }
                    var entities = _reelEngine.GetReelStopedEntities(reel, line);
                    foreach (var entity in entities)
                    {
                        var value = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        // Only entities whose DrawableIndex is between 2 and 7 play the tale
                        // animation.
                        if (value == 2 || value == 3 || value == 4 || value == 5 || value == 6 || value == 7)
                        {
                            _animations += 1;
                            _reelEngine.StartAnimation(entity, "hide_tale");
                            // Declared as null first so the lambda can refer to itself and
                            // unsubscribe after it runs once.
                            Action method = null;
                            method = () =>
                            {
                                _reelEngine.StopAnimation(entity, "hide_tale");
                                _animations--;
                                entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("hide_tale").Exited -= method;
                            };

                            // The handler is attached to the hide_tale state's Exited event, so it
                            // stops the animation and lowers the counter when that state ends.
                            entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("hide_tale").Exited += method;
                        }
                    }
                }
            };

            // When acceleration starts, every reel and row, rows 0 to 2 included, switches icons
            // with DrawableIndex 2 to 7 to show_tale.
            _gameStateMachine.Accelerate.Entered += () =>
            {
                for (int reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
                {
                    for (int line = -(int)_reelEngine.InternalConfig.AdditionalUpLines; line < _reelEngine.InternalConfig.LineCount - _reelEngine.InternalConfig.AdditionalUpLines; ++line)
                    {
                        var value = _reelEngine.GetReelStopedEntities(reel, line);
                        foreach (var entity in value)
                        {
                            var drawValue = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                if (drawValue == 2 || drawValue == 3 || drawValue == 4 || drawValue == 5 || drawValue == 6 || drawValue == 7)
                            {
                                _reelEngine.SwitchIconToState(entity, "show_tale");
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Builds parallel hide animations for SymbolPrice specials that are not "normal" and sit
        /// in a win line. It skips those triggered by the sweet zone and those under an expanding
        /// wild.
        /// </summary>
        private AbstractAction ReplaceSpecialWildsInWinlines()
        {
            var actions = new List<AbstractAction>();
            var specialSymbols = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrice")?.ToList();
            if (specialSymbols == null || !specialSymbols.Any())
            {
                return new EmptyIntervalAction();
            }
            foreach (var symbolPrize in specialSymbols)
            {
                if (symbolPrize.SubType == "normal")
                {
                    continue;
                }
                // With no positions, FirstOrDefault yields null and the fallback makes it position
                // 0.
                var initialPos = symbolPrize.Positions.FirstOrDefault() ?? default;
                if (IsTriggeredBySweetZone(initialPos) || !IsPosInWinLines(initialPos) || IsPosUnderExpandingWild(initialPos))
                {
                    continue;
                }
                var reel = _reelEngine.GetReelByPosition(initialPos);
                var line = _reelEngine.GetLineByPosition(initialPos);
                var targetEntity = _reelEngine.GetStopedEntities(reel, line).FirstOrDefault();
                if (targetEntity == null)
                {
                    continue;
                }
                var acts = new List<AbstractAction>();
                var node = targetEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                // The wait matches the duration of the hide state's enter action, so the stop step
                // runs after the animation finishes.
                var duration = (node.StateMachine.FindStateById("hide").EnterAction as AbstractIntervalAction).Duration;
                acts.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StartAnimation(targetEntity, "hide");
                }));
                acts.Add(new EmptyIntervalAction(duration));
                acts.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StopAnimation(targetEntity, "hide");
                    // After hiding, the icon's DrawableIndex is set to 2.
                    targetEntity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 2);
                }));
                actions.Add(new SequenceAction(acts));
            }
            if (!actions.Any())
            {
                return new EmptyIntervalAction();

            }
            // All selected symbols hide at the same time; if every one was skipped, an empty
            // action is returned instead.
            return new ParallelAction(actions);
        }

        /// <summary>
        /// Uses only the first ExpandingPositions group; a missing or empty group gives false.
        /// </summary>
        private bool IsPosUnderExpandingWild(int pos)
        {
            var expandingPositions = GetSpecialSymbolsByMarker(CurrentResponse, "ExpandingPositions")?.FirstOrDefault();

            if (expandingPositions == null || expandingPositions.Positions == null || !expandingPositions.Positions.Any())
                return false;

            return expandingPositions.Positions.Contains(pos);
        }

        /// <summary>
        /// True when any win line's IconsIndexes includes the position; false when the response has
        /// no win lines.
        /// </summary>
        private bool IsPosInWinLines(int pos)
        {
            return CurrentResponse.WinLines != null && CurrentResponse.WinLines.Any(arg => arg.IconsIndexes.Contains(pos));
        }

        /// <summary>
        /// Runs only when a "free" free-spins round has started or added spins. For each "freeGame"
        /// special triggered by the sweet zone, it plays the icon's state animation with its sound.
        /// The fs_win sound plays in parallel.
        /// </summary>
        private AbstractAction ShowTriggerAnimation()
        {
            var actions = new List<AbstractAction>();

            // Start FS
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                var specialSymbols = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrice")?.ToList();
                if (specialSymbols == null || !specialSymbols.Any())
                {
                    return new EmptyIntervalAction();
                }
                foreach (var symbolPrize in specialSymbols)
                {
                    if (symbolPrize.SubType != "freeGame")
                    {
                        continue;
                    }
                    var state = "fs";
                    // "fs" is the state used when the round starts, and "anim" when spins are
                    // added.
                    if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "added")
                        state = "anim";

                    var initialPos = symbolPrize.Positions.FirstOrDefault() ?? default;
                    if (!IsTriggeredBySweetZone(initialPos))
                    {
                        continue;
                    }
                    var reel = _reelEngine.GetReelByPosition(initialPos);
                    var targetEntity = _reelEngine.GetStopedEntities(reel, 0).FirstOrDefault();
                    var drawId = targetEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    var acts = new List<AbstractAction>();
                    var node = targetEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                    var duration = (node.StateMachine.FindStateById(state).EnterAction as AbstractIntervalAction).Duration;
                    acts.Add(new FuncIntervalAction(() =>
                    {
                        _reelEngine.StartAnimation(targetEntity, state);
                        // Stopping before playing restarts the icon sound if it is already
                        // playing.
                        _iconsSoundModel.GetIconSound(drawId).Stop();
                        _iconsSoundModel.GetIconSound(drawId).Play();
                    }));
                    acts.Add(new EmptyIntervalAction(duration));
                    acts.Add(new FuncIntervalAction(() =>
                    {
                        _reelEngine.StopAnimation(targetEntity, state);
                        _iconsSoundModel.GetIconSound(drawId).Stop();
                    }));
                    actions.Add(new SequenceAction(acts));
                }
                // Added once after the loop, so the fs_win sound plays alongside all trigger
                // animations.
                actions.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("fs_win").Stop();
                    _reelsSoundModel.GetSoundInstance("fs_win").Play();
                }));
            }
            // Outside a matching free-spins event, nothing has been added by now, so an empty
            // action is wrapped to keep the return type uniform.
            if (!actions.Any())
            {
                actions.Add(new EmptyIntervalAction());
            }
            return new ParallelAction(actions);
        }

        /// <summary>
        /// Sends anim_big during free spins unless the event is "finished", and anim_small
        /// otherwise.
        /// </summary>
        public void SweetZoneSwitcher()
        {
            var animName = "anim_small";
            
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                animName = "anim_big";
            }
            _sweetZone.StateMachine.SendEvent(new ParamEvent<string>(animName));

        }

        public void ClearEntities()
        {
            _reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, new string[] { "ExpandWild" });
		}
        /// <summary>
        /// First expands each sweet-zone trigger that is neither "expand" nor "normal" on its own
        /// reel. It then groups the remaining expanding positions into runs of adjacent reels. Each
        /// step removes the positions on reels it used, so no reel is expanded twice.
        /// </summary>
        public AbstractAction ExpandWildAnimation()
        {
            var expandSymbols = GetSpecialSymbolsByMarker(CurrentResponse, "ExpandingPositions")?.FirstOrDefault();
            if (expandSymbols == null)
            {
                return new EmptyIntervalAction();
            }
            var symbolPrices = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrice")?.ToList();
            var actions = new List<AbstractAction>();
            // Used without a null check, so a response with ExpandingPositions is expected to also
            // carry SymbolPrice specials.
            var allOtherTriggers = symbolPrices.Where(arg => arg.SubType != "expand" && arg.SubType != "normal").ToList();

            var expandingPos = expandSymbols.Positions?.ToList();
            if (expandingPos == null || !expandingPos.Any())
            {
                return new EmptyIntervalAction();
            }
            foreach (var symbolPrize in allOtherTriggers)
            {
                var initialPos = symbolPrize.Positions.FirstOrDefault() ?? default;
                if (!IsTriggeredBySweetZone(initialPos))
                {
                    continue;
                }
                // These groups never have SubType "expand", so this returns only the reel of the
                // trigger's position.
                var affectedReels = GetExpandingWildAffectedReels(initialPos, symbolPrize, expandingPos);
                if (!affectedReels.Any())
                {
                    continue;
                }
                actions.Add(GetExpandAction(symbolPrize, affectedReels));
                expandingPos = RemoveUsedPosPosByExpandingSymbols(affectedReels, expandingPos).ToList();
            }

            var expandingWildAffectedReelsBasedOnRemainingPos = GetExpandingWildAffectedReelsBasedOnRemainingPos(expandingPos);
            foreach (var reel in expandingWildAffectedReelsBasedOnRemainingPos)
            {
                var symbolToExpandSpecGroup = new SpecialSymbolGroup();
                // A run of several reels gets an "expand" label group, and a single reel gets
                // "normal", which UpdateIconNode later maps to the wild state.
                symbolToExpandSpecGroup.SubType = reel.Count > 1 ? "expand" : "normal";
                if (!expandingPos.Any())
                {
                    continue;
                }
                actions.Add(GetExpandAction(symbolToExpandSpecGroup, reel));
                expandingPos = RemoveUsedPosPosByExpandingSymbols(reel, expandingPos).ToList();
            }
            if (!actions.Any())
            {
                return new EmptyIntervalAction();
            }
            {
                return new ParallelAction(actions);
            }
        }

        /// <summary>
        /// Takes the reel of the group's first position; a group with no positions maps to position
        /// 0.
        /// </summary>
        protected int GetAffectedReelBySpecGroup(SpecialSymbolGroup specialSymbolGroup)
        {
            return _reelEngine.GetReelByPosition(specialSymbolGroup.Positions.FirstOrDefault() ?? default);
        }

        protected bool IsTriggeredBySweetZone(int pos)
        {
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
                return true;
            var line = _reelEngine.GetLineByPosition(pos);
            return line == 1;
        }


        /// <summary>
        /// Keeps the positions whose reel is not in affectedReels, in their original order. If
        /// either list is null or empty, the result is an empty list.
        /// </summary>
        private IList<int?> RemoveUsedPosPosByExpandingSymbols(IList<int> affectedReels, IList<int?> expandPos)
        {
            var position = new List<int?>();
            if (expandPos == null || !expandPos.Any() || affectedReels == null || !affectedReels.Any())
                return new List<int?>();
            foreach (var pos in expandPos)
            {
                var curEnumReel = _reelEngine.GetReelByPosition(pos ?? default);
                if (affectedReels.Contains(curEnumReel))
                {
                    continue;
                }
                else
                {
                    position.Add(pos);
                }
            }
            return position;
        }

        /// <summary>
        /// Lists each reel once, in the order its first position appears. A null position is
        /// treated as position 0.
        /// </summary>
        private IList<int> AffectedReelsByExpandPositions(List<int?> expandPos)
        {
            var affectedReels = new List<int>();
            if (expandPos == null || !expandPos.Any())
                return new List<int>();
            foreach (var pos in expandPos)
            {
                var reel = _reelEngine.GetReelByPosition(pos ?? default);
                if (affectedReels.Contains(reel))
                {
                    continue;
                }
                affectedReels.Add(reel);
            }
            return affectedReels;
        }

        /// <summary>
        /// From each affected reel, builds a run of following reels that each differ by 1, up to 3
        /// long. Runs are ordered longest first, and those overlapping a kept run are dropped. For
        /// example, reels 0,1,2,3,4 give runs [0,1,2],[1,2,3],[2,3,4],[3,4],[4]; this keeps [0,1,2]
        /// and then [3,4].
        /// </summary>
        private List<List<int>> GetExpandingWildAffectedReelsBasedOnRemainingPos(List<int?> expandPos)
        {
            List<List<int>> consequences = new List<List<int>>();
            var affectedReels = AffectedReelsByExpandPositions(expandPos).ToList();
            for (int i = 0; i < affectedReels.Count; i++)
            {
                var list = new List<int>();
                list.Add(affectedReels[i]);
                for (int j = i + 1; j < affectedReels.Count; j++)
                {
                    var difference = affectedReels[j] - affectedReels[j - 1];
                    if (difference == 1)
                    {
                        list.Add(affectedReels[j]);
                        if (list.Count == 3)
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                consequences.Add(list);
            }
            // OrderByDescending is stable, so runs of equal length keep their left-to-right order
            // and the earliest one wins overlaps.
            consequences = consequences.OrderByDescending(arg => arg.Count).ToList();
            var orderedConsequences = new List<List<int>>();
            foreach (var rawValue in consequences)
            {
                var ordered = orderedConsequences.SelectMany(arg => arg).ToList();
                if (ordered.Any(arg => rawValue.Contains(arg)))
                {
                    continue;
                }
                orderedConsequences.Add(rawValue);
            }
            return orderedConsequences;
        }

        /// <summary>
        /// For "expand", checks the trigger's reel and its two neighbours, limited to reels 0 to 4.
        /// A reel is kept only when its line-1 position is in expandPos. A trigger on reel 0 checks
        /// reels 0 and 1. Any other subtype yields only its own reel.
        /// </summary>
        private IList<int> GetExpandingWildAffectedReels(int initialPos, SpecialSymbolGroup specialSymbol, List<int?> expandPos)
        {
            var affectedReels = new List<int>();
            var expandingWildReel = _reelEngine.GetReelByPosition(initialPos);
            if (specialSymbol.SubType == "expand")
            {
                var pivotAffectReel = expandingWildReel - 1;
                for (int i = 0; i < 3; i++)
                {
                    var affectedReel = pivotAffectReel + i;
                    if (affectedReel < 0 || affectedReel > 4)
                    {
                        continue;
                    }
                    var posIconAddition = _reelEngine.GetPosition(affectedReel, 1);
                    if (expandPos.Contains(posIconAddition))
                        affectedReels.Add(affectedReel);
                }
            }
            else
            {
                affectedReels.Add(expandingWildReel);
            }
            return affectedReels;
        }

        /// <summary>
        /// Builds one expand sequence for a run of reels, anchored on the first reel of the run.
        /// The ExpandWild entity is created and the view reels are written when this method is
        /// called. Registering, visibility, the icon update and the cache update happen when the
        /// sequence runs.
        /// </summary>
        private AbstractAction GetExpandAction(SpecialSymbolGroup symbolPrize, IList<int> expandingReels)
        {

            var actions = new List<AbstractAction>();
            var reelIndex = expandingReels.FirstOrDefault();

            var resultViewReels = _reelsStateProvider.ReelsState.ViewReels;
            var expandCount = expandingReels.Count;
            // One reel uses id 300, two use 2000 and three use 3000. Any other count keeps 3000.
            var expandId = 3000;
            switch (expandCount)
            {
                case 1:
                    expandId = 300;
                    break;
                case 2:
                    expandId = 2000;
                    break;
                case 3:
                    expandId = 3000;
                    break;
            }

            // Each row gets expandId plus the row index plus the reel's position in the run. For
            // two reels with three rows and id 2000, the first reel gets 2000,2001,2002 and the
            // second gets 2001,2002,2003.
            for (int index = 0; index < expandingReels.Count; index++)
            {
                var viewId = expandingReels[index];
                for (int i = 0; i < _reelsStateProvider.ReelsState.ViewReels[viewId].Count; i++)
                {
                    _reelsStateProvider.ReelsState.ViewReels[viewId][i] = expandId + i + index;
                }
            }
            var previousEntityOnThisPosition = _reelEngine.GetReelStopedEntities(reelIndex, 0, false).FirstOrDefault();
            var entity = _reelEngine.CreateEntity(reelIndex, 0, expandId, _iconResourceProvider, "ExpandWild");
            var node = _iconResourceProvider.GetIconNodes($"icon_{expandId}").FirstOrDefault();
            // A high draw order keeps the new icon above the reel icons; UpdateEntityCache later
            // lowers it to 1000 plus the first reel.
            node.DrawOrder = 30000 + reelIndex;
            entity.Set<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), node);
            var symbOff = _reelEngine.InternalConfig.ReelsOffset[reelIndex];
            // Placed at row 0 of the first reel: symbol width times the reel index plus that
            // reel's offset.
            entity.AddComponent("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reelIndex + symbOff.X, _reelEngine.ReelConfig.SymbolSize.Y * 0 + symbOff.Y));
            entity.AddComponent("LoadSingleScene", true);
            // The entity is registered but invisible; UpdateIconNode makes it visible after
            // setting its states.
            actions.Add(new FuncIntervalAction(() =>
            {
                entity.Register();
                entity.AddComponent("Visible", false);
            }));
            // Writes the same ids again when the action runs and pushes each reel's list to the
            // icons enumerator as its win tape.
            actions.Add(new FuncIntervalAction(() =>
            {
                for (var i = 0; i < expandingReels.Count; i++)
                {
                    var reel = expandingReels[i];
                    for (int j = 0; j < resultViewReels[reel].Count; j++)
                    {
                        resultViewReels[reel][j] = expandId + i + j;
                    }
                    _reelEngine.IconsEnumerator.SetWinTapes(reel, resultViewReels[reel]);
                }
            }));
            // Built when this step runs, so it can return a wait that lasts as long as the show
            // animation.
            actions.Add(new LazyAction(() => UpdateIconNode(reelIndex, symbolPrize, entity)));
            actions.Add(new UpdateEntityCacheAction(Container, entity, UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable));
            // Runs last, after UpdateEntityCacheAction, and makes the new entity the cached entity
            // for every row of the run.
            actions.Add(new FuncIntervalAction(() => UpdateEntityCache(expandingReels, entity, previousEntityOnThisPosition)));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Restarts the icon's state machine and plays show with the expanding sound. It then picks
        /// a label state from the group's subtype and writes the formatted value into every
        /// icon_txt label. It returns a wait as long as the show state's enter action, or 200 when
        /// that action is not an interval action.
        /// </summary>
        protected AbstractAction UpdateIconNode(int reelIndex, SpecialSymbolGroup symbolPrize, Entity entity)
        {
            // Update icon node and play sound for icon
            if (entity == null)
            {
                return new EmptyIntervalAction();
            }
            var iconNode = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
            // The restart comes before the null prize check, so the icon is reset even when no
            // state or label is applied.
            iconNode.StateMachine.Restart();

            if (symbolPrize == null)
            {
                return new EmptyIntervalAction();
            }

            iconNode.StateMachine.SendEvent(new ParamEvent<string>("show"?.ToLower()));

            _reelsSoundModel.GetSoundInstance("expanding").Stop();
            _reelsSoundModel.GetSoundInstance("expanding").Play();

            var textNode = iconNode.FindById("icon_300_states");
            var state = "show";
            // Subtypes not listed, including "expand", keep the "show" state.
            switch (symbolPrize.SubType)
            {
                case "normal":
                    state = "wild";
                    break;
                case "freeGame":
                    state = CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started" ? "extraSpin" : "freeSpin";
                    break;
                case "prize":
                    state = "prize";
                    break;
                case "multiplier":
                    state = "multiplier";
                    break;
            }
            if (textNode != null)
            {
                textNode.StateMachine.Restart();
                textNode.StateMachine.SendEvent(new ParamEvent<string>(state));
            }

            entity.AddComponent("Visible", true);

            // Update label node text
            var labels = iconNode.FindAllById<BitmapTextNode>("icon_txt");
            if (labels != null && labels.Any())
            {
                foreach (var label in labels)
                {
                    // Prize groups show TotalJackPotWin, while multiplier and freeGame groups show
                    // CollectCount; a missing value shows as 0.
                    var totalJackpot = symbolPrize.TotalJackPotWin ?? 0;
                    if (symbolPrize.SubType == "multiplier" || symbolPrize.SubType == "freeGame")
                    {
                        totalJackpot = symbolPrize.CollectCount ?? 0;
                    }
                    // Format can return a trailing ".0" or "." before the suffix, and these
                    // replacements remove it together with the space. For example, 1000 formats as
                    // "1.0 K" and becomes "1K", and 25000 formats as "25. K" and becomes "25K".
                    string value = Format(totalJackpot, 3);
                    string value2 = value.Replace(".0 ", "");
                    value2 = value2.Replace(".00 ", "");
                    value2 = value2.Replace(".000 ", "");
                    value2 = value2.Replace(". ", "");
                    label.Text = value2;
                }
            }

            var duration = (iconNode.StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction)?.Duration ?? 200;
            return new EmptyIntervalAction(duration);
        }

        /// <summary>
        /// Moves the new entity's draw order to 1000 plus the first reel and sets the captured
        /// entity's DrawableIndex to 13. Any stopped entity on the run's reels with DrawableIndex
        /// below 100 is also set to 13, and each row's cache slot is replaced with the new entity.
        /// Expand ids are 300 or more, so they stay unchanged.
        /// </summary>
        protected void UpdateEntityCache(IList<int> expandingReels, Entity entity, Entity previousEntity)
        {
            var iconNode = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
            iconNode.DrawOrder = 1000 + expandingReels.FirstOrDefault();

            if(previousEntity != null)
            {
                previousEntity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 13);
            }

            for (var i = 0; i < expandingReels.Count; i++)
            {
                var reel = expandingReels[i];
                for (int j = 0; j < _reelEngine.ReelConfig.LineCount; j++)
                {
                    var value = _reelEngine.GetReelStopedEntities(reel, j);
                    foreach (var en in value)
                    {
                        if (en != null)
                        {
                            var val = en.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                            if (val < 100)
                            {
                                en.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 13);
                            }
                        }
                    }
                    _reelEngine.EntityCacheHolder.ReplaceEntity(reel, j, entity);
                }

            }
            
        }
		
		 /// <summary>
		 /// Shortens a value to a given count of significant digits and adds a suffix from the
		 /// character string, picked by the number of thousands divided out. Values below 10 to the
		 /// power of digits come back as plain integers with no suffix.
		 /// </summary>
		 private string Format(double value, int digits)
        {
            bool shorForm = true;
            bool letter = true;
            double cut = value;
            string number = "0KMBtqQsSondUDTACEFONvc";
            var power = 0;
            // For small values, digits becomes the length of the integer part, so 50 with 3 digits
            // returns "50".
            if (value < Math.Pow(10, digits))
            {
                shorForm = false;
                letter = false;
                digits = ((int)value).ToString().ToCharArray().Count();
            }
            // Divides by 1000 until the value is under 1000, counting the steps; 1500 becomes 1.5
            // with power 1.
            while (value >= 1000)
            {
                value /= 1000;
                power++;
            }
            // Scales cut down by tens until it is at most 10 to the power of digits, so its text
            // starts with the leading digits. 1500 becomes 150, while 1000 stays 1000 because the
            // check is strict.
            while (cut > Math.Pow(10, digits))
            {
                cut /= 10;
            }
            var repeatCount = 0;
            // Takes the first digits characters: "150" for 1500 and "100" for 1000.
            string tempo = cut.ToString().Substring(0, digits);
            value = Math.Floor(value);
            var valueLength = ((long)value).ToString().ToCharArray().Count();
            // Uses the length of the whole part after division. For 1500 the length is 1, and
            // (3-1)%3 is 2, so one separator is inserted and power stays 1. For 250000 the length
            // is 3, the remainder is 0, no separator is inserted, and the result is "250 K".
            if ((digits - valueLength) % 3 != 0)
            {
                repeatCount = ((digits - valueLength) / 3) + 1;
                power = (power - repeatCount) + 1;
            }
            else
            {
                shorForm = false;
                repeatCount = (digits - valueLength) / 3;
                power = (power - repeatCount);
            }
            // The last insert is a decimal point when shorForm is set, placed after the whole
            // part. Earlier inserts are commas, every four characters. For 1500, "150" becomes
            // "1.50", the trailing zero is removed to give "1.5", and the result is "1.5 K".
            for (var i = 0; i < repeatCount; i++)
            {
                var pos = (4 * i) + valueLength;
                if (i == repeatCount - 1 & shorForm)
                {
                    tempo = tempo.Insert(pos, ".");
                    if (tempo.ToCharArray().Last() == '0')
                    {
                        tempo += " ";
                        tempo = tempo.Replace("0 ", "");
                    }
                }
                else
                {
                    tempo = tempo.Insert(pos, ",");
                }
            }
            // The suffix is the character at index power, preceded by a space, so power 1 appends
            // K.
            if (letter)
            {
                return tempo + " " + number[power];
            }
            else
            {
                return tempo;
            }
        }
    }
}
