/*
 * Adds ReelPrize payouts for reels that appear in the spin's first win position set. The reel
 * engine is taken from the service container once, at construction. For each winning position it
 * finds the reel, then the ReelPrize group whose first position equals that reel, and adds that
 * group's TotalJackPotWin when its SymbolId is 3 or more.
 */
using System;
using System.Linq;
using ReelEngine.NetAPI;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class ReelPrizeCalculationService : ICalculationService
    {
        readonly ReelsEngine _reelEngine;

        public ReelPrizeCalculationService(Pulse.ServiceContainer container)
        {
            // The as cast yields null when the provider's engine is not a ReelsEngine;
            // ProcessResponse then returns the win unchanged.
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
        }

        public double ProcessResponse(double win, ISpinResponse currentResponse)
        {
            if (currentResponse.WinPositions == null
                || currentResponse.WinPositions.Count == 0
                || currentResponse.SpecialSymbolGroups == null
                || !currentResponse.SpecialSymbolGroups.Any(g => g.Type == "ReelPrize")
                || _reelEngine == null)
            {
                return win;
            }

            // Only the first win position set is read, and any later entries in WinPositions are
            // ignored.
            var reelPositions = currentResponse.WinPositions.FirstOrDefault();
            var reelPrizePositions = reelPositions.Positions;

            foreach (var reelPrizePosition in reelPrizePositions)
            {
                var reel = _reelEngine.GetReelByPosition(reelPrizePosition);

                var reelPrize = currentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ReelPrize"
                                                                                        && g.Positions.FirstOrDefault() == reel);

                // A missing group or a SymbolId below 3 adds nothing; two positions on the same
                // reel each add that reel's prize.
                if (reelPrize?.SymbolId >= 3)
                {
                    win += reelPrize.TotalJackPotWin ?? 0;
                }
            }

            return win;
        }
    }
}
