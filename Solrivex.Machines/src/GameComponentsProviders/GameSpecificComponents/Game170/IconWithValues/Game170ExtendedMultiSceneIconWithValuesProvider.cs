/*
 * Supplies Game170 icon values, the prizes shown on value-carrying symbols. When the state machine
 * enters Init, it attaches IconValue and NeedUpdate components to stopped icons: real amounts from
 * the response's configured spec groups when any exist, otherwise random fake values. SetIconPrice
 * rebuilds the per-position descriptions from those groups on each response, and
 * GetFakeValueDescription draws a random value and a weighted random label. The config switches to
 * a named free-spins config during free spins, and the two registered systems place and then
 * render the values.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Api;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using ReelEngine.GameConfig;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.IconWithValues
{
    internal class Game170ExtendedMultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        private readonly IGameConfig _gameConfig;
        private readonly SlotSession _slotSession;
        private readonly Random _rand = new Random();

        /// <summary>
        /// Cumulative upper bounds paired by index with _states; GetState picks the first label
        /// whose bound exceeds a draw below the largest bound.
        /// </summary>
        private readonly List<int> _chances = new List<int>
        { 984536, 6002189, 19962591, 49677742, 102399716, 820973226 };
        private readonly List<string> _states = new List<string>
        { "grand", "mega", "major", "minor", "mini", "coins" };

        public Game170ExtendedMultiSceneIconWithValuesProvider(ServiceContainer container)
            : base(container)
        {
            _gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
            _slotSession = container.GetService<SlotSession>();

            // Subscribed once here, so initial values are attached on every entry to Init for this
            // provider's lifetime.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
        }

        protected override void CreateSystems()
        {
            // The update orders run value placement just after the engine's placement step and
            // value rendering just before its render step.
            new MultiSceneIconWithValuesPlacementSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, this) { UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 1 }.Register();

            new Game170MultiSceneIconWithValuesRenderSystem(ReelEngine.EntityEngine,
                IconResourceProvider, ReelEngine.EntityCacheHolder, this, ReelEngine.AnimatedIconsOnPlacment, ReelEngine.AnimNameOnPlacment)
            { UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder - 1 }.Register();
        }

        private void AddInitValuesToIcons()
        {
            var config = GetIconWithValuesConfig();
            if (config?.IconWithValueConfigs == null)
                return;
            var response = _gameStateMachine.CurrentResponse;
            // Fake values are used only when no spec group of a configured type is present; if
            // even one is, only the positions named by such groups get values and every other icon
            // is left without one.
            if (response.SpecialSymbolGroups == null || config.SpecGroupTypeNames == null ||
                !response.SpecialSymbolGroups.Any(g => config.SpecGroupTypeNames.Contains(g.Type)))
                for (uint reelIndex = 0; reelIndex < ReelEngine.ReelConfig.ReelCount; reelIndex++)
                {
                    for (var lineIndex = 0; lineIndex < ReelEngine.ReelConfig.LineCount; lineIndex++)
                    {
                        var cell = ReelEngine.GetReelStopedEntities((int)reelIndex, lineIndex, true)?.FirstOrDefault();
                        if (cell == null)
                            continue;
                        // Only icons whose drawable index has an entry in IconWithValueConfigs
                        // receive a fake value.
                        var drawableIndex = cell.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        if (!config.IconWithValueConfigs.ContainsKey(drawableIndex))
                            continue;
                        var fakePriceDes = GetFakeValueDescription((int)reelIndex, lineIndex, drawableIndex);
                        cell.AddComponent("IconValue", fakePriceDes);
                        cell.AddComponent("NeedUpdate", true);
                    }
                }
            else
            {
                var specGroups = response.SpecialSymbolGroups.Where(g => config.SpecGroupTypeNames.Contains(g.Type));
                foreach (var specGroup in specGroups)
                {
                    // A group with no positions or a null first one targets position 0.
                    var position = specGroup.Positions.FirstOrDefault() ?? default(int);

                    var targetIcon = ReelEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();
                    // Non-jackpot and "jp" groups show TotalJackPotWin, with null read as 0;
                    // "jpCoins" groups show their last per-position win instead.
                    var amount = specGroup.TotalJackPotWin ?? default(double);
                    var configEntryName = "coins";
                    if (specGroup.SubType == "jpCoins")
                    {
                        configEntryName = Game170ResponseHelper.JpMap[specGroup.CollectCount ?? default(int)] + "JP";
                        amount = specGroup.PositionsWin.LastOrDefault() ?? default(double);
                    }
                    else if (specGroup.SubType == "jp")
                        configEntryName = Game170ResponseHelper.JpMap[specGroup.CollectCount ?? default(int)];
                    var ivd = new MultiSceneIconValueDescription("win_txt", amount, position, configEntryName);
                    targetIcon.AddComponent("IconValue", ivd);
                    targetIcon.AddComponent("NeedUpdate", true);
                }
            }
        }

        /// <summary>
        /// Uses the base config outside free spins and on the response whose free-spins event is
        /// "started"; later free-spin responses use the named config for FreeSpinsInfo.Name,
        /// falling back to the base config when that name has none.
        /// </summary>
        protected virtual IIconWithValuesConfig GetIconWithValuesConfig()
        {
            IIconWithValuesConfig res = _gameConfig.IconWithValuesConfig;
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") return _gameConfig.IconWithValuesConfig;
            var namedConfig = _gameConfig.GetNamedConfig(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
            return namedConfig == null ? res : namedConfig.IconWithValuesConfig;
        }

        protected override void SetIconPrice()
        {
            var config = GetIconWithValuesConfig();
            // Returns without touching _valueDescriptions when the config lacks icon entries or
            // spec group names, or when the response has no matching group.
            if (config?.IconWithValueConfigs == null || config?.SpecGroupTypeNames == null)
                return;
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null ||
                !response.SpecialSymbolGroups.Any(spec => config.SpecGroupTypeNames.Contains(spec.Type)))
                return;
            var specGroups = response.SpecialSymbolGroups.Where(g => config.SpecGroupTypeNames.Contains(g.Type));
            foreach (var specGroup in specGroups)
            {
                var position = specGroup.Positions.FirstOrDefault() ?? default(int);

                // The old entry is removed first because Dictionary.Add throws on an existing key;
                // when two groups share a position, the later one wins. Positions not named in
                // this response are not removed here.
                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }
                var configEntryName = "coins";
                // Unlike the Init path, a null TotalJackPotWin stays null here rather than
                // becoming 0.
                double? amount = specGroup.TotalJackPotWin;
                switch (specGroup.SubType)
                {
                    case "jpCoins":
                        configEntryName = Game170ResponseHelper.JpMap[specGroup.CollectCount ?? default(int)] + "JP";
                        amount = specGroup.PositionsWin.LastOrDefault() ?? default(double);
                        break;
                    case "jp":
                        configEntryName = Game170ResponseHelper.JpMap[specGroup.CollectCount ?? default(int)];
                        break;
                }
                var ivd = new MultiSceneIconValueDescription("win_txt", amount, position, configEntryName);

                _valueDescriptions.Add(position, ivd);
            }
        }

        /// <summary>
        /// Falls back to the base class when the icon has no value config. The value is picked
        /// uniformly from Values, or 0 when there are none, then multiplied by TotalBet if the
        /// config says so: Values [5, 10, 20] with index 1 drawn and a bet of 2 gives 20.
        /// </summary>
        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            int position = ReelEngine.GetPosition(reel, line);
            double sessionBet = _slotSession.TotalBet;
            IIconWithValuesConfig config = GetIconWithValuesConfig();
            if (config.IconWithValueConfigs == null || !config.IconWithValueConfigs.ContainsKey(drawId))
                return base.GetFakeValueDescription(reel, line, drawId);
            IIconWithValueConfig iconConfig = config.IconWithValueConfigs[drawId];
            double value = 0;
            if (iconConfig.Values != null && iconConfig.Values.Count > 0)
            {
                value = (double)iconConfig.Values[_rand.Next(0, iconConfig.Values.Count)];
            }
            // The label is drawn independently of the value, so a fake jackpot label can carry any
            // configured amount.
            string state = GetState();
            return iconConfig.ShouldBeMultipliedByBet
                ? new MultiSceneIconValueDescription("win_txt", value * (double)sessionBet, position, state)
                : new MultiSceneIconValueDescription("win_txt", (double)value, position, state);
        }

        private string GetState()
        {
            // Draws in [0, 820973226) and returns the first state whose bound is above the draw:
            // 500000 gives "grand", 5000000 gives "mega", and any draw of 102399716 or more gives
            // "coins".
            var rand = _rand.Next(0, _chances.Max());
            var resState = "coins";
            for (var i = 0; i < _chances.Count; i++)
            {
                if (rand >= _chances[i]) continue;
                resState = _states[i];
                break;
            }
            return resState;
        }
    }
}
