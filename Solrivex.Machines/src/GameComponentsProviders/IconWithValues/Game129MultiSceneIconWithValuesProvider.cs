/*
 * Shows values on SymbolPrice icons in two ways: when the game state machine enters Init it writes
 * text straight into icon nodes, and after spins SetIconPrice stores descriptions for the base
 * provider. On Init, each group's first cell is matched to its first entity; if it has an icon
 * node, a single-scene node is swapped in once and every "win" text node gets the group's
 * formatted jackpot win. SetIconPrice keeps one description per cell, aimed at the same "win"
 * node. GetFakeValueDescription makes a random count for draw id 20 only.
 */
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues
{
    class Game129MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        SlotSession _slotSession;
        Random _rand = new Random();
        public Game129MultiSceneIconWithValuesProvider(Pulse.ServiceContainer container) : base(container)
        {
            _slotSession = container.GetService<SlotSession>();

            // Runs on each entry into Init, using the response current at that moment.
            this._gameStateMachine.Init.Entering += AddInitValuesToIcons;
        }

        private void AddInitValuesToIcons()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            // Without a SymbolPrice group no icon is touched.
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice")) return;

            var scatterGroups = response.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
            foreach (var scGroup in scatterGroups)
            {
                // The first position is the symbol's cell, the same number as pos below;
                // GetEntities splits it into reel and line.
                int reel = scGroup.Positions[0] ?? 0;
                int pos = scGroup.Positions.FirstOrDefault() ?? 0;

                // Only the first entity found at that cell is changed.
                Entity entity = this.ReelEngine.IconAnimationHelper.GetEntities(reel).FirstOrDefault();
                // Entities without an IconNode component are skipped.
                if (entity.HasComponent<Pulse.Scene.Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
                {

                    // The LoadSingleScene flag keeps the swap to once per entity; both flags are
                    // set together.
                    if (!entity.HasComponent<bool>(ReelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                    {


                        // The drawable index picks the node name, e.g. index 3 asks for "icon_3";
                        // the first match is used.
                        var iconNode1 = _iconResourceProvider.GetIconNodes($"icon_{entity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"))}").FirstOrDefault();

                        entity.Set<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"), iconNode1);
                        entity.AddComponent<bool>("LoadSingleScene", true);
                        entity.AddComponent<bool>("UnloadSingleScene", true);
                    }


                    // Read back from the entity, so this is the swapped node or the one it already
                    // had.
                    var iconNode = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
            var valueNodes = iconNode.FindAllById<BitmapTextNode>("win");
                    if (valueNodes != null && valueNodes.Any())
                    {
                        foreach (var node in valueNodes)
                        {
                            // A null jackpot win is shown as 0.
                            node.Text = Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(scGroup.TotalJackPotWin ?? 0, false, 0);
                        }
                    }
                }
            }
        }


        protected override void SetIconPrice()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            // Without a SymbolPrice group _valueDescriptions is left unchanged.
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice")) return;

            var scatterGroups = response.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
            foreach (var scGroup in scatterGroups)
            {
                // No positions, or a null first one, falls back to cell 0.
                int pos = scGroup.Positions.FirstOrDefault() ?? 0;
                // Removing first lets the last group at a cell decide its value.
                if (_valueDescriptions.ContainsKey(pos))
                {
                    _valueDescriptions.Remove(pos);
                }
                // Stored with the group's sub-type as its state and its jackpot win as the value.
                _valueDescriptions.Add(pos, new MultiSceneIconValueDescription("win", scGroup.TotalJackPotWin, pos, scGroup.SubType));
            }
        }


        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            int position = ReelEngine.GetPosition(reel, line);
            double totalBet = _slotSession.TotalBet;
            // Only id 20 is handled; it gives 1 to 4 with the "Free1" state, and any other id
            // gives null.
            switch (drawId)
            {
                case 20:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1, 5), position, "Free1");

            }
            return null;
        }
    }
}
