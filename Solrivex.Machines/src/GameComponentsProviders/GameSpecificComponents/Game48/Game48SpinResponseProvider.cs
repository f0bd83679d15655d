/*
 * Post-processes spin responses by replacing the symbol at every position of selected special
 * symbol groups with a random icon from an allowed list. The base conversion runs first, and then
 * ViewReels is edited in place on the returned response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using reelengine.pcl.src.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game48
{
    internal class Game48SpinResponseProvider<TIn, TOut> : SpinResponseProvider<TIn, TOut>
    {
        private readonly ISlotGameConfig _gameConfig;
        private readonly List<int> _allowedIcons;
        private readonly string[] _featureMarkers;
        private readonly Random _random;
        
        public Game48SpinResponseProvider(ServiceContainer c, IGameParams slotParams, ISlotsApiService slotsApiService, List<int> allowedIcons, params string[] featureMarkers) : base(c, slotParams, slotsApiService)
        {
            _random = new Random();
            _gameConfig = Container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameConfigProvider>().GameConfig;
            _allowedIcons = allowedIcons;
            _featureMarkers = featureMarkers;
        }

        protected override ISpinResponse ToInternalResponse(SpinResultResponse<TIn> spinResult)
        {
            ISpinResponse response = base.ToInternalResponse(spinResult);
            // Only groups whose Type is one of the feature markers count; a null group list leaves
            // the response untouched.
            IEnumerable<SpecialSymbolGroup> symbols = response.SpecialSymbolGroups?.Where(s => _featureMarkers.Contains(s.Type));
            if (symbols != null && symbols.Any())
            {
                var positions = symbols.SelectMany(s => s.Positions).Distinct().Select(p=>p.GetValueOrDefault());
                foreach (int position in positions)
                {
                    // Positions run row by row across GroupsCount columns: with 5 groups, position
                    // 7 maps to reel 2, row 1.
                    int reelId = (int) (position % _gameConfig.GroupsCount);
                    int rowId = (int) (position / _gameConfig.GroupsCount);
                    // Next's upper bound is exclusive, so every allowed icon can be drawn; the
                    // list must hold at least one icon.
                    int newSymbol = _allowedIcons[_random.Next(0, _allowedIcons.Count)];
                    response.ViewReels[reelId][rowId] = newSymbol;
                }
            }

            return response;
        }
    }
}
