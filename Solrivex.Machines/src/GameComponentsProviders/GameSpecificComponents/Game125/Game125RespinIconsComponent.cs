/*
 * Swaps reel icons in and out of the respin set during "freeRespin" free-spin groups by hooking
 * five state-machine states. The constructor wraps each state's existing EnterAction in a
 * SequenceAction. PreprocessResponse goes before WaitAccelerationComplete,
 * RemoveLongIconsONFreeSpinsFinished before Stop, and the other three hooks after FreeSpins,
 * FreeSpinsCompletion and EndFreeSpinsPopup. PreprocessResponse rewrites the response's ViewReels
 * from keys to values of _iconsWithTrippleDuplicates, and the Stop hook maps the stopped entities
 * back to the keys. ReplaceIconsOnRespins fills stopped entities with replacement drawables plus a
 * SingleSpinningIndex flag, and ChangeIconToBaseType strips that flag when the group finishes or
 * switches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Autofac;
using Pulse.Fsm;
using Pulse.Actions;
using Pulse.Actions.Interval;
using MetroLog;
using Solrivex.Common;
using Solrivex.Network;
using Solrivex.Shared;
using Solrivex.Features;
using Solrivex.BaseViews;
using reelengine.pcl.src;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;

using ReelEngine.GameStateMachine;
using Pulse.Entities;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game125
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Has no public members beyond the constructor; all behaviour runs through the actions it
    /// attaches to the shared game state machine.
    /// </summary>
    public class Game125RespinIconsComponent : GameComponentProvider
    {
        /// <summary>
        /// One static logger shared by every instance; it is only used when PreprocessResponse
        /// catches an exception.
        /// </summary>
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Game125RespinIconsComponent");

        /// <summary>
        /// Key - icon from ViewReels from response Value - icon thats should be on ViewReel after response
        /// </summary>
        private Dictionary<int, int> _iconsWithTrippleDuplicates;
        /// <summary>
        /// Declared but never assigned or read in this class.
        /// </summary>
        private List<int> _tripleIcons;
        /// <summary>
        /// Pool of drawable values for rows outside the visible line range; ReplaceIconsOnRespins
        /// picks one at random per cell, so it must hold at least one entry.
        /// </summary>
        private List<int> _replaceTopBarLines;

        /// <summary>
        /// Stored from the constructor and not read again in this class.
        /// </summary>
        int _blank;
        /// <summary>
        /// Value written into visible cells by ReplaceIconsOnRespins and into every ViewReels cell
        /// by the fake-response branch of PreprocessResponse.
        /// </summary>
        int _tripleBlank;
        /// <summary>
        /// Compared against ViewReels cells only in the fake-response branch of PreprocessResponse.
        /// </summary>
        int _scatterIcon;

        private bool _replaceIconsOnStartFs;

        /// <summary>
        /// Source of CurrentResponse and PreviousResponse that every hook reads and, in
        /// PreprocessResponse, mutates in place.
        /// </summary>
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Cast to the concrete ReelsEngine because the hooks need ReelConfig, InternalConfig,
        /// EntityEngine and stopped-entity lookups; the cast throws if the provider returns another
        /// engine type.
        /// </summary>
        protected readonly ReelsEngine _reelEngine;
        protected readonly IIconsSoundModel _iconsSoundModel;

        /// <summary>
        /// Resolved from the container but not used by any method here.
        /// </summary>
        protected readonly IIconEnumerator _iconEnumerator;
        /// <param name="iconsWithTrippleDuplicates">Key - icon from ViewReels from response Value - icon thats should be on ViewReel after response</param>
        public Game125RespinIconsComponent(
            ServiceContainer container,
            Dictionary<int, int> iconsWithTrippleDuplicates,
            int blank = 12,
            int tripleBlank = 32,
            int scatterIcon = 11,
            List<int> replaceTopBarLines = null,
            bool replaceIconsOnStartFs = false) : base(container)
        {
            // Stored only; no method in this class reads it.
            _replaceIconsOnStartFs = replaceIconsOnStartFs;
            _replaceTopBarLines = replaceTopBarLines;
            // A null argument falls back to the default pool below, so _replaceTopBarLines is
            // never null after construction.
            if (_replaceTopBarLines == null)
            {
                _replaceTopBarLines = new List<int>() { 6, 7, 8, 9 };
            }

            _scatterIcon = scatterIcon;
            // Stored by reference without a null check; GetUsedPossitions guards against null,
            // while the other methods dereference it directly.
            _iconsWithTrippleDuplicates = iconsWithTrippleDuplicates;

            _blank = blank;
            _tripleBlank = tripleBlank;
            // we need dublicates only for respins
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _iconsSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            // All four services must be registered before this component is built, since the
            // constructor calls them straight away.
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            // Appended after the existing popup action, so the popup's own behaviour runs first
            // and the flag cleanup follows.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                                                                                _gameStateMachine.EndFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(),
                                                                                new LazyAction(ChangeIconToBaseType)
                                                                            );

            // Long icons are restored before the existing Stop action runs. The check inside treats
            // a missing previous or current response as not matching.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                                                                    new LazyAction(() => RemoveLongIconsONFreeSpinsFinished()),
                                                                    _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction()
                                                                    );

            // Prepended, so ViewReels are rewritten before the existing acceleration-complete
            // logic reads the response.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
                                                                    new LazyAction(PreprocessResponse),
                                                                    _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction()
                                                                );

            // Appended after the existing FreeSpins action so the blank replacement runs once the
            // state's own setup is done.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                                                                        _gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction(),
                                                                        new LazyAction(() => ApplyBlankIconsOnStartFS())
                                                                        );

            // Appended as well; this path covers restoring a respin group that is already under
            // way rather than one that has just started.
            _gameStateMachine.FreeSpinsCompletion.EnterAction = new SequenceAction(
                                                                       _gameStateMachine.FreeSpinsCompletion.EnterAction ?? new EmptyIntervalAction(),
                                                                       new LazyAction(() => ApplyBlankIconsOnStartFSRecovery())
                                                                       );
        }

        /// <summary>
        /// Пускает внутри метод ReplaceIconsOnRespins который заменяет иконки на блакн на стадии рестора после ФШ - этот псевдоадаптер срабатывает на стадии когда нужно будет запускать фингер пиатинг
        /// </summary>
        private AbstractAction ApplyBlankIconsOnStartFSRecovery()
        {
            // do nothing when stay on freegame
            if (_gameStateMachine.CurrentResponse?.ViewReels != null
                && _gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin"
                && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "started")
            {
                // Positions whose icon is a key of the duplicates map are kept out of the
                // replacement, so only the other cells are blanked.
                var usedPossitions = GetUsedPossitions();

                return ReplaceIconsOnRespins(usedPossitions);
            }

            // Any other response (no reels, not free spins, another group name, or the "started"
            // event) leaves the reels as they are.
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// После окончания Фш удаляет длиные иконки 
        /// </summary>
        private AbstractAction RemoveLongIconsONFreeSpinsFinished()
        {
            // && binds tighter than ||, so this is two separate alternatives. The first is a
            // respin response in progress. The second is a switch out of a respin group. The
            // second alternative does not match when PreviousResponse or CurrentResponse is
            // missing.
            if (_gameStateMachine.CurrentResponse != null // in Rules2 we have _gameStateMachine.Stop called with CurrentResponse == null
                            && _gameStateMachine.CurrentResponse?.ViewReels != null
                            && _gameStateMachine.CurrentResponse.IsFreeSpins
                            && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin"
                || _gameStateMachine.PreviousResponse?.IsFreeSpins == true
                            && _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name == "freeRespin"
                            && _gameStateMachine.CurrentResponse?.IsFreeSpins == true
                            && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "groupSwitched"
                )
            {
                // Walks only the visible ReelConfig grid, unlike ReplaceIconsOnRespins, which also
                // covers additional rows.
                for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                {
                    for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                    {
                        // Matches on map values because PreprocessResponse has already converted
                        // keys to values in this response.
                        if (_iconsWithTrippleDuplicates.ContainsValue(_gameStateMachine.CurrentResponse.ViewReels[reel][line]))
                        {
                            int position = _reelEngine.GetPosition(reel, line);
                            // Reverse lookup of the key for a value; if several keys share one
                            // value, the first pair in enumeration order wins.
                            var iconForRestore = _iconsWithTrippleDuplicates.FirstOrDefault(arg => arg.Value == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                            var entities = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position);
                            // Only the first entity that ends at this position is changed.
                            var entityToChange = entities.FirstOrDefault();

                            // Exits the whole loop, not just this cell, so cells after the first
                            // position with no entity keep their current drawable.
                            if (entityToChange == null)
                                return new EmptyIntervalAction();

                            // Only entities carrying an IconNode component get the restore; others
                            // are skipped silently.
                            if (entityToChange.HasComponent<Pulse.Scene.Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")))
                            {
                                // Example: with a map entry 5→25, a cell that PreprocessResponse
                                // turned into 25 has its entity's DrawableIndex set back to 5.
                                entityToChange.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), iconForRestore.Key);
                            }
                        }
                    }
                }
            }

            // The restore is applied directly while the action is being built; the returned action
            // itself does nothing.
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Пускает внутри метод ReplaceIconsOnRespins который заменяет иконки на блакн на стадии рестора - и этот псевдоадаптер сработает на стадии остановки барабанов, то есть транзишен из ожидания вохстановления в остановку барабанов вызовет метод ReplaceIconsOnRespins вместо PreProcessResponse
        /// </summary>
        private AbstractAction ApplyBlankIconsOnStartFS()
        {
            // The last two clauses group as one && term, so the guard passes only for free-spin
            // responses with reels whose event is "groupSwitched" or "started".
            if (_gameStateMachine.CurrentResponse?.ViewReels == null
                || !_gameStateMachine.CurrentResponse.IsFreeSpins
                || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched"
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                return new EmptyIntervalAction();
            }

            // A group triggered from scatter keeps no icons, so every position is replaced.
            bool wasTriggeredFromScatter = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(arg => arg.Type == "TriggeredFromScatter");

            // Stays empty for scatter-triggered groups, which means no position is excluded from
            // replacement.
            List<int> usedPossitions = new List<int>();

            // get icons thats should stay
            if (!wasTriggeredFromScatter)
            {
                usedPossitions = GetUsedPossitions();
            }

            // for new respins - replace all respins with icon
            if (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin"
                    && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "started")
            {
                // "groupSwitched" passes the guard but reaches only this branch's fallthrough, so
                // it gets an empty action.
                return ReplaceIconsOnRespins(usedPossitions);
            }

            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Virtual so a derived component can change which cells survive the blanking; it needs
        /// CurrentResponse.ViewReels to be non-null.
        /// </summary>
        protected virtual List<int> GetUsedPossitions()
        {
            List<int> usedPossitions = new List<int>();
            for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
            {
                for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    var icon = _gameStateMachine.CurrentResponse.ViewReels[reel][line];
                    // Checks keys, i.e. icons not yet converted; a null map yields an empty list,
                    // so nothing is protected.
                    if (_iconsWithTrippleDuplicates != null && _iconsWithTrippleDuplicates.ContainsKey(icon))
                    {
                        // Stores engine positions rather than reel/line pairs so they can be
                        // compared with the positions computed in ReplaceIconsOnRespins.
                        usedPossitions.Add(_reelEngine.GetPosition(reel, line));
                    }
                }
            }
            return usedPossitions;
        }

        /// <summary>
        /// Builds one deferred action per stopped entity to overwrite DrawableIndex and
        /// SingleSpinningIndex, and runs them all in parallel.
        /// </summary>
        private AbstractAction ReplaceIconsOnRespins(List<int> ignoredPossitions)
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            // A new Random per call picks the drawable for rows outside the visible range.
            var rnd = new Random();

            // we need to go over all icons to replace additional rows
            for (int reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
            {
                for (int line = 0; line < _reelEngine.InternalConfig.LineCount; line++)
                {
                    int iLine = (int)(line - _reelEngine.InternalConfig.AdditionalUpLines);

                    int position = _reelEngine.GetPosition(reel, iLine);

                    // The third argument asks the engine for entities stopped at this cell; a cell
                    // may yield none or several.
                    var entities = _reelEngine.GetStopedEntities(reel, iLine, true);

                    int replaceWith = _tripleBlank;
                    // Visible cells get the flag set to true; extra rows get false.
                    bool shouldHaveSingleSpinningIndex = true;

                    // Example: with ReelConfig.LineCount 3, iLine -1 and iLine 3 both fall outside
                    // and draw a random value from _replaceTopBarLines instead of _tripleBlank.
                    if (iLine < 0 || iLine >= _reelEngine.ReelConfig.LineCount)
                    {
                        replaceWith = _replaceTopBarLines[rnd.Next(_replaceTopBarLines.Count)];
                        shouldHaveSingleSpinningIndex = false;
                    }

                    foreach (var entity in entities)
                    {
                        // The ignored list is compared with the position of the shifted row, so
                        // extra rows are matched against the same position numbers as visible
                        // ones.
                        if (entity != null &&
                            (ignoredPossitions == null || !ignoredPossitions.Contains(position)))
                        {
                            // replaceWith and shouldHaveSingleSpinningIndex are declared inside
                            // the loop, so each lambda captures this cell's own values.
                            actions.Add(new SequenceAction(
                                new FuncIntervalAction(
                                    () =>
                                    {
                                        // Adds the component if absent, otherwise overwrites it,
                                        // so repeated calls on the same entity are harmless.
                                        if (!entity.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
                                            entity.AddComponent<int>("DrawableIndex", replaceWith);
                                        else
                                            entity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), replaceWith);

                                        if (!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                                            entity.AddComponent<bool>("SingleSpinningIndex", shouldHaveSingleSpinningIndex);
                                        else
                                            entity.Set<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), shouldHaveSingleSpinningIndex);
                                    })
                         ));
                        }
                    }
                }
            }

            // An empty ParallelAction is avoided by always passing at least one action.
            if (!actions.Any())
            {
                actions.Add(new EmptyIntervalAction());
            }

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Runs in two stages on the same response: first it rewrites fake responses, then it
        /// converts duplicate icons during respins.
        /// </summary>
        private AbstractAction PreprocessResponse()
        {
            // for fakeResponses(MinSpinResponseTime on backoffice) - we can't change on client side respins icons using data from freegame ending response - that's why we have this pre-processor

            if (_gameStateMachine.CurrentResponse != null
                && _gameStateMachine.PreviousResponse != null
                && _gameStateMachine.CurrentResponse.IsFakeResponse
                && _gameStateMachine.CurrentResponse?.ViewReels != null)
            {
                // Any exception in the fake-response rewrite is logged and swallowed, and the
                // conversion stage below still runs.
                try
                {
                    for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                    {
                        for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                        {
                            // Checked per cell, but it depends only on the previous response, so
                            // every visible cell gets the same treatment.
                            if (_gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name == "freeRespin")
                            {
                                // specific case when we have runned from free spin small game - in that case to change on file icons like we usually do in default content we need to set icon to 32 - the blank for respins

                                _gameStateMachine.CurrentResponse.ViewReels[reel][line] = _tripleBlank;
                            }
                            else if (_gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name == "free")
                            {
                                if (_gameStateMachine.CurrentResponse.ViewReels[reel][line] == _scatterIcon)
                                {
                                    // Only scatter cells change when the previous group was
                                    // "free"; all other cells keep their server values.
                                    _gameStateMachine.CurrentResponse.ViewReels[reel][line] = 6;// usualy it happends on scatter calls - we will replace it in that line on scatter
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("Error during PreprocessResponse", ex);
                }
            }

            // Converts either on a respin response that is not the group start, or on a group
            // switch directly following a respin response.
            if (_gameStateMachine.CurrentResponse?.ViewReels != null
                && _gameStateMachine.CurrentResponse.IsFreeSpins
                && (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin"
                    && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "started"
                    ||
                    _gameStateMachine.PreviousResponse?.IsFreeSpins == true
                    && _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name == "freeRespin"
                    && _gameStateMachine.CurrentResponse.IsFreeSpins
                    && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "groupSwitched")
                )
            {
                for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                {
                    for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                    {
                        int converted;
                        // Icons missing from the map are left as they are. Example: with entry
                        // 5→25, a 5 becomes 25 and a 7 stays 7.
                        if (_iconsWithTrippleDuplicates.TryGetValue(_gameStateMachine.CurrentResponse.ViewReels[reel][line], out converted))
                            _gameStateMachine.CurrentResponse.ViewReels[reel][line] = converted;
                    }
                }
            }

            // All changes are made to the response data in place, so the returned action is empty.
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Removes the SingleSpinningIndex component set by ReplaceIconsOnRespins so stopped
        /// entities no longer carry the respin flag.
        /// </summary>
        private AbstractAction ChangeIconToBaseType()
        {
            // Reads FreeSpinsInfo without null checks, so it expects a response with that info
            // present whenever IsFreeSpins is true.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" ||
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
            {
                // The index is resolved once when the action is built and reused for every entity
                // inside the deferred loop.
                var singleComponentIndex = _reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex");

                return
                    new FuncIntervalAction(
                        () =>
                        {
                            for (int reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
                            {
                                // Goes up to and including InternalConfig.LineCount after shifting
                                // by AdditionalUpLines, with the same row shift as
                                // ReplaceIconsOnRespins.
                                for (int line = 0; line <= _reelEngine.InternalConfig.LineCount; line++)
                                {
                                    var entities = _reelEngine.GetStopedEntities(reel, (int)(line - _reelEngine.InternalConfig.AdditionalUpLines));

                                    foreach (Entity entity in entities)
                                    {
                                        // Removal is by name after a check by index; entities
                                        // without the flag are left alone.
                                        if (entity.HasComponent<bool>(singleComponentIndex))
                                        {
                                            entity.RemoveComponent("SingleSpinningIndex");
                                        }
                                    }
                                }
                            }
                        });
            }

            // Any other event, or a response that is not a free spin, leaves the flags in place.
            return new EmptyIntervalAction();
        }
    }
}
