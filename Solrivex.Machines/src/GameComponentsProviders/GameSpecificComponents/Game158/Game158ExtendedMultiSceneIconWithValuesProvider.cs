/*
 * Attaches displayed values to special icons on the reels, either from the current spin response
 * or as random placeholder values taken from the game config. The constructor hooks
 * AddInitValuesToIcons to the state machine's Init state. That method and SetIconPrice both take
 * their configuration from GetIconWithValuesConfig, which switches to a named per-session config
 * while a free-spin session is running. When the response has special symbol groups whose type is
 * listed in that config, the values are the groups' TotalJackPotWin. Otherwise, entities with
 * drawable index 14 get placeholder values from GetFakeValueDescription.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Entities;
using reelengine.pcl.src.GameConfig;
using reelengine.pcl.src.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158
{
    internal class Game158ExtendedMultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        private readonly IGameConfig _gameConfig;
        private readonly SlotSession _slotSession;
        /// <summary>
        /// Shared by both random picks in GetFakeValueDescription, so placeholder values change
        /// between calls.
        /// </summary>
        private Random _rand = new Random();


        public Game158ExtendedMultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
            _slotSession = container.GetService<SlotSession>();

            // The handler runs each time the state machine enters Init, and it reads
            // CurrentResponse at that moment.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
        }

        private void AddInitValuesToIcons()
        {
            var currentConfig = GetIconWithValuesConfig();
            if (currentConfig == null || currentConfig.IconWithValueConfigs == null)
                return;
            
            var currentGsmResponse = _gameStateMachine.CurrentResponse;
            
            // The placeholder path is used when the response has no groups, the config names no
            // group types, or no group type matches.
            if (currentGsmResponse.SpecialSymbolGroups == null || currentConfig.SpecGroupTypeNames == null ||
                !currentGsmResponse.SpecialSymbolGroups.Any(g => currentConfig.SpecGroupTypeNames.Contains(g.Type)))
            {
                for (var reel = 0 ;reel < ReelEngine.ReelConfig.ReelCount; reel++)
                {
                    // The row index starts at -1, so one row above the visible lines is filled
                    // too.
                    for (var line = -1; line < ReelEngine.ReelConfig.LineCount; line++)
                    {
                        var entity = ReelEngine.GetStopedEntities(reel, line, true).FirstOrDefault();
                        if (entity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 14)
                        {
                            var valueDesc = GetFakeValueDescription(reel, line, 14);
                            entity.AddComponent("IconValue", valueDesc);
                            entity.AddComponent("NeedUpdate", true);
                        }
                    }
                }
            }
            else
            {
                var specSymbols = currentGsmResponse.SpecialSymbolGroups
                    .Where(g => currentConfig.SpecGroupTypeNames.Contains(g.Type));

                foreach (var spec in specSymbols)
                {
                    // An empty or null first position becomes position 0 through
                    // GetValueOrDefault.
                    var position = spec.Positions.FirstOrDefault().GetValueOrDefault();
                    var entity = ReelEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();
                    
                    // A missing jackpot win is shown as 0 on this path, while SetIconPrice passes
                    // the nullable value through as it is.
                    var winValue = spec.TotalJackPotWin.GetValueOrDefault();
                    
                    var valueDesc =new MultiSceneIconValueDescription("icon_txt", winValue, position, spec.SubType); 
                    
                    entity.AddComponent("IconValue", valueDesc);
                    entity.AddComponent("NeedUpdate", true);
                }
            }
        }

        /// <summary>
        /// During a free-spin session whose event is not "started", the config is looked up by
        /// FreeSpinsInfo.Name. If no named config exists, the base config is used. A named config
        /// whose IconWithValuesConfig is null makes the callers return early.
        /// </summary>
        protected virtual IIconWithValuesConfig GetIconWithValuesConfig()
        {
            var baseConfig = _gameConfig.IconWithValuesConfig;
            var currentGsmResponse = _gameStateMachine.CurrentResponse;

            if (currentGsmResponse.IsFreeSpins && currentGsmResponse.FreeSpinsInfo.Event != "started")
            {
                var spinConfig = _gameConfig.GetNamedConfig(currentGsmResponse.FreeSpinsInfo.Name);
                if (spinConfig == null)
                    return baseConfig;

                return spinConfig.IconWithValuesConfig;
            }

            return _gameConfig.IconWithValuesConfig;
        }

        /// <summary>
        /// Fills _valueDescriptions with one entry per matching special group, keyed by the group's
        /// first position. It returns without changes when the config lacks values, the config
        /// lacks group names, or no group matches.
        /// </summary>
        protected override void SetIconPrice()
        {
            var currentConfig = GetIconWithValuesConfig();

            if (currentConfig == null || currentConfig.IconWithValueConfigs == null ||
                currentConfig.SpecGroupTypeNames == null)
                return;

            var currentGsmResponse = _gameStateMachine.CurrentResponse;

            if (currentGsmResponse.SpecialSymbolGroups == null ||
                !currentGsmResponse.SpecialSymbolGroups.Any(spec => currentConfig.SpecGroupTypeNames.Contains(spec.Type)))
                return;

            var specSymbols = currentGsmResponse.SpecialSymbolGroups
                .Where(g => currentConfig.SpecGroupTypeNames.Contains(g.Type));

            foreach (var spec in specSymbols)
            {
                var pos = spec.Positions.FirstOrDefault().GetValueOrDefault();

                // If an entry for the position already exists, it is removed before Add, so the
                // latest group for a position replaces the earlier one.
                if (_valueDescriptions.ContainsKey(pos))
                {
                    _valueDescriptions.Remove(pos);
                }
                _valueDescriptions.Add(pos, new MultiSceneIconValueDescription("icon_txt", spec.TotalJackPotWin, pos, spec.SubType));
            }
        }

        /// <summary>
        /// Builds a placeholder value for one cell. If the config has no entry for drawId, the base
        /// implementation is used. Otherwise a random value is picked from Values and multiplied by
        /// TotalBet when ShouldBeMultipliedByBet is set. For example, a picked value of 2 with
        /// TotalBet 0.5 gives 1.0. The state is a random PossibleIconStates entry when
        /// UseSubTypeForState is set, and "default" otherwise.
        /// </summary>
        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var position = ReelEngine.GetPosition(reel, line);

            var totalBet = _slotSession.TotalBet;
            var currentConfig = GetIconWithValuesConfig();
            if (currentConfig.IconWithValueConfigs == null || !currentConfig.IconWithValueConfigs.ContainsKey(drawId))
                return base.GetFakeValueDescription(reel, line, drawId);

            var entityValueConfig = currentConfig.IconWithValueConfigs[drawId];

            // Stays 0 when Values is null or empty.
            double val = 0;
            if (entityValueConfig.Values != null && entityValueConfig.Values.Count > 0)
            {
                val = entityValueConfig.Values[_rand.Next(0, entityValueConfig.Values.Count-1)];
            }

            var state = entityValueConfig.UseSubTypeForState ? entityValueConfig.PossibleIconStates[_rand.Next(0, entityValueConfig.PossibleIconStates.Count-1)] : "default";

            if (entityValueConfig.ShouldBeMultipliedByBet)
                return new MultiSceneIconValueDescription("icon_txt", val * totalBet, position, state);

            return new MultiSceneIconValueDescription("icon_txt", val, position, state);
        }
    }
}
