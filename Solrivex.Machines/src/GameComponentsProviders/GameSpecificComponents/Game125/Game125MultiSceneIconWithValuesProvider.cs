/*
 * Puts value labels and drawables on price icons, using the response's "SymbolPrice" special
 * symbol groups. On each Init entry it walks those groups: "Bet" icons switch to the "Bets" state,
 * and "JackPot" and "Bonus" icons get a drawable index picked by collect count. Every group's
 * "icon_txt" text nodes then get its formatted win. SetIconPrice refreshes the inherited
 * _valueDescriptions map, keyed by position, for Bet and JackPot groups. GetFakeValueDescription
 * makes a random bet multiple for draw id 11.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Solrivex.Common.Util;
using ReelEngine.GameComponentsProviders;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.EntityComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game125
{
    class Game125MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        /// <summary>
        /// Read only for TotalBet when building fake values.
        /// </summary>
        private SlotSession _slotSession;

        /// <summary>
        /// One Random per provider, shared by every fake-value call.
        /// </summary>
        Random _rand = new Random();
        public Game125MultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _slotSession = container.GetService<SlotSession>();
            // The handler runs on every entry into the Init state for as long as this provider
            // lives.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
        }

        private void AddInitValuesToIcons()
        {
            var response = _gameStateMachine.CurrentResponse;
            var prevResponse = _gameStateMachine.PreviousResponse;
            // Returns early when the response has no groups or none of type "SymbolPrice". Icons
            // then keep whatever state they already had.
            if (response.SpecialSymbolGroups == null || 
                !response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice"))
            {
                return;
            }

            // Skips labelling when the current free spins event is "groupSwitched" or "finished"
            // and the previous response was also free spins, either not named "freeRespin" or
            // itself at "groupSwitched". Example: previous "free", current "finished" is skipped.
            // Previous "freeRespin" at some other event goes on.
            if (response.IsFreeSpins && 
                (response.FreeSpinsInfo.Event == "groupSwitched" || response.FreeSpinsInfo.Event == "finished") && 
                    (prevResponse != null && prevResponse.IsFreeSpins &&
                    (prevResponse.FreeSpinsInfo.Name != "freeRespin" || prevResponse.FreeSpinsInfo.Event == "groupSwitched")))
            {
                return;
            }

            var priceGroups = response.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
            foreach (var pg in priceGroups)
            {
                // Only the first position of each group is used. An empty Positions list makes
                // FirstOrDefault return null, which falls back to position 0.
                int pos = pg.Positions.FirstOrDefault() ?? 0, line = pg.Positions.FirstOrDefault() ?? 0;
                var iconEntity = ReelEngine.IconAnimationHelper.GetEntities(pos).FirstOrDefault();
                // Only entities that carry an icon node component are changed; others are passed
                // over.
                if (iconEntity.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex(ComponentNames.IconNode)))
                {
                    // Subtypes other than Bet, JackPot and Bonus skip the drawable change but
                    // still get their text set below.
                    switch (pg.SubType)
                    {
                            case "Bet" :
                            (ReelEngine as MultiSceneReelsEngine).SwitchIconToState(iconEntity, "Bets");
                            break;
                            case "JackPot" :
                                // CollectCount 0–4 maps to drawable indexes 20–24, so a count of 2
                                // gives 22. Any other count leaves the drawable index as it was.
                                switch (pg.CollectCount)
                                {
                                    case 0:
                                        iconEntity.AddComponent(ComponentNames.DrawableIndex, 20);
                                        break;
                                    case 1:
                                        iconEntity.AddComponent(ComponentNames.DrawableIndex, 21);
                                        break;
                                    case 2:
                                        iconEntity.AddComponent(ComponentNames.DrawableIndex, 22);
                                        break;
                                    case 3:
                                        iconEntity.AddComponent(ComponentNames.DrawableIndex, 23);
                                        break;
                                    case 4:
                                        iconEntity.AddComponent(ComponentNames.DrawableIndex, 24);
                                        break;
                                }
                                break;
                            case "Bonus" :
                                // CollectCount 0–3 maps to drawable indexes 13–16, so a count of 3
                                // gives 16. Higher counts leave the index unchanged.
                                switch (pg.CollectCount)
                                {
                                    case 0:
                                        iconEntity.AddComponent(ComponentNames.DrawableIndex, 13);
                                        break;
                                    case 1:
                                        iconEntity.AddComponent(ComponentNames.DrawableIndex, 14);
                                        break;
                                    case 2:
                                        iconEntity.AddComponent(ComponentNames.DrawableIndex, 15);
                                        break;
                                    case 3:
                                        iconEntity.AddComponent(ComponentNames.DrawableIndex, 16);
                                        break;
                                }
                                break;
                    }
                    var iconNode = iconEntity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex(ComponentNames.IconNode));
                    var textNodes = iconNode.FindAllById<BitmapTextNode>("icon_txt");
                    // A null or empty result leaves the icon's text untouched.
                    if (textNodes != null && textNodes.Any())
                    {
                        foreach (var node in textNodes)
                        {
                            // Every subtype, Bet and Bonus included, shows TotalJackPotWin here. A
                            // null win is shown as 0.
                            node.Text = NumberFormatter.FormatLongCoins1K(pg.TotalJackPotWin ?? 0, false, 0);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Only drawId 11 gets a placeholder: Next(4,10) excludes 10, so the value is 4–9 times the
        /// total bet. With a total bet of 50 that is 200 to 450 in steps of 50. Any other id
        /// returns null.
        /// </summary>
        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var pos = ReelEngine.GetPosition(reel, line);
            var betValue = _slotSession.TotalBet;
            switch (drawId)
            {
                    case 11:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4,10) * betValue, pos);
            }

            return null;
        }

        protected override void SetIconPrice()
        {
            var response = _gameStateMachine.CurrentResponse;
            var prevResponse = _gameStateMachine.PreviousResponse;
            if (response.SpecialSymbolGroups == null || 
                !response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice"))
            {
                return;
            }

            var priceGroups = response.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
            foreach (var pg in priceGroups)
            {
                var pos = pg.Positions.FirstOrDefault() ?? 0;
                // Removing first means a position's entry is replaced rather than added twice when
                // a new response brings the same position.
                if (_valueDescriptions.ContainsKey(pos))
                {
                    _valueDescriptions.Remove(pos);
                }
                // Bonus and other subtypes get no new entry. Their old description at that
                // position has just been removed, so they end up with none.
                switch (pg.SubType)
                {
                        case "Bet" :
                        // Bet reads TotalJackPotWin just as JackPot does, so both subtypes show
                        // the same field.
                        _valueDescriptions.Add(pos, new MultiSceneIconValueDescription("icon_txt", pg.TotalJackPotWin, pos));
                            break;
                        case "JackPot" :
                        _valueDescriptions.Add(pos, new MultiSceneIconValueDescription("icon_txt", pg.TotalJackPotWin, pos));
                            break;
                }
            }
        }
    }
}
