/*
 * Overwrites symbols in a spin response's visible reels before they are shown. ProcessResponse
 * finds the special symbol groups whose type matches one of the configured names and passes each
 * group's positions to ReplaceIconOnPossitions. That method converts each flat position to a reel
 * and a line through the reels engine. It then writes either the explicit icon or a random pick
 * from the low symbol list into ViewReels in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game144IconReplacment : IGame144IconReplacment
    {
        private readonly IList<string> _groupsWithPossitionsThatShouldBeIgnored;
        private readonly IList<int> _lowSymbols;
        private readonly ReelsEngine _reelsEngine;
        private readonly Random _rnd;
        private readonly SingleSceneIconStopBehaviourProvider _singleSceneIconStopBehavior;
        private readonly ServiceContainer _container;

        public Game144IconReplacment(ServiceContainer container, IList<int> lowSymbols, params string[] groupsWithPossitionsThatShouldBeIgnored)
        {
            // Seeded from the truncated current UTC tick count, so the random picks differ between
            // runs.
            _rnd = new Random((int) DateTime.UtcNow.Ticks);
            _container = container;
            _lowSymbols = lowSymbols;
            _groupsWithPossitionsThatShouldBeIgnored = groupsWithPossitionsThatShouldBeIgnored;
            _singleSceneIconStopBehavior = container.GetService<SingleSceneIconStopBehaviourProvider>();

            var gameEngineProvider = container.GetService<ISlotGameEngineProvider>();
            // Cast to the concrete ReelsEngine to reach the position-to-reel and position-to-line
            // conversions used below.
            _reelsEngine = (ReelsEngine) gameEngineProvider.GameEngine;
        }

        private int GetRandomLowSymbol()
        {
            // With no list configured, the replacement symbol is always 8. A single-entry list
            // returns that entry without using the generator.
            if (_lowSymbols == null) return 8;
            return _lowSymbols.Count == 1 ? _lowSymbols.First() : _lowSymbols[_rnd.Next(_lowSymbols.Count)];
        }

        public void ReplaceIconOnPossitions(ISpinResponse response, IList<int?> lowPossitions, int? explictIcon = null)
        {
            if (response?.ViewReels == null || lowPossitions == null || !lowPossitions.Any())
                return;
            //зменяем низкие символы на значения переданные в explictIcon или взятые рандомно из списка lowSymbols
            foreach (var explictPosition in lowPossitions)
            {
                // A null position becomes 0 through GetValueOrDefault, so it is treated as the
                // first position rather than skipped.
                var reel = _reelsEngine.GetReelByPosition(explictPosition.GetValueOrDefault());
                var line = _reelsEngine.GetLineByPosition(explictPosition.GetValueOrDefault());
                // Positions that map outside the response's reel count or row count are skipped
                // instead of throwing.
                if (response.ViewReels.Count > reel && response.ViewReels[reel].Count > line)
                {
                    // Example: with lowSymbols [3, 4] and no explicit icon, each position
                    // independently gets 3 or 4.
                    response.ViewReels[reel][line] = explictIcon ?? GetRandomLowSymbol();
                }
            }
        }

        public void ProcessResponse(ISpinResponse response)
        {
            if (response == null || response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any()
                || _groupsWithPossitionsThatShouldBeIgnored == null || !_groupsWithPossitionsThatShouldBeIgnored.Any())
                return;

            foreach (var destGroupName in _groupsWithPossitionsThatShouldBeIgnored)
            {
                // Uses an exact, case-sensitive type match. Several groups of the same type are
                // each processed.
                var destSpecialSymbolGroups = response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == destGroupName)?.ToList();
                if (destSpecialSymbolGroups.Count == 0)
                    continue;

                foreach (var destGroup in destSpecialSymbolGroups)
                {
                    if (destGroup?.Positions == null)
                        continue;

                    // No explicit icon is passed here, so these replacements always come from
                    // GetRandomLowSymbol.
                    ReplaceIconOnPossitions(response, destGroup.Positions);
                }
            }
        }
    }
}
