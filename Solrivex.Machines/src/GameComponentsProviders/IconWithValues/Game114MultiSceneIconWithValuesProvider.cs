using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.NetAPI;
using System;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues
{
    class Game114MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        SlotSession _slotSession;
        Random _rand = new Random();
        public Game114MultiSceneIconWithValuesProvider(Pulse.ServiceContainer container) : base(container)
        {
            _slotSession = container.GetService<SlotSession>();

            // Runs on every entry into Init, reading whatever response is current at that moment.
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
                // The first position is the symbol's cell, which GetEntities splits into reel and
                // line; only the first entity found there is updated.
                int reel = scGroup.Positions[0] ?? 0;
                int pos = scGroup.Positions.FirstOrDefault() ?? 0;

                Entity entity = this.ReelEngine.IconAnimationHelper.GetEntities(reel).FirstOrDefault();
                // Entities without an IconNode component are left as they are.
                if (entity.HasComponent<Pulse.Scene.Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
                {

                    // The LoadSingleScene flag makes the swap happen once per entity; later Init
                    // entries reuse the node already set.
                    if (!entity.HasComponent<bool>(ReelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                    {


                        // The node is looked up by the entity's drawable index, e.g. index 7 asks
                        // for "icon_7", and the first match is used.
                        var iconNode1 = _iconResourceProvider.GetIconNodes($"icon_{entity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"))}").FirstOrDefault();

                        entity.Set<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"), iconNode1);
                        entity.AddComponent<bool>("LoadSingleScene", true);
                        // Both flags are added together, so an entity that was swapped carries
                        // LoadSingleScene and UnloadSingleScene.
                        entity.AddComponent<bool>("UnloadSingleScene", true);
                    }


                    // Read back from the entity, so it is the swapped node or the one the entity
                    // already had.
                    var iconNode = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                    var valueNodes = iconNode.FindAllById<BitmapTextNode>("icon_txt");
                    if (valueNodes != null && valueNodes.Any())
                    {
                        foreach (var node in valueNodes)
                        {
                            // A null jackpot win is shown as 0; every "icon_txt" node in the icon
                            // gets the same text.
                            node.Text = Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(scGroup.TotalJackPotWin ?? 0, false, 0);
                        }

                        // The sub-type goes to the icon's state machine only when at least one
                        // text node was found.
                        iconNode.StateMachine.SendEvent(new ParamEvent<string>(scGroup.SubType));
                        iconNode.StateMachine.SendEvent(new ParamEvent<string>(scGroup.SubType));
                    }
                }
            }
        }





        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            int position = ReelEngine.GetPosition(reel, line);
            double totalBet = _slotSession.TotalBet;
            // Draw ids 20, 50 and 21 run the same logic; any other id gives null.
            switch (drawId)
            {
                // bet
                case 20:
                    // Next(5) gives 0 to 4: 1, 2 and 3 pick minor, mini and major, while 0 and 4
                    // both fall to "Bets", so "Bets" comes up two times in five.
                    int i = _rand.Next(5);
                    switch (i)
                    {
                        case 1:
                            // The amount is 4 to 9 times the total bet, e.g. 5 × 2 = 10.
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "minor");

                        case 2:
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "mini");

                        case 3:
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "major");

                        default:
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "Bets");
                    }

                // bet2
                case 50:
                    int j = _rand.Next(5);
                    switch (j)
                    {
                        case 1:
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "minor");

                        case 2:
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "mini");

                        case 3:
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "major");

                        default:
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "Bets");
                    }

                case 21:
                    int k = _rand.Next(5);
                    switch (k)
                    {
                        case 1:
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "minor");

                        case 2:
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "mini");

                        case 3:
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "major");

                        default:
                            return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(4, 10) * totalBet), position, "Bets");
                    }

            }
            return null;
        }
    }
}
