/*
 * After the reels stop on a winning spin, finds vertical runs of cells with value 2 that touch a
 * win line. It records them in the response as a BigWildSymbol special group and redraws the
 * stopped entities at each run's top cell. The constructor puts StopEntered in front of the Stop
 * state's existing enter action, so this runs on every stop before that action. Each reel is
 * tested in a fixed order: a stack over rows 0 to 3 first, then three-cell stacks, then two-cell
 * stacks that overlap no three-cell stack. Each kind gets its own drawable index. Positions are
 * flat icon indexes from IconAnimationHelper.GetPosition.
 */
using System.Collections.Generic;
using System.Linq;

using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;

using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game107SubstituteIconProvider : ResponseDependentGameComponentProvider
    {
        protected readonly IIconModel _iconModel;
        protected readonly ReelsEngine ReelEngine;
        protected readonly IconAnimationHelper IconAnimationHelper;
        protected readonly IIconsSoundModel _iconSoundModel;
        protected readonly IReelSoundModel _reelsSoundModel;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;

        /// <summary>
        /// Resolves services once. The game engine must be a ReelsEngine, since the explicit cast
        /// throws otherwise.
        /// </summary>
        public Game107SubstituteIconProvider(ServiceContainer container) : base(container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            ReelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            // LazyAction builds StopEntered's action only when Stop is entered, so it reads that
            // spin's response. The previous enter action still runs after it in the sequence.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(() => StopEntered()),
                _gameStateMachine.Stop.EnterAction);

            IconAnimationHelper = ReelEngine.IconAnimationHelper;
        }

        /// <summary>
        /// Changes the response and the entities directly rather than through the returned action.
        /// Without win lines, or without any cell of value 2, nothing changes.
        /// </summary>
        protected virtual AbstractAction StopEntered()
        {
            ISpinResponse currentResponse = _gameStateMachine.CurrentResponse;
            if (currentResponse.WinLines != null && currentResponse.WinLines.Count > 0 && currentResponse.ViewReels.Any(x => x.Any(y => y == 2)))
            {
                // Reels are handled one at a time. The four-row check indexes rows 0 to 3, so
                // every reel needs at least four rows.
                for(int i = 0; i < currentResponse.ViewReels.Count; i++)

                {
                    // If rows 0 to 3 all hold 2 and any of those cells is on a win line, the reel
                    // counts as one stack. Its top cell (i,0) gets drawable 52, and continue skips
                    // the smaller-stack passes for this reel.
                    if (currentResponse.ViewReels[i][0] == 2 && 
                        currentResponse.ViewReels[i][1] == 2 && 
                        currentResponse.ViewReels[i][2] == 2 && 
                        currentResponse.ViewReels[i][3] == 2 && 
                        (currentResponse.WinLines.Any(x => x.IconsIndexes.Contains(ReelEngine.IconAnimationHelper.GetPosition(i,0))) || currentResponse.WinLines.Any(x => x.IconsIndexes.Contains(ReelEngine.IconAnimationHelper.GetPosition(i,1))) || currentResponse.WinLines.Any(x => x.IconsIndexes.Contains(ReelEngine.IconAnimationHelper.GetPosition(i,2))) || currentResponse.WinLines.Any(x => x.IconsIndexes.Contains(ReelEngine.IconAnimationHelper.GetPosition(i,3)))))
                    {
                        // The group is created only when first needed and is shared by all reels,
                        // so a response holds at most one BigWildSymbol group added here. Later
                        // matches append to its positions.
                        if (currentResponse.SpecialSymbolGroups == null)
                        {
                            currentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
                        }

                        if (!currentResponse.SpecialSymbolGroups.Any(x => x.Type == "BigWildSymbol"))
                        {
                            SpecialSymbolGroup bigWildSymbol = new SpecialSymbolGroup()
                            {
                                Type = "BigWildSymbol",
                                Positions = new List<int?>() //iconIndexes
                            };
                            
                            currentResponse.SpecialSymbolGroups.Add(bigWildSymbol);
                        }

                        int iconIndex = ReelEngine.IconAnimationHelper.GetPosition(i, 0);
                        // A position already recorded, for example by an earlier call on the same
                        // response, is neither added again nor redrawn.
                        if (!currentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "BigWildSymbol").Positions.Contains(iconIndex))
                        {
                            currentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "BigWildSymbol").Positions.Add(iconIndex);
                            var stopedEntities3 = ReelEngine.GetStopedEntities(i, 0, true);

                            foreach (var entity in stopedEntities3)
                            {
                                entity.Set(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 52);
                            }
                        }

                        continue;
                    }


                    // Rows covered by three-cell stacks on this reel, kept so the two-cell pass
                    // can avoid them.
                    HashSet<int> threeStackRows = new HashSet<int>();

                    // Slides a window of three over start rows 0 to Count-3. On a four-row reel
                    // [2,2,2,5] with row 1 on a win line, j=0 matches: rows 0-2 are recorded and
                    // cell (i,0) gets drawable 51. At j=1 the check fails on row 3.
                    for (int j = 0; j < currentResponse.ViewReels[i].Count - 2; j++)
                    {
                        // Only one cell of the window needs to be on a win line; the value check
                        // below then requires all three.
                        if (currentResponse.WinLines.Any(x => x.IconsIndexes.Contains(ReelEngine.IconAnimationHelper.GetPosition(i, j))) ||
                            currentResponse.WinLines.Any(x => x.IconsIndexes.Contains(ReelEngine.IconAnimationHelper.GetPosition(i, j + 1))) ||
                            currentResponse.WinLines.Any(x => x.IconsIndexes.Contains(ReelEngine.IconAnimationHelper.GetPosition(i, j + 2))))
                        {
                            if (currentResponse.ViewReels[i][j] == 2 && currentResponse.ViewReels[i][j + 1] == 2 && currentResponse.ViewReels[i][j + 2] == 2)
                            {
                                if (currentResponse.SpecialSymbolGroups == null)
                                {
                                    currentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
                                }

                                if (!currentResponse.SpecialSymbolGroups.Any(x => x.Type == "BigWildSymbol"))
                                {
                                    SpecialSymbolGroup bigWildSymbol = new SpecialSymbolGroup()
                                    {
                                        Type = "BigWildSymbol",
                                        Positions = new List<int?>() //iconIndexes
                                    };
                                
                                    currentResponse.SpecialSymbolGroups.Add(bigWildSymbol);
                                }

                                threeStackRows.Add(j);
                                threeStackRows.Add(j + 1);
                                threeStackRows.Add(j + 2);

                                int iconIndex = ReelEngine.IconAnimationHelper.GetPosition(i, j);
                                if (!currentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "BigWildSymbol").Positions.Contains(iconIndex))
                                {
                                    currentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "BigWildSymbol").Positions.Add(iconIndex);
                                    var stopedEntities2 = ReelEngine.GetStopedEntities(i, j, true);

                                    foreach (var entity in stopedEntities2)
                                    {
                                        entity.Set(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 51);
                                    }
                                }
                            }
  
                        }
                    }

                    // The two-stack pass runs after the three-stack pass. A two-stack sharing any
                    // cell with a three-stack on this reel is skipped; the Contains check still
                    // skips a top cell recorded before.
                    for (int j = 0; j < currentResponse.ViewReels[i].Count - 1; j++)
                    {
                        // Continuing the example, pairs at j=0 and j=1 touch recorded rows and j=2
                        // holds a 5, so nothing is added. On [5,2,2,5] with row 2 winning, j=1
                        // matches and cell (i,1) gets drawable 50.
                        if (currentResponse.WinLines.Any(x => x.IconsIndexes.Contains(ReelEngine.IconAnimationHelper.GetPosition(i, j))) ||
                            currentResponse.WinLines.Any(x => x.IconsIndexes.Contains(ReelEngine.IconAnimationHelper.GetPosition(i, j + 1))))
                        {
                            if (currentResponse.ViewReels[i][j] == 2 && currentResponse.ViewReels[i][j + 1] == 2 &&
                                !threeStackRows.Contains(j) && !threeStackRows.Contains(j + 1))
                            {
                                if (currentResponse.SpecialSymbolGroups == null)
                                {
                                    currentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
                                }

                                if (!currentResponse.SpecialSymbolGroups.Any(x => x.Type == "BigWildSymbol"))
                                {
                                    SpecialSymbolGroup bigWildSymbol = new SpecialSymbolGroup()
                                    {
                                        Type = "BigWildSymbol",
                                        Positions = new List<int?>() //iconIndexes
                                    };
                                
                                    currentResponse.SpecialSymbolGroups.Add(bigWildSymbol);
                                }
                                int iconIndex = ReelEngine.IconAnimationHelper.GetPosition(i, j);
                                if (!currentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "BigWildSymbol").Positions.Contains(iconIndex))
                                {
                                    currentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "BigWildSymbol").Positions.Add(iconIndex);
                                    var stopedEntities1 = ReelEngine.GetStopedEntities(i, j,true);

                                    foreach (var entity in stopedEntities1)
                                    {
                                        entity.Set(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 50);
                                    }
                                }
                            }
  
                        }
                    }
                }
            }

            // Zero duration, so the wrapped enter action starts right away.
            return new EmptyIntervalAction(0);
        }
    }
}
