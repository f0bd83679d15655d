/*
 * Hooks extra steps into the game state machine so that, in the "freeRespin" free-spin mode, reel
 * icons are swapped between paired ids, blanked out and then restored. The constructor wraps the
 * enter actions of six states and puts each new step before or after the existing action, so the
 * state machine's order drives all of the work. Before the reels stop, PreprocessResponse rewrites
 * the response's ViewReels. When respins start or resume, the entities outside the cells holding
 * keys of the pairing map get blank or top-bar drawables. When respins finish, paired icons go
 * back to their keys and the single-spin flag is removed. Each step reads the state machine's
 * CurrentResponse at the moment it runs.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121
{
    using Pulse;
    using System;
    using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121;
    using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121.Constants;
    using System.Linq;
    using ReelEngine.Actions;
    using ReelEngine.Actions.Infra;
    using System.Collections.Generic;
    using Pulse.Entities;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using metrolog = MetroLog;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.DefaultGame.GameComponentsProviders;
    using reelengine.pcl.src.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;
    using MetroLog;
    using System.Numerics;

    /// <summary>
    /// Has no public behaviour beyond construction; everything happens inside the state enter
    /// actions registered in the constructor.
    /// </summary>
    public class Game121RespinIconsComponent : GameComponentProvider
    {
        private static readonly metrolog.ILogger Log = metrolog.LogManagerFactory.DefaultLogManager.GetLogger("Game121RespinIconsComponent");

        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ReelsEngine _reelEngine;
        protected readonly IIconsSoundModel _iconsSoundModel;
        protected readonly IIconEnumerator _iconEnumerator;

        /// <summary>
        /// Maps an icon id (key) to a paired id (value). Cells holding keys keep their icon when
        /// respins start. In respin responses that are not "started", keys are rewritten to values,
        /// and when respins finish the drawables go back from values to keys.
        /// </summary>
        private Dictionary<int, int> _iconsWithTrippleDuplicates;
        private List<int> _tripleIcons;
        /// <summary>
        /// Drawable ids picked at random for rows above or below the visible area during respins; 6
        /// through 9 are used when null is passed.
        /// </summary>
        private List<int> _replaceTopBarLines;

        private int _blank;
        /// <summary>
        /// Drawable given to every visible cell not kept during respins, and to every cell of a
        /// fake response that follows a respin response.
        /// </summary>
        private int _tripleBlank;
        private int _scatterIcon;

        private bool _replaceIconsOnStartFs;

        public Game121RespinIconsComponent(ServiceContainer container, Dictionary<int, int> iconsWithTrippleDuplicates,
            int blank = 16, int tripleBlank = 26, int scatterIcon = 1, List<int> replaceTopBarLines = null,
            bool replaceIconsOnStartFs = false) : base(container)
        {
            _replaceIconsOnStartFs = replaceIconsOnStartFs;
            _replaceTopBarLines = replaceTopBarLines;
            if (_replaceTopBarLines == null)
            {
                _replaceTopBarLines = new List<int> { 6, 7, 8, 9 };
            }

            _scatterIcon = scatterIcon;
            _iconsWithTrippleDuplicates = iconsWithTrippleDuplicates;
            _blank = blank;
            _tripleBlank = tripleBlank;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _iconsSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            // The existing popup action runs first, then ChangeIconToBaseType. A missing existing
            // action is replaced by a zero-length empty action, so SequenceAction always receives
            // two parts; the same pattern is used below.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(0), new LazyAction(() => ChangeIconToBaseType()));
            // On Stop the drawables are reverted to key icons before the existing stop action
            // runs.
            _gameStateMachine.Stop.EnterAction =
                new SequenceAction(
                    new LazyAction(() => RemoveLongIconsONFreeSpinsFinished()), _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0));
            // The trigger animation plays before the existing Animation action.
            _gameStateMachine.Animation.EnterAction = new SequenceAction(new LazyAction(() => ShowTriggerAnimation()), _gameStateMachine.Animation.EnterAction ?? new EmptyIntervalAction(0));
            // Runs ahead of the existing action, so that action already sees the rewritten
            // ViewReels.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(new LazyAction(PreprocessResponse), _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(0));
            // Icon replacement for a newly started respin follows the existing FreeSpins action.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(_gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction(0), new LazyAction(() => ApplyBlankIconsOnStartFS()));
            // Completion covers respins entered again mid-way, where the event is not "started".
            _gameStateMachine.FreeSpinsCompletion.EnterAction = new SequenceAction(_gameStateMachine.FreeSpinsCompletion.EnterAction ?? new EmptyIntervalAction(0), new LazyAction(() => ApplyBlankIconsOnStartFSRecovery()));
        }

        /// <summary>
        /// Acts only on the response that starts "freeRespin". It builds one sequence for each
        /// visible cell holding a key of the pairing map: start the icon's "anim" state and restart
        /// its sound, wait, then stop both. All sequences run in parallel. If there are no such
        /// cells, a zero-length action is returned so ParallelAction never gets an empty list.
        /// </summary>
        private AbstractAction ShowTriggerAnimation()
        {
            List<AbstractAction> ss2 = new List<AbstractAction>();
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                {
                    for (int i = 0; i < _reelEngine.ReelConfig.LineCount; i++)
                    {
                        var curIconId = _gameStateMachine.CurrentResponse.ViewReels[reel][i];
                        if (_iconsWithTrippleDuplicates.ContainsKey(curIconId))
                        {
                            Entity targetEntity = _reelEngine.GetStopedEntities(reel, i, true).FirstOrDefault();
                            int drawId = targetEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex(Components.DrawableIndex));

                            List<AbstractAction> o2 = new List<AbstractAction>();

                            var targetNode = targetEntity.Get<Pulse.Scene.Node>(_reelEngine.EntityEngine.GetComponentIndex(Components.IconNode));
                            // The wait equals the duration of the "anim" state's enter action
                            // (cast to AbstractIntervalAction), so the sequence ends when one play
                            // of that state ends.
                            int intervalTime = ((targetNode.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration);
                            o2.Add(new FuncIntervalAction(() =>
                            {
                                _reelEngine.StartAnimation(targetEntity, "anim");
                                // Stopping before playing restarts the sound if an earlier play is
                                // still running.
                                _iconsSoundModel.GetIconSound(drawId).Stop("");
                                _iconsSoundModel.GetIconSound(drawId).Play("");
                            }, true));
                            o2.Add(new EmptyIntervalAction(intervalTime));
                            o2.Add(new FuncIntervalAction(() =>
                            {
                                _reelEngine.StopAnimation(targetEntity, "anim");
                                _iconsSoundModel.GetIconSound(drawId).Stop("");
                            }, true));
                            ss2.Add(new SequenceAction(o2));
                        }
                    }
                }
            }
            if (!ss2.Any()) ss2.Add(new EmptyIntervalAction(0)); 
            return new ParallelAction(ss2);    
        }

        /// <summary>
        /// Recovery counterpart of ApplyBlankIconsOnStartFS. For a "freeRespin" response whose
        /// event is not "started", it replaces every cell except those whose current view icon is a
        /// key of the pairing map.
        /// </summary>
        private AbstractAction ApplyBlankIconsOnStartFSRecovery()
        {
            if (_gameStateMachine.CurrentResponse?.ViewReels != null &&
                _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" &&
                _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "started")
            {
                List<int> usedPossitions = GetUsedPossitions();
                return ReplaceIconsOnRespins(usedPossitions);
            }
            else
            {
                return new EmptyIntervalAction(0);
            }
        }

        /// <summary>
        /// At Stop, acts on a "freeRespin" response whose event is "finished". Each visible cell
        /// whose view icon is a value of the pairing map has its entity drawable set back to the
        /// matching key. If one such cell has no entity at its final position, the method returns
        /// at once and later cells stay unchanged.
        /// </summary>
        private AbstractAction RemoveLongIconsONFreeSpinsFinished()
        {
            if (_gameStateMachine.CurrentResponse?.ViewReels != null &&
                _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin")
            {
                for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                {
                    for (int r = 0; r < _reelEngine.ReelConfig.LineCount; r++)
                    {
                        if (_iconsWithTrippleDuplicates.ContainsValue(_gameStateMachine.CurrentResponse.ViewReels[i][r]) && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "finished")
                        {

                            var possition = _reelEngine.GetPosition(i, r);
                            
                            // The first key enumerated with a matching value is chosen, so if two
                            // keys share a value only one of them is used.
                            var newIcon = _iconsWithTrippleDuplicates.FirstOrDefault(arg => arg.Value == _gameStateMachine.CurrentResponse.ViewReels[i][r]);
                            var entitess = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(possition);

                            var entity = entitess.FirstOrDefault();
                            if (entity == null)
                                return new EmptyIntervalAction(0);
                            // The drawable is changed only on entities that carry an IconNode
                            // component.
                            if (entity.HasComponent<Pulse.Scene.Node>(_reelEngine.EntityEngine.GetComponentIndex(Components.IconNode)))
                            {
                                entity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex(Components.DrawableIndex), newIcon.Key);
                            }
                        }
                    }
                }
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Acts only on a free-spin response whose event is "groupSwitched" or "started", and
        /// replaces icons only when the mode is "freeRespin" and the event is "started". Key-icon
        /// cells are kept unless the response has a special symbol group of type
        /// "TriggeredFromScatter"; in that case the kept list stays empty and every cell is
        /// replaced.
        /// </summary>
        private AbstractAction ApplyBlankIconsOnStartFS()
        {
            if (!(_gameStateMachine.CurrentResponse?.ViewReels != null &&
                _gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")))
            {
                return new EmptyIntervalAction(0);
            }

            var scatterTrigger = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(arg => arg.Type == "TriggeredFromScatter");
            List<int> usedPossitions = new List<int>();
            if(!scatterTrigger)
            {
                usedPossitions = GetUsedPossitions();
            }
            
            if (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "started")
            {
                return ReplaceIconsOnRespins(usedPossitions);
            }
            return new EmptyIntervalAction(0);

        }

        /// <summary>
        /// Collects GetPosition values for visible cells whose icon in CurrentResponse is a key of
        /// the pairing map, and returns an empty list if the map is null. It is virtual, so a
        /// subclass can choose which cells keep their icon.
        /// </summary>
        protected virtual List<int> GetUsedPossitions()
        {
            List<int> possitions = new List<int>();

            for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
            {
                for (int r = 0; r < _reelEngine.ReelConfig.LineCount; r++)
                {
                    if (_iconsWithTrippleDuplicates!=null && _iconsWithTrippleDuplicates.ContainsKey(_gameStateMachine.CurrentResponse.ViewReels[i][r]))
                    {
                        possitions.Add(_reelEngine.GetPosition(i, r));
                    }
                }
            }

            return possitions;
        }

        private AbstractAction ReplaceIconsOnRespins(List<int> ignoredPossitions)
        {
            List<AbstractAction> ss = new List<AbstractAction>();
            // The random bar id is chosen while the actions are built, not when they run, and a
            // new Random is created on each call.
            Random r = new Random();

            for (int i = 0; i < _reelEngine.InternalConfig.ReelCount; i++)
            {
                for (int line = 0; line < (int)_reelEngine.InternalConfig.LineCount; line++)
                {
                    // These locals are declared inside the loop, so each queued lambda captures
                    // its own reel, drawable and flag values.
                    int reel = i;
                    int lineView = line - (int)_reelEngine.InternalConfig.AdditionalUpLines;
                    int possition = _reelEngine.GetPosition(reel, lineView);
                    List<Entity> ents = _reelEngine.GetStopedEntities(reel, lineView, true);

                    int replaceWith = _tripleBlank;
                    bool shouldHaveSingleSpinningIndex = true;

                    if (lineView < 0 || lineView >= _reelEngine.ReelConfig.LineCount) //top or bottom bar
                    {
                        replaceWith = _replaceTopBarLines[r.Next(_replaceTopBarLines.Count)];
                        shouldHaveSingleSpinningIndex = false;
                    }

                    foreach (var entity in ents)
                    {
                        // A null list means nothing is kept. The check uses the cell position, so
                        // every entity at a kept cell is skipped.
                        if (entity != null && (ignoredPossitions == null || !ignoredPossitions.Contains(possition)))
                        {
                            ss.Add(new Pulse.Actions.SequenceAction(
                                new FuncIntervalAction(() =>
                                {
                                    // AddComponent takes the component name and Set takes the
                                    // looked-up index; the branch adds the component only when the
                                    // entity lacks it.
                                    if (!entity.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex(Components.DrawableIndex)))
                                        entity.AddComponent<int>(Components.DrawableIndex, replaceWith);
                                    else
                                        entity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex(Components.DrawableIndex), replaceWith);

                                    if (!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex(Components.SingleSpinningIndex)))
                                        entity.AddComponent<bool>(Components.SingleSpinningIndex, shouldHaveSingleSpinningIndex);
                                    else
                                        entity.Set<bool>(_reelEngine.EntityEngine.GetComponentIndex(Components.SingleSpinningIndex), shouldHaveSingleSpinningIndex);

                                }, true))
                                );
                        }
                    }
                }
            }

            if(!ss.Any())
            {
                ss.Add(new EmptyIntervalAction(0)); 
            }
            return new ParallelAction(ss);
        }

        /// <summary>
        /// Edits CurrentResponse.ViewReels in place and always returns a zero-length action. For a
        /// fake response after a respin response, every visible cell becomes _tripleBlank; after a
        /// "free" response, only _scatterIcon cells change. Then, for a "freeRespin" response whose
        /// event is not "started", each key icon becomes its paired value. For example, with a map
        /// entry 10 to 20, a 10 in the view becomes 20.
        /// </summary>
        private AbstractAction PreprocessResponse()
        {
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
                            else
                            if (_gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name == "free")
                            {
                                if (_gameStateMachine.CurrentResponse.ViewReels[reel][line] == _scatterIcon) //scatter
                                {
                                    _gameStateMachine.CurrentResponse.ViewReels[reel][line] = 6;  //change to one of topbar
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Errors while rewriting are logged and swallowed, so the second pass and the
                    // state's own action still run.
                    Log.Error("Error during PreprocessResponse", e);
                }
            }

            if (_gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "started")
            {
                for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                {
                    for (int i = 0; i < _reelEngine.ReelConfig.LineCount; i++)
                    {
                        if (_iconsWithTrippleDuplicates.TryGetValue(_gameStateMachine.CurrentResponse.ViewReels[reel][i], out int value))
                            _gameStateMachine.CurrentResponse.ViewReels[reel][i] = value;
                    }
                }
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// On the end popup after a "finished" respin response, returns a zero-length action that
        /// removes SingleSpinningIndex from the stopped entities on every reel. Rows are offset by
        /// AdditionalUpLines, so rows above the view are included. The component index is looked up
        /// once, when the action is built.
        /// </summary>
        private AbstractAction ChangeIconToBaseType()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                var singleSympolIndex = _reelEngine.EntityEngine.GetComponentIndex(Components.SingleSpinningIndex);
                return new FuncIntervalAction(() =>
                {
                    for (int reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
                    {
                        for (int line = 0; line <= (int)_reelEngine.InternalConfig.LineCount; line++)
                        {
                            var stopedEntitiesList = _reelEngine.GetStopedEntities(reel,
                                line - (int)_reelEngine.InternalConfig.AdditionalUpLines, false);
                            foreach (var entity in stopedEntitiesList)
                            {
                                if (entity.HasComponent<bool>(singleSympolIndex))
                                {
                                    entity.RemoveComponent(Components.SingleSpinningIndex);
                                }
                            }
                        }
                    }
                }, true);
            }
            else
            {
                return new EmptyIntervalAction(0);
            }
        }
    }
}
