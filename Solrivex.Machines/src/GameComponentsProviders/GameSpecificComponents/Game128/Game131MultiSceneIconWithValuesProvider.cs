/*
 * Fills the text nodes on value-bearing icons for this game. On each entry to the Init state, it
 * writes values from "SymbolPrice" groups in the current response onto the matching icons. When
 * there are no such groups, it writes random placeholders on a draw-id-11 icon instead.
 * GetFakeValueDescription supplies random values per draw id, and SetIconPrice rebuilds
 * _valueDescriptions by position from the same groups. One shared Random and the base class's
 * state machine and engine serve all three paths.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128
{
    internal class Game131MultiSceneIconWithValuesProvider: MultiSceneIconWithValuesProvider
    {
        SlotSession _slotSession;
        MultiSceneReelsEngineV2 _reelsEngine;
        /// <summary>
        /// One instance is shared by the init placeholders and the fake values. Next(a, b) excludes
        /// b, so Next(2, 5) gives 2, 3 or 4.
        /// </summary>
        private System.Random _rand = new System.Random();
        public Game131MultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _slotSession = container.GetService<SlotSession>();
            // Subscribing here makes AddInitValuesToIcons run every time the Init state is
            // entered, not just once.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
            // The "as" cast gives null for any other engine type. Only the SymbolPrice path below
            // uses this typed reference.
            _reelsEngine = ReelEngine as MultiSceneReelsEngineV2;
        }

        private void AddInitValuesToIcons()
        {
            var currentResponse = _gameStateMachine.CurrentResponse;
            var prevResponse = _gameStateMachine.PreviousResponse;

            // Without SymbolPrice groups, only the first entity with draw id 11 gets texts, each a
            // random 2 to 4, and the method returns early.
            if (currentResponse.SpecialSymbolGroups == null ||
                !currentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice"))
            {
                var bonusDrawId = 11;
                var bonusEntity = ReelEngine.IconAnimationHelper.GetEntities(bonusDrawId).FirstOrDefault();
                if (bonusEntity.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
                {
                    var icon = bonusEntity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));

                    var nodes = icon.FindAllById<BitmapTextNode>("icon_txt");

                    if (nodes != null && nodes.Any())
                        foreach (var node in nodes)
                        {
                            node.Text = _rand.Next(2, 5).ToString();
                        }
                }

                return;
            }
                
            var specialSymbolGroups =  currentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
            foreach (var group in specialSymbolGroups)
            {
                // Each group uses only its first position. An empty or null first entry becomes
                // position 0 through GetValueOrDefault.
                var position = group.Positions.FirstOrDefault().GetValueOrDefault();
                var line = group.Positions.FirstOrDefault().GetValueOrDefault();
                var icon = ReelEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();
                if (icon.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
                {
                    // The icon is put into its "default" state before its texts are written.
                    _reelsEngine.SwitchIconToState(icon, "default");
                    var iconNode = icon.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));

                    var nodes = iconNode.FindAllById<BitmapTextNode>("icon_txt");

                    if (nodes != null && nodes.Any())
                        foreach (var node in nodes)
                        {
                            // A null TotalJackPotWin is shown as 0. Every "icon_txt" node on the
                            // icon gets the same formatted text.
                            node.Text = NumberFormatter.FormatLongCoins1K((group.TotalJackPotWin).GetValueOrDefault(), false, 0);
                        }
                }


            }



        }


        /// <summary>
        /// Returns a description for eight draw ids. Ids 18, 23, 28 and 34 get a random 1 to 9
        /// times TotalBet; with a bet of 20, that is 20 to 180. Ids 14, 19, 24 and 30 get an
        /// unscaled 2 to 4.
        /// </summary>
        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var position = ReelEngine.GetPosition(reel, line);
            var bet = _slotSession.TotalBet;
            switch (drawId)
            {
                case 18:
                    return new MultiSceneIconValueDescription("icon_txt", ( _rand.Next(1, 10) * bet), position,
                        "default");
                case 23:
                    return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(1, 10) * bet), position,
                        "default");
                case 28:
                    return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(1, 10) * bet), position,
                        "default");
                case 34:
                    return new MultiSceneIconValueDescription("icon_txt", (_rand.Next(1, 10) * bet), position,
                        "default");
                case 14:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(2, 5), position,
                        "default");
                case 19:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(2, 5), position,
                        "default");
                case 24:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(2, 5), position,
                        "default");
                case 30:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(2, 5), position,
                        "default");
            }

            // Any other draw id yields null, meaning no fake value.
            return null;
        }

        protected override void SetIconPrice()
        {
            var currentResponse = _gameStateMachine.CurrentResponse;
            var prevResponse = _gameStateMachine.PreviousResponse;

            // A response without SymbolPrice groups leaves the existing descriptions as they are.
            if (currentResponse.SpecialSymbolGroups == null ||
                !currentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice"))
                return;

            var specialSymbolGroups =
                currentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");

            foreach (var group in specialSymbolGroups)
            {
                var position = group.Positions.FirstOrDefault().GetValueOrDefault();
                // Because Add below runs unconditionally, removing an existing entry first lets
                // the new description replace it when two groups share a position.
                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                
                }
                _valueDescriptions.Add(position, new MultiSceneIconValueDescription("icon_txt", group.TotalJackPotWin,
                    position, "default"));
            }
        }
    }
}
