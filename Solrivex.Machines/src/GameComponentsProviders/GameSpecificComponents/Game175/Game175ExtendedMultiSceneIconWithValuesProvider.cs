/*
 * Attaches value labels to reel icons. When Init is entered, AddInitValuesToIcons labels the
 * stopped icons. It uses real jackpot values from matching special symbol groups if the response
 * has any, and random fake values from configuration otherwise. SetIconPrice fills
 * _valueDescriptions for a spin. Cells showing drawable 2 get a multiplier label from
 * CurrentMultiplier, and matching special symbol groups then replace or add jackpot labels at
 * their first position. GetIconWithValuesConfig picks the configuration both paths use and
 * switches to the named free spins configuration once free spins are past their start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Entities;
using reelengine.pcl;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game175
{
    internal class Game175ExtendedMultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        private readonly IGameConfig _gameConfig;
        private readonly SlotSession _slotSession;
        /// <summary>
        /// Chooses fake values and icon states; it is created with the default seed, so fake labels
        /// vary between runs.
        /// </summary>
        private Random _rand = new Random();

        /// <summary>
        /// Starts at 1. Values above 1 give drawable 2 labels the "static_mult" subtype; 1 or less
        /// gives "default".
        /// </summary>
        private int _currentMultiplier = 1;

        public int CurrentMultiplier
        {
            get { return _currentMultiplier; }
            set { _currentMultiplier = value; }
        }

        public Game175ExtendedMultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
            _slotSession = container.GetService<SlotSession>();
            // AddInitValuesToIcons runs each time Init is entered.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
        }

        /// <summary>
        /// Empty override: this provider creates no systems here.
        /// </summary>
        protected override void CreateSystems()
        {
        }

        private void AddInitValuesToIcons()
        {
            var currentConfig = GetIconWithValuesConfig();
            
            if (currentConfig is null || currentConfig.IconWithValueConfigs is null) return;

            var response = _gameStateMachine.CurrentResponse;
            // Fake values are used only when no special symbol group of a configured type is
            // present.
            if (response.SpecialSymbolGroups is null || currentConfig.SpecGroupTypeNames is null ||
                !response.SpecialSymbolGroups.Any(g => currentConfig.SpecGroupTypeNames.Contains(g.Type)))
            {
                for (var r = 0; r < ReelEngine.ReelConfig.ReelCount; r++)
                {
                    for (var l = 0; l < ReelEngine.ReelConfig.LineCount; l++)
                    {
                        // Only the first stopped entity in each cell is labeled, and cells without
                        // one are skipped.
                        var entity = ReelEngine.GetReelStopedEntities(r, l, true)?.FirstOrDefault();

                        if (entity is null)
                            continue;

                        var drawableIndex = entity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                        // Only drawables present in IconWithValueConfigs are labeled here, so
                        // drawable 2 gets a label at start only if it is configured.
                        if (currentConfig.IconWithValueConfigs.ContainsKey(drawableIndex))
                        {
                            var valueDescription = GetFakeValueDescription(r, l, drawableIndex);
                            entity.AddComponent("IconValue", valueDescription);
                            entity.AddComponent("NeedUpdate", true);
                        }
                    } 
                }
            }
            else
            {
                var specGroups = response.SpecialSymbolGroups.Where(g =>
                    currentConfig.SpecGroupTypeNames.Contains(g.Type));
                foreach (var specGroup in specGroups)
                {
                    // A group with no positions maps to position 0, and a null TotalJackPotWin
                    // shows as 0.
                    var pos = specGroup.Positions.FirstOrDefault() ?? 0;
                    var entity = ReelEngine.IconAnimationHelper.GetEntities(pos).FirstOrDefault();
                    var val = specGroup.TotalJackPotWin ?? 0;
                    var valueDescription = new MultiSceneIconValueDescription("icon_txt", val, pos, specGroup.SubType);
                    entity.AddComponent("IconValue", valueDescription);
                    entity.AddComponent("NeedUpdate", true);
                }
            }
        }

        protected virtual IIconWithValuesConfig GetIconWithValuesConfig()
        {
            var iconWithValuesConfig = _gameConfig.IconWithValuesConfig;
            // Once a free spin is past its "started" event, the free spins name selects a named
            // config. If no such config exists, the default is used. While the event is "started",
            // the default always applies.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                var fsSpinConfig = _gameConfig.GetNamedConfig(_gameStateMachine.CurrentResponse.FreeSpinsInfo!.Name);
                return fsSpinConfig is null ? iconWithValuesConfig : fsSpinConfig.IconWithValuesConfig;
            }

            return _gameConfig.IconWithValuesConfig;
        }

        protected override void SetIconPrice()
        {
            var currentConfig = GetIconWithValuesConfig();

            // All three parts must be present, so without SpecGroupTypeNames not even the
            // multiplier labels below are added.
            if (currentConfig is null || currentConfig.IconWithValueConfigs is null ||
                currentConfig.SpecGroupTypeNames is null) return;
            
            var response = _gameStateMachine.CurrentResponse;

            // ViewReels is indexed by reel first and then by line, matching the loops below.
            if (_gameStateMachine.CurrentResponse.ViewReels != null &&
                _gameStateMachine.CurrentResponse.ViewReels.Any(r => r.Contains(2)))
            {
                for (var r = 0; r < ReelEngine.ReelConfig.ReelCount; r++)
                {
                    for (var l = 0; l < ReelEngine.ReelConfig.LineCount; l++)
                    {
                        if (_gameStateMachine.CurrentResponse.ViewReels[r][l] == 2)
                        {
                            var pos = ReelEngine.GetPosition(r, l);
                            // Example: multiplier 3 gives "static_mult" and multiplier 1 gives
                            // "default". Either way the shown value is the multiplier.
                            if (_currentMultiplier > 1)
                            {
                                _valueDescriptions.Add(pos,
                                    new MultiSceneIconValueDescription("icon_mult_txt",
                                        _currentMultiplier,
                                        pos,
                                        "static_mult"));
                            }
                            else
                            {
                                _valueDescriptions.Add(pos,
                                    new MultiSceneIconValueDescription("icon_mult_txt",
                                        _currentMultiplier,
                                        pos,
                                        "default"));
                            }
                        }
                   }
                }
            }
            
            if (response.SpecialSymbolGroups is null ||
                !response.SpecialSymbolGroups.Any(spec =>
                    currentConfig.SpecGroupTypeNames.Contains(spec.Type)))
            {
                return;
            }

            var specGroups = response.SpecialSymbolGroups.Where(g =>
                currentConfig.SpecGroupTypeNames.Contains(g.Type));
            foreach (var specGroup in specGroups)
            {
                var pos = specGroup.Positions.FirstOrDefault() ?? 0;
                // Removing the entry first lets a jackpot label replace a multiplier label added
                // above at the same position.
                if (_valueDescriptions.ContainsKey(pos))
                {
                    _valueDescriptions.Remove(pos);
                }

                _valueDescriptions.Add(pos,
                    new MultiSceneIconValueDescription("icon_txt", specGroup.TotalJackPotWin, pos,
                        specGroup.SubType));
            }
        }

        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var position = ReelEngine.GetPosition(reel, line);
            var bet = _slotSession.TotalBet;
            var currentConfig = GetIconWithValuesConfig();
            // Falls back to the base description unless IconWithValueConfigs exists and drawId is
            // either configured or 2. Drawable 2 always takes the multiplier branch, even when it
            // is configured.
            if (currentConfig.IconWithValueConfigs is null ||
                !(currentConfig.IconWithValueConfigs.ContainsKey(drawId) || drawId == 2) )
                return base.GetFakeValueDescription(reel, line, drawId);
            if(drawId != 2)
            {
                var valueConfig = currentConfig.IconWithValueConfigs[drawId];
                var value = 0d;
                if (valueConfig.Values != null && valueConfig.Values.Count > 0)
                {
                    // The upper bound of Next is exclusive, so any index of Values can be picked.
                    // A null or empty list leaves the value at 0.
                    value = valueConfig.Values[_rand.Next(0, valueConfig.Values.Count)];
                }

                // The state list must be non-empty when UseSubTypeForState is set.
                var subType = valueConfig.UseSubTypeForState
                    ? valueConfig.PossibleIconStates[_rand.Next(0, valueConfig.PossibleIconStates.Count)]
                    : "default";

                // Example: with Values [1, 2, 5], a pick of 5 and TotalBet 10 gives 50 when
                // ShouldBeMultipliedByBet is set, and 5 otherwise.
                return valueConfig.ShouldBeMultipliedByBet
                    ? new MultiSceneIconValueDescription("icon_txt",
                        value * bet, position, subType)
                    : new MultiSceneIconValueDescription("icon_txt", value, position, subType);
            }
            else
            {
                if (_currentMultiplier > 1)
                {
                    return new MultiSceneIconValueDescription("icon_mult_txt",
                        _currentMultiplier,
                        position,
                        "static_mult");
                }
                else
                {
                    return new MultiSceneIconValueDescription("icon_mult_txt",
                        _currentMultiplier,
                        position,
                        "default");
                }
            }
        }
    }
}
