/*
 * Puts values on value-bearing reel icons. The values come from the spin response's special symbol
 * groups or, when none match, are random placeholder values. On Init entry, AddInitValuesToIcons
 * labels the stopped icons directly, while SetIconPrice refills the inherited _valueDescriptions
 * map keyed by position. Each path first picks a configuration through GetIconWithValuesConfig,
 * which switches to the named free-spins configuration during ongoing free spins. It then filters
 * groups with GetGroups by that configuration's type names.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    internal class ExtendedMultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        private readonly IGameConfig _gameConfig;
        private readonly SlotSession _slotSession;

        /// <summary>
        /// A single shared random source for placeholder values and icon states.
        /// </summary>
        private Random _rand = new Random();

        public ExtendedMultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
            _slotSession = container.GetService<SlotSession>();
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
        }

        /// <summary>
        /// Left empty, so this override creates no systems.
        /// </summary>
        protected override void CreateSystems()
        {
        }

        protected virtual IEnumerable<SpecialSymbolGroup> GetGroups(IIconWithValuesConfig currentConfig)
        {
            // Null groups or null type names give an empty sequence. The result is a deferred
            // Where, so each enumeration reads the response that is current at that moment.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || currentConfig.SpecGroupTypeNames == null)
            {
                return Enumerable.Empty<SpecialSymbolGroup>();
            }

            return _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                .Where(group => currentConfig.SpecGroupTypeNames.Contains(group.Type));
        }

        private void AddInitValuesToIcons()
        {
            var currentConfig = GetIconWithValuesConfig();
            if (currentConfig == null || currentConfig.IconWithValueConfigs == null) return;

            var groups = GetGroups(currentConfig);

            // With no matching groups, every stopped cell is visited; for example, 5 reels by 3
            // lines gives 15 cells. Only icons whose DrawableIndex has a value config get a
            // placeholder value.
            if (!groups.Any())
            {
                for (var i = 0; i < ReelEngine.ReelConfig.ReelCount; i++)
                {
                    for (var j = 0; j < ReelEngine.ReelConfig.LineCount; j++)
                    {
                        var e = ReelEngine.GetReelStopedEntities(i, j)?.FirstOrDefault();
                        if (e == null) continue;
                        var drawId = e.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        if (!currentConfig.IconWithValueConfigs.ContainsKey(drawId)) continue;
                        var valueDescription = GetFakeValueDescription(i, j, drawId);
                        e.AddComponent("IconValue", valueDescription);
                        e.AddComponent("NeedUpdate", true);
                    }
                }
            }
            else
            {
                foreach (var group in groups)
                {
                    // A group with no positions falls back to position 0, and the value goes on
                    // the first entity at that position.
                    var position = group.Positions.FirstOrDefault() ?? 0;
                    var iconEntity = ReelEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();
                    var valueDescription = GetValueDescriptionFromGroup(group, currentConfig);
                    iconEntity.AddComponent("IconValue", valueDescription);
                    iconEntity.AddComponent("NeedUpdate", true);
                }
            }
        }
        
        protected virtual IIconWithValuesConfig GetIconWithValuesConfig()
        {
            var currentConfig = _gameConfig.IconWithValuesConfig;
            // During free spins after the "started" event, the config named by the free-spins name
            // is used if it exists; otherwise the base config is returned.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                var freeSpinsConfig = _gameConfig.GetNamedConfig(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
                
                if (freeSpinsConfig == null)
                    return currentConfig;
                
                return freeSpinsConfig.IconWithValuesConfig;
            }

            return _gameConfig.IconWithValuesConfig;
        }

        public virtual MultiSceneIconValueDescription GetValueDescriptionFromGroup(SpecialSymbolGroup @group, IIconWithValuesConfig config = null)
        {
            var position = @group.Positions.FirstOrDefault() ?? 0;

            if (config == null)
            {
                config = GetIconWithValuesConfig();
            }

            var symbolId = @group.SymbolId;
            var value = @group.TotalJackPotWin;

            // By default the group's total jackpot win is shown; a symbol whose config sets
            // UsePositionsWin shows the first entry of PositionsWin instead.
            if (symbolId != null && config.IconWithValueConfigs.TryGetValue(symbolId.Value, out var iwv) && iwv.UsePositionsWin)
            {
                value = @group.PositionsWin[0];
            }

            // The group's subtype becomes the icon state.
            return new MultiSceneIconValueDescription("icon_txt", value, position, @group.SubType);
        }

        protected override void SetIconPrice()
        {
            var currentConfig = GetIconWithValuesConfig();
            if (currentConfig == null || currentConfig.IconWithValueConfigs == null) return;
            var groups = GetGroups(currentConfig);

            foreach (var @group in groups)
            {
                var position = @group.Positions.FirstOrDefault() ?? 0;

                // Removing first lets Add replace an earlier entry, so when two groups share a
                // position the later group's value remains.
                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }

                _valueDescriptions.Add(position, GetValueDescriptionFromGroup(@group, currentConfig));
            }
        }

        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var position = ReelEngine.GetPosition(reel, line);
            var betValue = _slotSession.TotalBet;
            var iwvConfig = GetIconWithValuesConfig();

            // Draw ids without a value config fall back to the base placeholder.
            if (iwvConfig.IconWithValueConfigs == null || !iwvConfig.IconWithValueConfigs.ContainsKey(drawId))
                return base.GetFakeValueDescription(reel, line, drawId);

            var config = iwvConfig.IconWithValueConfigs[drawId];
            var value = 0d;
            
            // Next excludes its upper bound, so any index of Values can be picked; a null or empty
            // list leaves the value at 0.
            if (config.Values != null && config.Values.Count > 0)
            {
                value = config.Values[_rand.Next(0, config.Values.Count)];
            }

            var state = config.UseSubTypeForState
                ? config.PossibleIconStates[_rand.Next(0, config.PossibleIconStates.Count)]
                : "default";

            // With bet scaling, a picked value of 2 and a total bet of 5 give 10.
            return config.ShouldBeMultipliedByBet
                ? new MultiSceneIconValueDescription("icon_txt", value * betValue, position, state)
                : new MultiSceneIconValueDescription("icon_txt", value, position, state);
        }
    }
}
