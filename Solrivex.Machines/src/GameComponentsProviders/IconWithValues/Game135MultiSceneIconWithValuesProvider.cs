/*
 * Puts jackpot-win text on SymbolPrice icons, both directly when the game state machine enters
 * Init and as stored descriptions after spins. On Init, each group's first cell is matched to the
 * first entity there; if it has an icon node, a single-scene node is swapped in once, every
 * "winText" text node gets the formatted win, and the node's state machine is sent "static".
 * SetIconPrice stores one description per cell aimed at "winText", carrying the group's sub-type.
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
    class Game135MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        SlotSession _slotSession;
        Random _rand = new Random();
        public Game135MultiSceneIconWithValuesProvider(Pulse.ServiceContainer container) : base(container)
        {
            _slotSession = container.GetService<SlotSession>();

            // Runs on each entry into Init against the response current at that moment.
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
                int reel = scGroup.Positions[0] ?? 0;
                int pos = scGroup.Positions.FirstOrDefault() ?? 0;

                // The first position of the group is the symbol's cell, which GetEntities splits
                // into reel and line; only the first entity found there is changed.
                Entity entity = this.ReelEngine.IconAnimationHelper.GetEntities(reel).FirstOrDefault();
                if (entity.HasComponent<Pulse.Scene.Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
                {

                    // The LoadSingleScene flag limits the swap to once per entity; both flags are
                    // added together.
                    if (!entity.HasComponent<bool>(ReelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                    {


                        // The drawable index picks the node name, e.g. index 4 asks for "icon_4";
                        // the first match is used.
                        var iconNode1 = _iconResourceProvider.GetIconNodes($"icon_{entity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"))}").FirstOrDefault();

                        entity.Set<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"), iconNode1);
                        entity.AddComponent<bool>("LoadSingleScene", true);
                        entity.AddComponent<bool>("UnloadSingleScene", true);
                    }


                    // Read back from the entity, so this is the swapped node or the one it already
                    // had.
                    var iconNode = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                    var valueNodes = iconNode.FindAllById<BitmapTextNode>("winText");
                    if (valueNodes != null && valueNodes.Any())
                    {
                        foreach (var node in valueNodes)
                        {
                            // A null jackpot win is shown as 0.
                            node.Text = Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(scGroup.TotalJackPotWin ?? 0, false, 0);
                        }

                        // Sent only when a "winText" node exists; here the event is the fixed
                        // "static", not the group's sub-type.
                        iconNode.StateMachine.SendEvent(new ParamEvent<string>("static"));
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
                _valueDescriptions.Add(pos, new MultiSceneIconValueDescription("winText", scGroup.TotalJackPotWin, pos, scGroup.SubType));
            }
        }
    }
}
