/*
 * Adjusts the stop-behaviour checks so that scatter ids already showing on the top reel count
 * toward the threshold. The reel-based check always passes. The position-based check compares the
 * icons still needed with the most that the remaining configured reels could hold.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{ 
    public class Game159SingleSceneIconStopBehaviourWithFSSupportProvider: SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        private IGame159SlotAPI _slotApi;

        /// <summary>
        /// Icon ids counted as scatters when they appear on the top reel.
        /// </summary>
        private List<int> _scatterIds = new List<int>()
        {
            1,
            16,
            31,
            46,
            61,
            76
        };


        public Game159SingleSceneIconStopBehaviourWithFSSupportProvider(ServiceContainer container,  List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false) : base(container, skipPositions,disableSingleSpinningDuringStb)
        {
            _slotApi = container.GetService < IGame159SlotAPI>();
        }
        
        
        /// <summary>
        /// Always true, so IsWinPossibleByPos alone decides.
        /// </summary>
        protected override bool IsWinPossibleByReels(int symbolId, int reel)
        {
            return true;
        }

        /// <summary>
        /// Counts matching icons on the top reel and on reels 0 through reel, then checks whether
        /// the configured reels after this one have enough rows to supply the rest. symbolId must
        /// be listed in StopBehaviorIcons. Example: with a minimum of 3, one top-reel scatter and
        /// one matching icon so far give 2, so 1 more is needed; with two configured reels at or
        /// after nextReel and LineCount 7, 1 &lt;= 14 returns true.
        /// </summary>
        protected override bool IsWinPossibleByPos(int symbolId, int reel)
        {
            var anticipationConfig = GetAnticipationConfig();
            var correlateLogicSymbols = GetIconsWhereSTBLogicShouldBeConnectedToEachOther(symbolId);
            var spinResponse = _gameStateMachine.CurrentResponse;
            int nextReel = reel+1;
            
            var giftCountOnReelWithSTB = 0;

            var topReel = _slotApi.GetBaseTopReelInfo();
            if (topReel!=null)
            {
                // Only ids in _scatterIds are counted on the top reel, not the symbol's correlated
                // icons.
                var scatterCount = topReel.IconIds.Count(i => _scatterIds.Contains(i.Value));
                giftCountOnReelWithSTB += scatterCount;
            }
                // Includes the current reel, since nextReel is reel + 1.
                for (var i = 0; i <nextReel ; i++)
                {
                    for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                    {
                        if (correlateLogicSymbols.Contains(spinResponse.ViewReels[i][j]))
                            giftCountOnReelWithSTB++;
                    }
                }

            var maxReelsLeft =
                anticipationConfig.StopBehaviorReels[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r=>r>=nextReel);
            var minIconsForStopBehavior =
                anticipationConfig.MinIconsForStopBehavior[
                    anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];
            if (minIconsForStopBehavior - giftCountOnReelWithSTB <=  maxReelsLeft * _reelsEngine.ReelConfig.LineCount)
                return true;
            else
                return false;
        }
    }
}
