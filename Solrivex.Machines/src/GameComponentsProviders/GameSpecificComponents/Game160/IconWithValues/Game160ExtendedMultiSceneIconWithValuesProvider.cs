/*
 * Attaches value labels to value-carrying reel icons. When the state machine enters its init
 * state, AddInitValuesToIcons puts an "IconValue" description and a true "NeedUpdate" flag on
 * stopped icon entities. If the current response has no special symbol group of a configured type,
 * those are random placeholders for drawable index 14; otherwise they are server values from the
 * matching groups and from the "LinkUnGroup" positions. SetIconPrice rebuilds the inherited
 * _valueDescriptions entries keyed by position, and GetFakeValueDescription makes random config
 * values. GetIconWithValuesConfig gives all three paths the same config for a response.
 * CreateSystems registers the placement and render systems that turn these components into visible
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.TotalWin;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.IconWithValues
{
    class Game160ExtendedMultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        private readonly IGameConfig _gameConfig;
        private readonly SlotSession _slotSession;

        /// <summary>
        /// Seeded once per provider and shared by every GetFakeValueDescription call to pick a
        /// random entry from a config's Values list.
        /// </summary>
        private Random _rand = new Random();

        public Game160ExtendedMultiSceneIconWithValuesProvider(ServiceContainer container)
            : base(container)
        {
            _gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
            _slotSession = container.GetService<SlotSession>();

            // Initial values are applied each time the init state is entered, reading whatever
            // CurrentResponse holds at that moment.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
        }

        protected override void CreateSystems()
        {
            var placmentSys = new MultiSceneIconWithValuesPlacementSystem(ReelEngine.EntityEngine,
                IconResourceProvider, ReelEngine.EntityCacheHolder, this);
            // One step after the engine's placement order, so this system runs right after the
            // engine places icons.
            placmentSys.UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 1;
            placmentSys.Register();

            var renderSys = new Game160MultiSceneIconWithValuesRenderSystem(ReelEngine.EntityEngine, IconResourceProvider,
                ReelEngine.EntityCacheHolder, this, ReelEngine.AnimatedIconsOnPlacment, ReelEngine.AnimNameOnPlacment);
            // One step before the engine's render order, so value text and states are set before
            // the engine renders.
            renderSys.UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.RenderUpdateOrder - 1;
            renderSys.Register();
        }

        private void AddInitValuesToIcons()
        {
            var config = GetIconWithValuesConfig();

            // Without a config, icons keep whatever value components they already had.
            if (config == null || config.IconWithValueConfigs == null) return;

            var response = _gameStateMachine.CurrentResponse;
            // The placeholder branch runs when the response has no groups, no type names are
            // configured, or no group matches a configured type.
            if (response.SpecialSymbolGroups == null || config.SpecGroupTypeNames == null ||
                !response.SpecialSymbolGroups
                    .Any(g => config.SpecGroupTypeNames.Contains(g.Type)))
            {
                for (int reel = 0; reel < ReelEngine.ReelConfig.ReelCount; reel++)
                {
                    // Row index -1 is visited in addition to rows 0 to LineCount - 1, so the extra
                    // row also gets placeholders.
                    for (int line = -1; line < ReelEngine.ReelConfig.LineCount; line++)
                    {
                        // Assumes a stopped entity exists at every visited reel and row, since the
                        // result is used without a null check.
                        var iconEntity = ReelEngine.GetStopedEntities(reel, line, true).FirstOrDefault();

                        int draw = iconEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        // Icons with any other drawable index are left untouched in this branch.
                        if (draw == 14)
                        {
                            var description = GetFakeValueDescription(reel, line, 14);
                            iconEntity.AddComponent("IconValue", description);
                            iconEntity.AddComponent("NeedUpdate", true);
                        }
                    }
                }
                return;
            }

            var groups = response.SpecialSymbolGroups.Where(g => config.SpecGroupTypeNames.Contains(g.Type));


            foreach (var group in groups)
            {
                // Only the first position of each group is labelled, and an empty Positions list
                // falls back to the default position value.
                var pos = group.Positions.FirstOrDefault().GetValueOrDefault();
                var entities = ReelEngine.IconAnimationHelper.GetEntities(pos);
                var iconEntity = entities.FirstOrDefault();
                // A missing jackpot total becomes 0, which is the value used unless the bonus case
                // below replaces the description.
                var placeholder = group.TotalJackPotWin.GetValueOrDefault();
                var description = new MultiSceneIconValueDescription(
                    "icon_txt",
                    placeholder,
                    pos, "default");

                var draw = iconEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                // For drawable indexes 15 to 19, a nonzero first PositionsWin replaces the value
                // and selects "default_bonus". For example, TotalJackPotWin 500 and PositionsWin
                // [200] give 200 with "default_bonus", while PositionsWin [0] keeps 500 with
                // "default".
                switch (draw)
                {
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                        {
                            placeholder = group.PositionsWin.FirstOrDefault().GetValueOrDefault();
                            if (placeholder != 0)
                                description = new MultiSceneIconValueDescription(
                                    "icon_txt",
                                    placeholder,
                                    pos, "default_bonus");
                            break;
                        }
                }

                // NeedUpdate set to true makes the render system rewrite the text and send the
                // state on its next pass.
                iconEntity.AddComponent("IconValue", description);
                iconEntity.AddComponent("NeedUpdate", true);
            }

            // Positions in the "LinkUnGroup" group get a zero value with the "default_2" state,
            // whether or not any configured group matched.
            var noWinGroup = response.SpecialSymbolGroups
                .FirstOrDefault(g => g.Type == "LinkUnGroup");

            if (noWinGroup != null && noWinGroup.Positions != null)
            {
                foreach (var pos in noWinGroup.Positions)
                {
                    var entities = ReelEngine.IconAnimationHelper.GetEntities(pos.GetValueOrDefault());
                    var iconEntity = entities.FirstOrDefault();
                    
                    var description = new MultiSceneIconValueDescription(
                        "icon_txt",
                        0,
                        pos, "default_2");

                    iconEntity.AddComponent("IconValue", description);
                    iconEntity.AddComponent("NeedUpdate", true);
                }
            }
        }

        /// <summary>
        /// During free spins past their starting spin, the config named after FreeSpinsInfo.Name is
        /// used, falling back to the base config when no named config exists. Callers must handle a
        /// null result.
        /// </summary>
        protected virtual IIconWithValuesConfig GetIconWithValuesConfig()
        {
            var config = _gameConfig.IconWithValuesConfig;
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                var specConfig = _gameConfig.GetNamedConfig(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
                if (specConfig == null) return config;
                return specConfig.IconWithValuesConfig;
            }
            return _gameConfig.IconWithValuesConfig;
        }

        /// <summary>
        /// Only positions of matching groups are rewritten, and each gets the "default_2" state;
        /// entries for other positions stay as they were.
        /// </summary>
        protected override void SetIconPrice()
        {
            var config = GetIconWithValuesConfig();

            if (config == null || config.IconWithValueConfigs == null || config.SpecGroupTypeNames == null) return;


            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null ||
                !response.SpecialSymbolGroups
                    .Any(spec => config.SpecGroupTypeNames.Contains(spec.Type)))
            {
                return;
            }

            var groups = response.SpecialSymbolGroups
                .Where(g => config.SpecGroupTypeNames.Contains(g.Type));

            foreach (var group in groups)
            {
                // Only the first "LinkPosUpdate" group is consulted; a null SpecialSymbolGroups
                // leaves this null and skips the blank-text case.
                var linkPositionUpdateGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    ?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "LinkPosUpdate");

                // Removing the old entry first keeps the following Add from hitting an existing
                // key when a position is relabelled.
                var pos = group.Positions.FirstOrDefault().GetValueOrDefault();
                // remove old values
                if (_valueDescriptions.ContainsKey(pos))
                {
                    _valueDescriptions.Remove(pos);
                }

                var value = group.TotalJackPotWin;
                // A position listed in the first "LinkPosUpdate" group shows a single space
                // instead of its jackpot total.
                if (linkPositionUpdateGroup != null && linkPositionUpdateGroup.FirstOrDefault() != null && linkPositionUpdateGroup.FirstOrDefault().Positions.Contains(pos))
                {
                    _valueDescriptions.Add(pos, new MultiSceneIconValueDescriptionWithText(
                        "icon_txt",
                        " ",
                        pos, "default_2"));
                }
                else
                    _valueDescriptions.Add(pos, new MultiSceneIconValueDescription(
                        "icon_txt",
                        value,
                        pos, "default_2"));
            }
        }

        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var pos = ReelEngine.GetPosition(reel, line);
            // During ongoing "freeRespin" spins, every fake value is blank text, except on the
            // "started" and "groupSwitched" events.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && 
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched")
            {
                return new MultiSceneIconValueDescriptionWithText("icon_txt",
                    " ",
                    pos, "default_2");
            }

            var bet = _slotSession.TotalBet;
            var config = GetIconWithValuesConfig();
            if (config.IconWithValueConfigs == null ||
                !config.IconWithValueConfigs.ContainsKey(drawId))
            {
                // Drawable indexes without their own config entry get the base class's fake value.
                return base.GetFakeValueDescription(reel, line, drawId);
            }
            var iconValueConfig = config.IconWithValueConfigs[drawId];

            var value = 0d;
            if (iconValueConfig.Values != null && iconValueConfig.Values.Count > 0)
            {
                // The upper bound of Next is exclusive, so the index stays within 0 to Count - 1;
                // an empty or missing list leaves the value at 0.
                value = iconValueConfig.Values[_rand.Next(0, iconValueConfig.Values.Count)];
            }


            var state = "default_2";
            
            // A zero value is shown as a single space rather than a number.
            if (value == 0)
                return new MultiSceneIconValueDescriptionWithText("icon_txt",
                " ",
                pos, state);

            // With bet scaling, config value 5 and a total bet of 10 produce 50.
            if (iconValueConfig.ShouldBeMultipliedByBet)
                return new MultiSceneIconValueDescription("icon_txt",
                    value * bet,
                    pos, state);

            return new MultiSceneIconValueDescription("icon_txt",
                    value,
                    pos, state);
        }
    }
}
