/*
 * Supplies the value labels shown on icons for this game. GetFakeValueDescription makes a random
 * "icon_txt" value for draw ids 40, 41 and 42 at a given reel and line, and returns null for any
 * other id. SetIconPrice reads the current spin response and writes one description per
 * "SymbolPrice" group into the inherited _valueDescriptions map, keyed by board position, with the
 * group's CollectCount as the value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    class Game141MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        private SlotSession _slotSession;
        private Random _rand = new Random();
        private MultiSceneReelsEngine _reelsEngine;

        protected readonly IIconsSoundModel _iconSoundModel;
        protected readonly IReelSoundModel _reelsSoundModel;

        public Game141MultiSceneIconWithValuesProvider(Pulse.ServiceContainer container) : base(container)
        {
            _slotSession = container.GetService<SlotSession>();
            // The `as` cast leaves _reelsEngine null when the inherited ReelEngine is not a
            // MultiSceneReelsEngine.
            _reelsEngine = ReelEngine as MultiSceneReelsEngine;

            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            int position = ReelEngine.GetPosition(reel, line);
            double bet = _slotSession.TotalBet;
            switch (drawId)
            {
                // Random.Next excludes its upper bound, so each of these cases yields a value from
                // 10 to 49 with the "default" style.
                case 40:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(10, 50), position, "default");
                case 41:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(10, 50), position, "default");
                case 42:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(10, 50), position, "default");

                default:
                    return null;
            }
        }

        protected override void SetIconPrice()
        {
            var response = _gameStateMachine.CurrentResponse;
            var prevResponse = _gameStateMachine.PreviousResponse;

            // With no SymbolPrice group the method returns early and leaves any existing
            // descriptions in place.
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice"))
            {
                return;
            }
            var priceGroups = response.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
            foreach (var priceGroup in priceGroups)
            {
                // Only the first position of a group gets a label, and a group with no positions
                // falls back to position 0.
                var position = priceGroup.Positions.FirstOrDefault() ?? 0;

                // Dictionary.Add throws on an existing key, so the old entry is removed first;
                // when two groups share a position, the later one wins.
                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }
                _valueDescriptions.Add(position, new MultiSceneIconValueDescription("icon_txt", priceGroup.CollectCount, position, "default"));
            }
        }
    }
}
