/*
 * Puts prize values on game 146 reel icons, using the "SymbolPrice" groups of the current spin
 * response. When the state machine enters Init, the icon at each such group's first position is
 * switched to "default", and its "icon_txt" text nodes are set to the formatted jackpot win.
 * SetIconPrice stores the same win as a value description keyed by that position.
 * GetFakeValueDescription returns random bet-scaled values for draw ids 14 and 2, and null for any
 * other id.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Scene;
using ReelEngine.NetAPI;
using ReelEngine.GameComponents;
using Pulse.Actions;
using Pulse.Fsm;
using ReelEngine.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game146
{
    class Game146MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        private Random _rand = new Random();
        private SlotSession _slotSession;
        /// <summary>
        /// Null when ReelEngine is not a MultiSceneReelsEngine, because it is taken with an as
        /// cast.
        /// </summary>
        private ReelEngine.GameComponents.MultiSceneReelsEngine _reelsEngine;

        // sound models
        protected readonly ReelEngine.GameComponents.IIconsSoundModel _iconSoundModel;
        protected readonly ReelEngine.GameComponents.IReelSoundModel _reelsSoundModel;

        public Game146MultiSceneIconWithValuesProvider(ServiceContainer container)
            : base(container)
        {
            _slotSession = container.GetService<SlotSession>();
            // Subscribed in the constructor, so icon texts are written every time Init is entered,
            // from the response current at that moment.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
            _reelsEngine = ReelEngine as ReelEngine.GameComponents.MultiSceneReelsEngine;

            // sound models
            _iconSoundModel = container.GetService<ReelEngine.GameComponentsProviders.IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<ReelEngine.GameComponentsProviders.IReelSoundModelProvider>().RegularSpinsSoundModel; 
        }

        private void AddInitValuesToIcons()
        {
            var current = _gameStateMachine.CurrentResponse;
            // A null group list, or one without a "SymbolPrice" group, leaves the icons untouched.
            if (current.SpecialSymbolGroups != null && current.SpecialSymbolGroups.Any(g => g.Type == ("SymbolPrice")))
            {
                var jackPotGroups = current.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
                foreach (var jackPotGroup in jackPotGroups)
                {
                    // Only the group's first position is used; an empty list gives null, which
                    // GetValueOrDefault turns into position 0.
                    var position = jackPotGroup.Positions.FirstOrDefault().GetValueOrDefault();
                    var entity = ReelEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();
                    // An entity without an IconNode component gets neither the state switch nor a
                    // text change.
                    if (entity.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
                    {
                        _reelsEngine.SwitchIconToState(entity, "default");

                        var node = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                        List<BitmapTextNode> texts = node.FindAllById<BitmapTextNode>("icon_txt");
                        if (texts != null && texts.Any())
                        {
                            foreach (var text in texts)
                            {
                                // Every "icon_txt" node on the icon gets the same string; a null
                                // TotalJackPotWin is formatted as 0.
                                text.Text = Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(jackPotGroup.TotalJackPotWin.GetValueOrDefault(), false, 0);
                            }
                        }
                    }
                }
            }
        }
        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var position = ReelEngine.GetPosition(reel, line);
            var totalBet = _slotSession.TotalBet;
            switch (drawId)
            {
                case 14:// FreeSpin prize
                case 2:// JackPot price
                    {
                        // Next(1, 10) returns 1 to 9, so with a total bet of 50 the fake value is
                        // one of 50, 100 and so on up to 450.
                        return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1, 10) * totalBet, position);
                    }
                default:
                    // Any other draw id gets no fake value.
                    return null;
            }
        }

        protected override void SetIconPrice()
        {
            var current = _gameStateMachine.CurrentResponse;
            if (current.SpecialSymbolGroups != null && current.SpecialSymbolGroups.Any(g => g.Type == ("SymbolPrice")))
            {
                var jackPotGroups = current.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
                foreach (var jackPotGroup in jackPotGroups)
                {
                    var position = jackPotGroup.Positions.FirstOrDefault().GetValueOrDefault();
                    // Any entry already at the position is removed first, so the newest group's
                    // value replaces it instead of sitting beside it.
                    if (_valueDescriptions.ContainsKey(position))
                    {
                        _valueDescriptions.Remove(position);
                    }
                    // Unlike the Init path, this stores the nullable TotalJackPotWin as it is, not
                    // a formatted string.
                    _valueDescriptions.Add(position, new MultiSceneIconValueDescription("icon_txt", jackPotGroup.TotalJackPotWin, position));
                }
            }
        }
    }
}
