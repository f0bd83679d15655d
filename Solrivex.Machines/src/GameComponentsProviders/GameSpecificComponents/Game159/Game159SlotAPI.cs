/*
 * Builds game-specific views of the current spin response: top-reel icons and wins for base and
 * collapsing rounds, plus line counts per reel. Each lookup takes the first special symbol group
 * whose Type matches a fixed tag. If no top-reel group is present, the method draws four
 * placeholder icon ids at random, using different ranges for base and collapse. The caller
 * therefore always gets ids, while the size lookup returns null instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    public class Game159SlotAPI : ApiComponentProvider, IGame159SlotAPI
    {
        /// <summary>
        /// One generator is kept for the instance, so repeated fallback calls draw from a single
        /// sequence.
        /// </summary>
        private Random _rnd = new Random();
        private readonly MultiSceneReelsEngine _reelEngine;
        private SlotSession _slotSession;

        public Game159SlotAPI(ServiceContainer container) : base(container)
        {
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _slotSession = container.GetService<SlotSession>();
        }
        
	      public Game159TopReelInfo GetBaseTopReelInfo()
        {
            // Any is checked before FirstOrDefault, so the group found below is never null.
            if (CurrentResponse.SpecialSymbolGroups != null && CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "TopReel"))
            {
                var group = CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "TopReel");
                
                // Slots 1 and 2 of Positions2d hold win lines and win positions. Either may be
                // null, and a null slot is passed through as null rather than an empty list.
                var winLines = group.Positions2d[1] != null? group.Positions2d[1].ToList() : null;
                var winPositions = group.Positions2d[2] != null? group.Positions2d[2].ToList() : null;
                
                var response = new Game159TopReelInfo(group.Positions2d[0].ToList(), winLines, winPositions);
                return response;
            }
            else
            {
                var defIDs = new List<int?>();
                for (int i = 0; i < 4; i++)
                {
                    // Next excludes its upper bound, so each of the four placeholder ids lies in
                    // 33..41, and none is marked as winning.
                    defIDs.Add(_rnd.Next(33, 42));
                }

                return new Game159TopReelInfo(defIDs, null, null);
            }
        }
	      public Game159TopReelInfo GetCollapseTopReelInfo()
        {
            // Collapse data arrives as the response's AdditionalData. If that data has another
            // type, or its current round has no TopReel group, control falls through to the random
            // fallback below.
            if (CurrentResponse.AdditionalData != null && CurrentResponse.AdditionalData is InternalCollapsingSpecGroup)
            {
                var additionalData = CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                if (additionalData.CurrentRound.SpecialSymbolGroups != null && additionalData.CurrentRound.SpecialSymbolGroups.Any(g => g.Type == "TopReel"))
                {
                    var group = additionalData.CurrentRound.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "TopReel");
                    
                    var winLines = group.Positions2d[1] != null? group.Positions2d[1].ToList() : null;
                    var winPositions = group.Positions2d[2] != null? group.Positions2d[2].ToList() : null;
                    
                    var response = new Game159TopReelInfo(group.Positions2d[0].ToList(), winLines, winPositions);
                    return response;
                }
            }
            
            var defIDs = new List<int?>();
            for (int i = 0; i < 4; i++)
            {
                // This is the same four-id fallback as the base path, but drawn from 78..86, so
                // collapse placeholders never overlap base ones.
                defIDs.Add(_rnd.Next(78, 87));
            }

            return new Game159TopReelInfo(defIDs, null, null);
        }
	
	      public Game159SlotSizeInfo GetSlotSize()
        {
            if (CurrentResponse.SpecialSymbolGroups != null && CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Sizes"))
            {
                var group = CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Sizes");
                
                // Each position's Value, in order, becomes one reel's line count.
                var sizeInfo = new Game159SlotSizeInfo(group.Positions.Select(p => p.Value).ToList());
                return sizeInfo;
            }
            
            // There is no fallback here, unlike the top-reel lookups: callers get null when the
            // response has no Sizes group.
            return null;
        }
    }
}
