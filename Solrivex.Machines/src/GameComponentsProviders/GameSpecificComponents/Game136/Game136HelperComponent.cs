/*
 * Finds, for each spin, the longest run of matching symbols along any machine win line, counted
 * from the first reel rightward. Win lines are loaded when the state machine enters Init. On
 * entering WaitAccelerationComplete, the view grid is scanned for symbols 0 and 2. Each win line
 * then builds a left-to-right chain of those positions, and the longest chain's reels and
 * positions are kept. The results live in static lists that other code reads through the static
 * properties, so every instance shares one set of results.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game136
{
    public class Game136HelperComponent : ResponseDependentGameComponentProvider
    {
        /// <summary>
        /// Static fields hold one shared copy, overwritten by whichever instance last ran its
        /// handlers.
        /// </summary>
        static IList<List<int?>> _machineWinLines = new List<List<int?>>();
        static List<int> _reelsWithMatchedIcons = new List<int>();
        static List<int> _posWithMatchedIcons = new List<int>();

        public static IList<List<int?>> MachineWinLines => _machineWinLines;
        public static List<int> ReelsWithMatchedIcons => _reelsWithMatchedIcons;
        public static List<int> PosWithMatchedIcons => _posWithMatchedIcons;

        private MultiSceneReelsEngine _reelEngine;

        /// <summary>
        /// The handlers are subscribed here, and Init must have filled the win lines before the
        /// acceleration step can find any chain.
        /// </summary>
        public Game136HelperComponent(ServiceContainer serviceContainer) : base(serviceContainer)
        {
            _reelEngine =
                (MultiSceneReelsEngine) serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine.Init.Entered += InitOnEntered;
            _gameStateMachine.WaitAccelerationComplete.Entered += WaitAccelerationCompleteOnEntered;
        }

        private void WaitAccelerationCompleteOnEntered()
        {
            // Fresh lists are created each spin, so a list obtained earlier through a property
            // keeps the previous spin's contents.
            _reelsWithMatchedIcons = new List<int>();
            _posWithMatchedIcons = new List<int>();

            // Positions are collected in the order of the outer ViewReels index, and the chain
            // test below depends on that order.
            List<int> reversedIndexes = new List<int>();
            for (int i = 0; i < CurrentResponse.ViewReels.Count; i++)
            {
                for (int c = 0; c < CurrentResponse.ViewReels[i].Count; c++)
                {
                    // Only symbol ids 0 and 2 are treated as matching icons.
                    if (CurrentResponse.ViewReels[i][c] == 0 || CurrentResponse.ViewReels[i][c] == 2)
                    {
                        reversedIndexes.Add(_reelEngine.GetPosition(i, c));
                    }
                }
            }

            foreach (var winLine in _machineWinLines)
            {
                var reelsLocal = new List<int>();
                var posLocal = new List<int>();

                foreach (var r in reversedIndexes)
                {
                    int currentReel = _reelEngine.GetReelByPosition(r);
                    // A position counts only if it is on the line and every earlier reel already
                    // added one; a line with no hit on reel 0 ends once a later reel is reached.
                    if (winLine.Contains(r) && (currentReel == 0 ||
                                                (reelsLocal.Take(currentReel).Count() >=
                                                 currentReel)))
                    {
                        posLocal.Add(r);
                        reelsLocal.Add(currentReel);
                    }
                    else if (currentReel > 0 && reelsLocal.Count == 0)
                    {
                        // Once a later reel is reached with nothing on reel 0, the line cannot
                        // form a chain from the left, so the rest is skipped.
                        break;
                    }
                }

                // Strictly greater keeps the earlier line on ties. Example: chains over reels
                // 0,1,2 and 0,1 keep the three-reel one.
                if (reelsLocal.Count > _reelsWithMatchedIcons.Count)
                {
                    _reelsWithMatchedIcons = reelsLocal;
                    _posWithMatchedIcons = posLocal;
                }
            }
        }

        private void InitOnEntered()
        {
            // Win lines are read once at init from the "machineWinLines" group, and are empty if
            // that group is missing.
            _machineWinLines = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                ?.FirstOrDefault(arg => arg.Type == "machineWinLines")?.Positions2d ?? new List<List<int?>>();
        }
    }
}
