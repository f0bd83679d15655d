/*
 * Supplies the values drawn on value-carrying icons for this game, using the icon-value config
 * that fits the current response. When the state machine enters Init, the values from matching
 * special symbol groups are put straight onto the icon entities as components. SetIconPrice
 * refreshes the inherited position-keyed `_valueDescriptions` from the same groups.
 * GetFakeValueDescription makes random placeholder values from the per-drawId config, and uses the
 * base class when no entry exists. All three paths choose their config through
 * GetIconWithValuesConfig.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Entities;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game152
{
    internal class Game152ExtendedMultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        private readonly IGameConfig _gameConfig;
        private readonly SlotSession _slotSession;
        /// <summary>
        /// One generator shared by every fake-value and fake-state pick in this instance.
        /// </summary>
        private Random _rand = new Random();

        public Game152ExtendedMultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
            _slotSession = container.GetService<SlotSession>();
            // Hooked here so icons in the response present at Init get their values without
            // waiting for SetIconPrice.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
        }

        private void AddInitValuesToIcons()
        {
            var currentConfig = GetIconWithValuesConfig();
            // SpecGroupTypeNames is null-checked here, as in SetIconPrice.
            if (currentConfig == null || currentConfig.IconWithValueConfigs == null || currentConfig.SpecGroupTypeNames == null) return;
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null ||
                !response.SpecialSymbolGroups.Any(g => currentConfig.SpecGroupTypeNames.Contains(g.Type))) return;
            var firstSpecialSymbolGroups =
                response.SpecialSymbolGroups.Where(g => currentConfig.SpecGroupTypeNames.Contains(g.Type));
            foreach (var item in firstSpecialSymbolGroups)
            {
                // An empty Positions list gives null, and GetValueOrDefault turns that into
                // position 0.
                var position = item.Positions.FirstOrDefault().GetValueOrDefault();
                // Only the first entity at the position gets the components, so other entities
                // stacked there keep no value.
                var entity = ReelEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();
                var totalWin = item.TotalJackPotWin.GetValueOrDefault();
                var valueDescription = new MultiSceneIconValueDescription("icon_txt", totalWin, position,
                    item.SubType);
                entity.AddComponent("IconValue", valueDescription);
                entity.AddComponent("NeedUpdate", true);
            }
        }

        /// <summary>
        /// Inside free spins past the "started" event, the config named after the free spins is
        /// used; otherwise the main config is used. For example, Event "started" still gives the
        /// main config, and an unknown name also falls back to it. The result can be null, so
        /// callers check it.
        /// </summary>
        protected virtual IIconWithValuesConfig GetIconWithValuesConfig()
        {
            var config = _gameConfig.IconWithValuesConfig;
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                var spinConfig = _gameConfig.GetNamedConfig(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
                if (spinConfig == null) return config;
               return  spinConfig.IconWithValuesConfig;
            }

            return _gameConfig.IconWithValuesConfig;
        }

        protected override void SetIconPrice()
        {
            var currentConfig = GetIconWithValuesConfig();
            if (currentConfig == null || currentConfig.IconWithValueConfigs == null || currentConfig.SpecGroupTypeNames == null) return;
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(spec =>
                    currentConfig.SpecGroupTypeNames.Contains(spec.Type))) return;
            var symbolPriceGroups = response.SpecialSymbolGroups
                .Where(g => currentConfig.SpecGroupTypeNames.Contains(g.Type));
            foreach (var group in symbolPriceGroups)
            {
                var position = group.Positions.FirstOrDefault().GetValueOrDefault();
                // Dictionary.Add throws on a duplicate key, so the old entry is removed first;
                // when two groups share a position, the later one wins.
                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }

                _valueDescriptions.Add(position, new MultiSceneIconValueDescription("icon_txt", group.TotalJackPotWin, position,
                    group.SubType));
            }
        }

        /// <summary>
        /// The value is picked uniformly from the drawId's Values list, or is 0 when the list is
        /// empty. It is scaled by the bet when the config asks; e.g. Values [1, 2, 5], a pick of 5
        /// and a total bet of 10 give 50.
        /// </summary>
        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var position = ReelEngine.GetPosition(reel, line);
            var bet = _slotSession.TotalBet;
            var config = GetIconWithValuesConfig();
            if (config.IconWithValueConfigs == null || !config.IconWithValueConfigs.ContainsKey(drawId))
                return base.GetFakeValueDescription(reel, line, drawId);
            var fakeDescriptionConfig = config.IconWithValueConfigs[drawId];
            var value = 0.0;
            if (fakeDescriptionConfig.Values != null && fakeDescriptionConfig.Values.Count > 0)
            {
                // Random.Next excludes its upper bound, so the index is always between 0 and Count
                // - 1.
                value = fakeDescriptionConfig.Values[_rand.Next(0, fakeDescriptionConfig.Values.Count)];
            }

            // With UseSubTypeForState the visual state is a random entry of PossibleIconStates;
            // otherwise it is "default".
            var possibleState = fakeDescriptionConfig.UseSubTypeForState
                ? fakeDescriptionConfig.PossibleIconStates[_rand.Next(0, fakeDescriptionConfig.PossibleIconStates.Count)]
                : "default";
            return fakeDescriptionConfig.ShouldBeMultipliedByBet
                ? new MultiSceneIconValueDescription("icon_txt", value * bet, position, possibleState)
                : new MultiSceneIconValueDescription("icon_txt", value, position, possibleState);
        }
    }
}
