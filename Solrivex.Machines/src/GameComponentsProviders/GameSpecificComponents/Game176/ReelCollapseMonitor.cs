/*
 * Keeps a grid of icon ids per reel and line that tracks what the reels show through a spin and
 * its collapses. The grid is loaded from the response when acceleration completes. On each
 * collapse start, the post-collapse grid is computed, and the setter keeps the grid it replaces.
 * Inside that computation -1 marks an empty cell, and higher line indices sit lower on the reel.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.ReelsEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176
{
    public class ReelCollapseMonitor : ResponseDependentGameComponentProvider
    {
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private List<List<int>> _viewReels;

        /// <summary>
        /// Every assignment moves the current grid into OldViewReels, so OldViewReels always holds
        /// the grid from one assignment earlier.
        /// </summary>
        public List<List<int>> ViewReels
        {
            get => _viewReels;
            set
            {
                OldViewReels = _viewReels;
                _viewReels = value;
            }
        }

        public bool HasIcon(int iconId)
        {
            // False while no grid has been loaded yet.
            return ViewReels != null && ViewReels.Any(reel => reel.Contains(iconId));
        }

        public List<List<int>> OldViewReels { get; set; }

        public ReelCollapseMonitor(ServiceContainer container) : base(container)
        {
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.ReelsEngine;

            CreateSubscriptions();
        }

        private void CreateSubscriptions()
        {
            // Each spin starts from the response's grid. Each collapse builds on the previous
            // grid, so the collapse rounds must be applied in order.
            _gameStateMachine.WaitAccelerationComplete.Entered += () => { ViewReels = _gameStateMachine.CurrentResponse.ViewReels; };

            _gameStateMachine.BeginCollapseState.Entered += () => { ViewReels = GetReelsAfterCollapse(); };
        }

        protected virtual void FallDown(List<List<int>> viewReels)
        {
            int rowsCount = viewReels[0].Count;
            int reelCount = viewReels.Count;

            for (int reelNumber = 0; reelNumber < reelCount; reelNumber++)
            {
                for (int position = rowsCount - 1; position >= 0; position--)
                {
                    if (viewReels[reelNumber][position] == -1)
                    {
                        for (int j = position - 1; j >= 0; j--)
                        {
                            if (viewReels[reelNumber][j] != -1)
                            {
                                viewReels[reelNumber][position] = viewReels[reelNumber][j];
                                viewReels[reelNumber][j] = -1;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks every given position empty; positions are split into reel and line by the reels
        /// engine.
        /// </summary>
        protected virtual void Bang(List<List<int>> reels, List<int> bangPositions)
        {
            foreach (int position in bangPositions)
            {
                int reelIndex = _reelsEngine.GetReelByPosition(position);
                int lineIndex = _reelsEngine.GetLineByPosition(position);

                reels[reelIndex][lineIndex] = -1;
            }
        }

        /// <summary>
        /// positions and newReels are parallel lists, so newReels[i] goes to positions[i]; newReels
        /// needs at least as many entries as positions.
        /// </summary>
        protected virtual void PlaceNew(List<List<int>> viewReels, List<int> positions, List<int> newReels)
        {
            for (int i = 0; i < positions.Count; i++)
            {
                int position = positions[i];

                int reelIndex = _reelsEngine.GetReelByPosition(position);
                int lineIndex = _reelsEngine.GetLineByPosition(position);
                int newReelValue = newReels[i];

                viewReels[reelIndex][lineIndex] = newReelValue;
            }
        }

        /// <summary>
        /// Uses the same rule as the animation provider: counter 0 means the response's own win
        /// lines, otherwise the lines of round counter - 1.
        /// </summary>
        private static List<Line> GetPreviousWinLines(ISpinResponse response)
        {
            var specsGroup = response.AdditionalData as InternalCollapsingSpecGroup;
            var winLines = response.WinLines ?? new List<Line>();

            if (specsGroup == null)
            {
                return winLines;
            }

            if (specsGroup.CollapsingCounter == 0)
            {
                return winLines;
            }

            return specsGroup.Groups[specsGroup.CollapsingCounter - 1].WinLines ?? new List<Line>();
        }

        /// <summary>
        /// Needs collapse data on the response and a grid already loaded in ViewReels.
        /// </summary>
        private List<List<int>> GetReelsAfterCollapse()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            InternalCollapsingSpecGroup specsGroup = response.AdditionalData as InternalCollapsingSpecGroup;

            InternalCollapsingRound currentRound = specsGroup.CurrentRound;

            // Each reel is copied with ToList, so the old grid stays unchanged when the setter
            // moves it into OldViewReels.
            List<List<int>> newViewReels = ViewReels.Select(reel => reel.ToList()).ToList();

            List<int> previousIndices = GetPreviousWinLines(response).GetPositions();

            // The order matters: clearing, then falling, then placing leaves the new icons in the
            // gaps at the top of each reel.
            Bang(newViewReels, previousIndices);
            FallDown(newViewReels);

            List<int> newIndices = currentRound.Positions;
            List<int> newReels = currentRound.NewReels;

            PlaceNew(newViewReels, newIndices, newReels);

            return newViewReels;
        }
    }
}
