/*
 * Builds the pair of interval actions that play a win sound when a modular slot spin pays.
 * UpdateActions collects symbol ids from the winning icons, first from the main reels and then
 * from every module's reels. It asks TryCreateSoundActions to pick one id that has its own icon
 * sound. Non-wild ids are tried before wild ids, using the wild ids from GetWildSymbolIds. If no
 * id qualifies, it falls back to the generic reel win sound or to empty actions, and callers read
 * the resulting actions from the two properties.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ModularGameComponents
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class ModularGameWinLinesSoundActionProvider : GameComponentProvider, ICustomWinLinesSoundActionProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private BaseModularSlotGame _modularSlotGame;
        private ReelsEngine _reelsEngine;
        /// <summary>
        /// Component index of "DrawableIndex" in the main reels engine, resolved once here; module
        /// engines resolve their own index inside UpdateActions.
        /// </summary>
        private readonly Index _drawableIndex;
        private readonly IIconsSoundModel _iconSoundModel;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly ModularSlotSession _modularSlotSession;

        public AbstractIntervalAction StartWinLinesSoundAction { get; private set; }

        public AbstractIntervalAction StopWinLinesSoundAction { get; private set; }

        public ModularGameWinLinesSoundActionProvider(ServiceContainer container): base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The `as` casts leave these fields null when the registered service is of another
            // type.
            _modularSlotGame = container.GetService<ISlotGame>() as BaseModularSlotGame;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _modularSlotSession = container.GetService<SlotSession>() as ModularSlotSession;
        }

        /// <summary>
        /// True when any module reel state in the current modular response has a non-empty
        /// WinPositions list; UpdateActions uses this to choose between win lines and win positions
        /// as the source of icon ids.
        /// </summary>
        private bool IsWinPositionAvailable()
        {
            var currentResponce = _gameStateMachine.CurrentResponse as ModularSpinResponse;
            if (currentResponce == null)
            {
                return false;
            }
            return currentResponce.ModuleReelStates.Any(s => s.Value.WinPositions != null && s.Value.WinPositions.Count > 0);
        }

        /// <summary>
        /// Each call replaces both properties. A non-null winLines argument overrides the
        /// response's own lines only for the main-reel pass, not for the module pass.
        /// </summary>
        public void UpdateActions(List<Line> winLines = null)
        {
            var currentResponce = _gameStateMachine.CurrentResponse as ModularSpinResponse;
            if (currentResponce == null)
            {
                StartWinLinesSoundAction = new EmptyIntervalAction();
                StopWinLinesSoundAction = new EmptyIntervalAction();
                return;
            }
            var winLinesFinal = winLines ?? currentResponce.WinLines;
            var allWinLineIconIds = new List<int>();

            // Main-reel ids are gathered only when no module reports win positions; otherwise the
            // list stays empty and the first TryCreateSoundActions call returns false.
            if (!IsWinPositionAvailable())
            {
                if (winLinesFinal != null)
                {
                    foreach (var winLine in winLinesFinal)
                    {
                        foreach (var iconIndex in winLine.IconsIndexes)
                        {
                            // An icon index maps to the first entity the animation helper returns
                            // at that index, and that entity's DrawableIndex component is read as
                            // the symbol id.
                            allWinLineIconIds.Add(_reelsEngine.IconAnimationHelper.GetEntities(iconIndex)
                                .FirstOrDefault().Get<int>(_drawableIndex));
                        }
                    }
                }
            }

            if (TryCreateSoundActions(allWinLineIconIds))
            {
                return;
            }


            // The module pass appends to the same list, so the second attempt also reconsiders any
            // main-reel ids gathered above.
            foreach (var moduleReels in currentResponce.ModuleReelStates)
            {
                if (moduleReels.Value.WinLines == null)
                {
                    continue;
                }

                // A module state is matched to a module whose GameId equals the dictionary key;
                // states with no matching module are skipped.
                var module = _modularSlotGame.Modules.FirstOrDefault(m => m.ModuleParams.GameId == moduleReels.Key);
                if (module == null)
                {
                    continue;
                }

                var winPos = new List<Line>();
                if (moduleReels.Value.WinPositions != null)
                {
                    // Each win position is wrapped in a Line so that both branches below can walk
                    // IconsIndexes in the same way.
                    moduleReels.Value.WinPositions.ForEach(p => winPos.Add(new Line() { IconsIndexes = p.Positions }));
                }
                var moduleWinLine = moduleReels.Value.WinLines;
                var machine = module.GetComponent<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
                // Each module engine has its own component index, so the main engine's
                // _drawableIndex cannot be reused here.
                var drawableIndex = machine.EntityEngine.GetComponentIndex("DrawableIndex");
                if (!IsWinPositionAvailable())
                {
                    foreach (var winLine in moduleWinLine)
                    {
                        foreach (var iconIndex in winLine.IconsIndexes)
                        {
                            allWinLineIconIds.Add(machine.IconAnimationHelper.GetEntities(iconIndex)
                                .FirstOrDefault().Get<int>(drawableIndex));
                        }
                    }
                }
                else
                {
                    foreach (var winLine in winPos)
                    {
                        foreach (var iconIndex in winLine.IconsIndexes)
                        {
                            allWinLineIconIds.Add(machine.IconAnimationHelper.GetEntities(iconIndex)
                                .FirstOrDefault().Get<int>(drawableIndex));
                        }
                    }
                }
            }

            if (TryCreateSoundActions(allWinLineIconIds))
            {
                return;
            }


            // Fallback when no collected id has an icon sound, or when fast spins suppressed the
            // icon sound: the generic win sound is used only if the caller passed a non-empty
            // list; response-derived lines alone leave the start action empty.
            if (winLines != null && winLines.Any())
            {
                StartWinLinesSoundAction = new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.WinSound.Stop();
                    _reelsSoundModel.WinSound.Play();
                });
            }
            else
            {
                StartWinLinesSoundAction = new EmptyIntervalAction();
            }

            StopWinLinesSoundAction = new EmptyIntervalAction();
        }

        /// <summary>
        /// Returns false without touching either property when fast spins are active during auto or
        /// free spins; the caller then falls through to the generic sound path. On success, only
        /// the first id in the sorted list that has a sound is used.
        /// </summary>
        private bool TryCreateSoundActions(List<int> allWinLineIconIds)
        {
            var stateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var timeAccelerationProvider = Container.GetService<GameTimeAccelerationProvider>();
            if (timeAccelerationProvider.IsFastSpinsActive
                && (stateMachine.IsAutoSpins || stateMachine.CurrentResponse.IsFreeSpins))
            {
                return false;
            }

            var wildSymbolIds = GetWildSymbolIds();
            // OrderBy on a bool is stable and puts false first, so non-wild ids keep their order
            // ahead of wilds: [7, 3, 7, 5] with wild 3 becomes [7, 5, 3], and a wild sound wins
            // only if no non-wild id has one.
            allWinLineIconIds = allWinLineIconIds.Distinct().ToList()
                .OrderBy(i => wildSymbolIds.Contains(i))
                .ToList();
            foreach (var id in allWinLineIconIds)
            {
                if (_iconSoundModel.HasSound(id))
                {
                    var instance = _iconSoundModel.GetIconSound(id);
                    StartWinLinesSoundAction = new FuncIntervalAction(() =>
                    {
                        instance.Stop();
                        instance.Play();
                    });
                    StopWinLinesSoundAction = new EmptyIntervalAction();
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Gathers ids typed "wild" or "alternativeWild" from the session's machine symbols and
        /// from each module's symbol list; duplicates can occur, which only matters for Contains
        /// lookups.
        /// </summary>
        private List<int> GetWildSymbolIds()
        {
            var wildIds = _modularSlotSession.MachinesInfo.Symbols
                .Where(s => s.Type == "wild" || s.Type == "alternativeWild")
                .Select(s => s.Id)
                .ToList();
            foreach (var moduleInfo in _modularSlotSession.ModularMachineInfo.ModulesInfo.Values)
            {
                wildIds.AddRange(moduleInfo.Symbols
                    .Where(s => s.Type == "wild" || s.Type == "alternativeWild")
                    .Select(s => s.Id)
                    .ToList());
            }

            return wildIds;
        }
    }
}
