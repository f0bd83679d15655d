/*
 * Shows prize amounts on prize symbols. When the state machine starts entering Init, it reads
 * every "prize" special symbol group from CurrentResponse. For each group it switches the first
 * icon at the group's first position to its "default" state and writes the group's TotalJackPotWin
 * into all of that icon's "icon_txt" text nodes. SetIconPrice stores the same values in the shared
 * _valueDescriptions dictionary, keyed by position. GetFakeValueDescription returns random
 * placeholder values by draw id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game134
{
    class Game134MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        private SlotSession _slotSession;
        private MultiSceneReelsEngineV2 _reelsEngine;
        private Random _rand = new Random();

        public Game134MultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _slotSession = container.GetService<SlotSession>(); 
            // Runs AddInitValuesToIcons each time the state machine begins entering Init.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
            // The as-cast leaves this null when ReelEngine is not a MultiSceneReelsEngineV2.
            // AddInitValuesToIcons calls SwitchIconToState through it.
            _reelsEngine = ReelEngine as MultiSceneReelsEngineV2;
        }

        private void AddInitValuesToIcons()
        {
            var prevSpinResponse = _gameStateMachine.CurrentResponse;
            var currentSpinResponse = _gameStateMachine.PreviousResponse;

            // Returns without touching any icon when the response has no groups, or no group of
            // type "prize".
            if (prevSpinResponse.SpecialSymbolGroups == null ||
               !prevSpinResponse.SpecialSymbolGroups.Any(g => g.Type == "prize"))
            {
                return;
            }

            var jackpotGroups = prevSpinResponse.SpecialSymbolGroups.Where(g => g.Type == "prize");

            foreach (var group in jackpotGroups)
            {
                // Falls back to position 0 when a group has no positions or its first position is
                // null.
                int position = group.Positions.FirstOrDefault() ?? 0;
                int id = group.Positions.FirstOrDefault() ?? 0;
                var entities = ReelEngine.IconAnimationHelper.GetEntities(position);
                var icon = entities.FirstOrDefault();

                // Only an icon that carries an IconNode component is switched and given text.
                if (icon.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
                {
                    _reelsEngine.SwitchIconToState(icon, "default");
                    var node = icon.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                    var textNodes = node.FindAllById<BitmapTextNode>("icon_txt");
                    if (textNodes != null && textNodes.Any())
                    {
                        // Every "icon_txt" node gets the same formatted text. A missing
                        // TotalJackPotWin shows as 0.
                        foreach (var textNode in textNodes) textNode.Text = NumberFormatter.FormatLongCoins1K(group.TotalJackPotWin.GetValueOrDefault());
                    }
                }
            }
        }


        /// <summary>
        /// Draw ids 19 to 26 get random placeholder values, and any other id returns null.
        /// Random.Next excludes its upper bound, so id 19 gives 5 to 9 and ids 23 to 26 give 2 to
        /// 4. Ids 20 to 22 give 1 to 9 times the total bet, for example 4 times a bet of 2.5 gives
        /// 10.
        /// </summary>
        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var Position = ReelEngine.GetPosition(reel, line);
            double currentBet = _slotSession.TotalBet;
            switch (drawId)
            {
                case 19: return new MultiSceneIconValueDescription("icon_txt", _rand.Next(5, 10), Position);
                case 20: return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1, 10) * currentBet, Position);
                case 21: return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1, 10) * currentBet, Position);
                case 22: return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1, 10) * currentBet, Position);
                case 23: return new MultiSceneIconValueDescription("icon_txt", _rand.Next(2, 5), Position);
                case 24: return new MultiSceneIconValueDescription("icon_txt", _rand.Next(2, 5), Position);
                case 25: return new MultiSceneIconValueDescription("icon_txt", _rand.Next(2, 5), Position);
                case 26: return new MultiSceneIconValueDescription("icon_txt", _rand.Next(2, 5), Position);
            }

            return null;
        }

        protected override void SetIconPrice()
        {
            var prevSpinResponse = _gameStateMachine.CurrentResponse;
            var currentSpinResponse = _gameStateMachine.PreviousResponse;

            // With no groups, or no "prize" group, the existing value descriptions are left as
            // they are.
            if (prevSpinResponse.SpecialSymbolGroups == null ||
               !prevSpinResponse.SpecialSymbolGroups.Any(g => g.Type == "prize"))
            {
                return;
            }

            var jackpotGroups = prevSpinResponse.SpecialSymbolGroups.Where(g => g.Type == "prize");

            foreach (var group in jackpotGroups)
            {
                int position = group.Positions.FirstOrDefault() ?? 0;
                // Removing the old entry first stops Add from throwing on a duplicate key. A later
                // group at the same position therefore replaces the earlier value.
                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }
                _valueDescriptions.Add(position, new MultiSceneIconValueDescription("icon_txt", group.TotalJackPotWin, position));      
            }
        }
    }
}
