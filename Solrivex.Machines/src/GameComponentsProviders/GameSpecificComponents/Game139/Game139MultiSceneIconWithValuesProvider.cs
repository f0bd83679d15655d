/*
 * Fills the value text on this game's icons from response special symbol groups of type
 * "SymbolPrice", each keyed by the group's first position. When the Init state is entered,
 * AddInitValuesToIcons writes each group's TotalJackPotWin directly onto the icon's text nodes. It
 * also attaches the value as components. SetIconPrice stores the same descriptions in the
 * inherited _valueDescriptions, and GetFakeValueDescription supplies random values for draw ids 3
 * and 11.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Linq;
using system = System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game139
{
    class Game139MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        /// <summary>
        /// Read only for TotalBet when fake values are generated.
        /// </summary>
        SlotSession _slotSession;
        MultiSceneReelsEngine _reelsEngine;
        protected readonly IIconsSoundModel _iconSoundModel;
        protected readonly IReelSoundModel _reelsSoundModel;
        /// <summary>
        /// A single generator is shared by all fake-value calls.
        /// </summary>
        private system.Random _rand = new system.Random();

        public Game139MultiSceneIconWithValuesProvider(ServiceContainer container)
            : base(container)
        {
            _slotSession = container.GetService<SlotSession>();
            // Applies the values from the response that is current as the Init state is entered.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
            _reelsEngine = ReelEngine as MultiSceneReelsEngine;
            _iconSoundModel = container.GetService<ReelEngine.GameComponentsProviders.IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<ReelEngine.GameComponentsProviders.IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        void AddInitValuesToIcons()
        {
            var cur = _gameStateMachine.CurrentResponse;
            // Responses without any SymbolPrice group leave the icons untouched.
            if (cur.SpecialSymbolGroups == null || !cur.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice")) return;

            var specialGroups = cur.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
            foreach (var group in specialGroups)
            {
                // Only the group's first position is used; a null first entry falls back to
                // position 0.
                var specPosition = group.Positions.FirstOrDefault() ?? 0;
                var pos = group.Positions.FirstOrDefault() ?? 0;

                var entity = ReelEngine.IconAnimationHelper.GetEntities(specPosition).FirstOrDefault();

                // in case we got stuck on the first scene of an icon when restoring
                if (entity.HasComponent<Pulse.Scene.Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
                {
                    _reelsEngine.SwitchIconToState(entity, "default");
                    var node = entity.Get<Pulse.Scene.Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                    // Every "icon_txt" node in the icon shows the win formatted by
                    // FormatLongCoins1K, and a null win is shown as 0.
                    var bitmapTextNodes = node.FindAllById<Pulse.Scene.BitmapTextNode>("icon_txt");

                    if (bitmapTextNodes != null && bitmapTextNodes.Any())
                    {
                        foreach (var bitmapTextNode in bitmapTextNodes)
                        {
                            bitmapTextNode.Text = Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(group.TotalJackPotWin ?? 0, false);
                        }
                    }
                }

                // Besides the direct text, the raw value (possibly null) is attached as IconValue
                // together with a NeedUpdate flag set to true.
                var valueDescription = new MultiSceneIconValueDescription("icon_txt", group.TotalJackPotWin, pos);
                entity.AddComponent("IconValue", valueDescription);
                entity.AddComponent("NeedUpdate", true);
            }
        }

        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            int position = ReelEngine.GetPosition(reel, line);
            var bet = _slotSession.TotalBet;
            switch (drawId)
            {
                case 3:
                    // Draw id 3 yields an integer from 2 to 4 (Next excludes the upper bound), not
                    // scaled by bet. Draw id 11 yields 1 to 9 times the total bet, so a bet of 50
                    // gives 50 to 450. Other draw ids get null.
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(2, 5), position);
                case 11:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1, 10) * bet, position);
                default:
                    return null;
            }
        }

        protected override void SetIconPrice()
        {
            var cur = _gameStateMachine.CurrentResponse;
            if (cur.SpecialSymbolGroups == null || !cur.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice")) return;

            var specialGroups = cur.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");

            foreach (var group in specialGroups)
            {
                int pos = group.Positions.FirstOrDefault() ?? 0;

                // Keeps one description per position, so a later group with the same first
                // position replaces an earlier one.
                if (_valueDescriptions.ContainsKey(pos))
                {
                    _valueDescriptions.Remove(pos);
                }

                _valueDescriptions.Add(pos, new MultiSceneIconValueDescription("icon_txt", group.TotalJackPotWin, pos));
            }
        }
    }
}
