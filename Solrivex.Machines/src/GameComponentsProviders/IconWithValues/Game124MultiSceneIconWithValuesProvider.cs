/*
 * Supplies the numbers drawn on value-carrying symbols for one slot game. On entering the Init
 * state, AddInitValuesToIcons writes formatted jackpot wins straight into the icons' text nodes.
 * For spins, SetIconPrice fills the inherited _valueDescriptions map, keyed by screen position,
 * from special symbol groups whose type equals _marker. The placement and render systems it
 * registers are handed this provider. GetFakeValueDescription gives random bet-scaled values for
 * the configured draw ids, and every path reads _gameStateMachine.CurrentResponse as it stands
 * when called.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues
{
    class Game124MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        /// <summary>
        /// Read for TotalBet each time a fake value is made, so fake values follow the current bet.
        /// </summary>
        private SlotSession _slotSession;
        /// <summary>
        /// Both draw ids default to 13; a drawId equal to either one gets a fake credit value, and
        /// any other drawId gets null.
        /// </summary>
        private int _drawIdWithCredits;
        private int _tripleIdWithCredits;
        private Random _rand = new Random();
        /// <summary>
        /// Only special symbol groups whose Type equals this string are treated as carrying values.
        /// </summary>
        private string _marker = "SymbolPrice";

        public Game124MultiSceneIconWithValuesProvider(ServiceContainer container,
            int drawIdWithCredits = 13,
            int trippleIdWithCredits = 13,
            string marker = "SymbolPrice") : base(container)
        {
            _marker = marker;
            _drawIdWithCredits = drawIdWithCredits;
            _tripleIdWithCredits = trippleIdWithCredits;

            _slotSession = container.GetService<SlotSession>();

            // Subscribed once per instance, so the initial values are written whenever the state
            // machine enters Init.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
        }

        protected override void CreateSystems()
        {
            // Each system is ordered one step after the engine's matching stage: placement after
            // the placement order, rendering after the render order.
            var symbolPriceSystem = new Game117MultiSceneIconWithValuesPlacementSystem(ReelEngine.EntityEngine, IconResourceProvider,
                ReelEngine.EntityCacheHolder, this)
            {
                UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 1,
            };
            symbolPriceSystem.Register();

            var symbolPriceRenderSystem = new MultiSceneIconWithValuesRenderSystem(ReelEngine.EntityEngine,
                IconResourceProvider, ReelEngine.EntityCacheHolder, this)
            {
                UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 1,
            };
            symbolPriceRenderSystem.Register();
        }

        #region Private

        /// <summary>
        /// Rebuilds value entries for the current response; when there are no groups of type
        /// _marker it returns without touching _valueDescriptions, so earlier entries stay.
        /// </summary>
        protected override void SetIconPrice()
        {
            var spinResponse = _gameStateMachine.CurrentResponse;

            if (spinResponse.SpecialSymbolGroups == null ||
                !spinResponse.SpecialSymbolGroups.Any(g => g.Type == _marker))
            {
                return;
            }

            var jackpotGroups = spinResponse.SpecialSymbolGroups.
                Where(g => g.Type == _marker);

            foreach (var group in jackpotGroups)
            {
                // Positions holds nullable ints; an empty list or a null first entry falls back to
                // position 0.
                var position = group.Positions.FirstOrDefault().GetValueOrDefault();
                var reel = ReelEngine.GetReelByPosition(position);
                var line = ReelEngine.GetLineByPosition(position);
                // The line is shifted down by one before the helper maps reel and line to the
                // position used as the map key.
                var truePosition = ReelEngine.IconAnimationHelper.GetTruePosition(reel, line - 1);

                // In the nudge prize free spins a reel may be nudged. A nudge group covering this
                // reel is found by its Positions containing the reel index, and its CollectCount
                // sets the key row: nudgeUp uses it as given, nudgeDown negates it, so
                // CollectCount 2 on nudgeDown gives row -2.
                if (spinResponse.IsFreeSpins && spinResponse.FreeSpinsInfo.Name == "tar_nudge_prize")
                {
                    var nudgesGroup = spinResponse.SpecialSymbolGroups
                        .FirstOrDefault(arg => (arg.Type == "nudgeUp" || arg.Type == "nudgeDown") && arg.Positions.Contains(reel));
                    if (nudgesGroup != null)
                    {
                        switch (nudgesGroup.Type)
                        {
                            case "nudgeUp":
                                truePosition = ReelEngine.IconAnimationHelper.GetTruePosition(reel, nudgesGroup.CollectCount.GetValueOrDefault());
                                break;
                            case "nudgeDown":
                                truePosition = ReelEngine.IconAnimationHelper.GetTruePosition(reel, -nudgesGroup.CollectCount.GetValueOrDefault());
                                break;
                        }
                    }
                }

                // Removing first makes a later group at the same key replace the earlier entry
                // instead of adding a second one.
                if (_valueDescriptions.ContainsKey(truePosition))
                {
                    _valueDescriptions.Remove(truePosition);
                }

                _valueDescriptions.Add(truePosition, new MultiSceneIconValueDescription("icon_txt",  group.TotalJackPotWin, truePosition, group.SubType));
            }
        }

        /// <summary>
        /// Unlike SetIconPrice, this writes text directly into the icon scene nodes for the
        /// response current at Init.
        /// </summary>
        private void AddInitValuesToIcons()
        {
            var spinResponse = _gameStateMachine.CurrentResponse;

            if (spinResponse.SpecialSymbolGroups == null ||
                !spinResponse.SpecialSymbolGroups.Any(g => g.Type == _marker))
            {
                return;
            }

            var jackpotGroups = spinResponse.SpecialSymbolGroups.
                Where(g => g.Type == _marker);

            foreach (var group in jackpotGroups)
            {
                var icon = group.Positions[0].GetValueOrDefault();
                var position = group.Positions.FirstOrDefault().GetValueOrDefault();
                // Only the first entity at the group's position is used, and it is skipped when it
                // has no IconNode component.
                Entity entity = ReelEngine.IconAnimationHelper.GetEntities(icon).FirstOrDefault();
                if (!entity.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
                    continue;

                // An entity without LoadSingleScene gets its node from the icon resource named by
                // its DrawableIndex, so DrawableIndex 13 gives icon_13. It is then marked with
                // both scene flags, so this load happens once.
                if (!entity.HasComponent<bool>(ReelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                { 
                    var icoNode = _iconResourceProvider.GetIconNodes($"icon_{entity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"))}").FirstOrDefault();
                    entity.Set<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"), icoNode);
                    entity.AddComponent<bool>("LoadSingleScene", true);
                    entity.AddComponent<bool>("UnloadSingleScene", true);
                }

                Node node = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                
                var nodes = node.FindAllById<BitmapTextNode>("icon_txt");

                if (nodes != null && nodes.Any())
                {
                    foreach (var textNode in nodes)
                    {
                        // Every icon_txt node on the icon gets the same text. The replacements
                        // strip empty decimals and the space before the suffix: Format gives 12. K
                        // for 12000, which becomes 12K, and 12.3 K becomes 12.3K.
                        var formattedWin = Format(group.TotalJackPotWin.GetValueOrDefault(), 3);
                        var formmattedPrice = formattedWin.Replace(".0 ", "");
                        formmattedPrice = formmattedPrice.Replace(".00 ", "");
                        formmattedPrice = formmattedPrice.Replace(".000 ", "");
                        formmattedPrice = formmattedPrice.Replace(". ", "");
                        formmattedPrice = formmattedPrice.Replace(" ", "");
                        textNode.Text = formmattedPrice;
                    }
                }

            }
        }

        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line,  int drawId)
        {
            var position = ReelEngine.GetPosition(reel, line);

            var credits = _slotSession.TotalBet;

            if (drawId == _drawIdWithCredits || drawId == _tripleIdWithCredits)
            {
                var result = _rand.Next(5);

                switch (result)
                {
                    case 1:
                        return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10) * credits, position);
                    case 2:
                        return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10) * credits, position);
                    case 3:
                        return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10) * credits, position);
                    default:
                        return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10) * credits, position);
                }
            }

            return null;
        }

        /// <summary>
        /// Shortens value to about digits significant digits with a magnitude letter from suffix.
        /// Trace for 12345 with digits 3: value becomes 12.345 with num 1, and compValue becomes
        /// 123.45, so formattedValue is 123. The integer part 12 has length 2, and the difference 1
        /// is not a multiple of 3, so one separator is inserted at index 2 as a decimal point,
        /// giving 12.3 and the result 12.3 K.
        /// </summary>
        private string Format(double value, int digits)
        {
           
            bool addDigit = true;
            bool addName = true;
            // value of the argument to reduce by format
            double compValue = value;
            // list of value names
            string suffix = "0KMBtqQsSondUDTACEFONvc";
            // part of the suffix which is used
            int num = 0;

            // Values below 10^digits, such as 500 with digits 3, keep all their integer digits,
            // get no decimal point and no letter, and come back as 500.
            if (value < Math.Pow(10, digits))
            {
                addDigit = false;
                addName = false;
                digits = ((int)value).ToString().ToCharArray().Count();
            }

            // num counts the divisions by 1000 and so picks the suffix letter, index 1 being K.
            while (value >= 1000)
            {
                value = value / 1000;
                num++;
            }
            // compValue keeps the leading digits by dividing by 10 until it is at most 10^digits,
            // so 12000 becomes 120.
            while (compValue > Math.Pow(10, digits))
            {
                compValue = compValue / 10;
            }

            
            int deletedDigits;

            string formattedValue = compValue.ToString().Substring(0, digits);


            value = Math.Floor(value);
            int intPartLenght = value.ToString().ToCharArray().Count();
            

            // When the digit count minus the integer length isn't a multiple of three, the last
            // separator becomes a decimal point and num drops by one less than deletedDigits.
            // Otherwise only commas are inserted and num drops by deletedDigits.
            if (((digits - intPartLenght) % 3 != 0))
            {
                deletedDigits = (digits - intPartLenght) / 3 + 1;
                num = num - deletedDigits + 1;
            }
            else
            {
                addDigit = false;
                deletedDigits = (digits - intPartLenght) / 3;
                num = num - deletedDigits;
            }

            for (int i = 0; i < deletedDigits; i++)
            {
                // Separators sit four characters apart, three digits plus the separator itself,
                // starting right after the integer part.
                int index = 4 * i + intPartLenght;
                if (i == (deletedDigits - 1) && addDigit)
                {
                    formattedValue = formattedValue.Insert(index, ".");

                    // A trailing zero after the decimal point is dropped by appending a space and
                    // removing 0 plus space, so 12.0 becomes 12., which the caller trims.
                    if (formattedValue.ToCharArray().Last() == '0')
                    {
                        formattedValue = formattedValue + " ";
                        formattedValue = formattedValue.Replace("0 ", "");
                    }
                }
                else
                {
                    formattedValue = formattedValue.Insert(index, ",");
                }
            }

            if (addName)
                return formattedValue + " " + suffix[num];
            else
                return formattedValue;
        }

        #endregion

    }
}
