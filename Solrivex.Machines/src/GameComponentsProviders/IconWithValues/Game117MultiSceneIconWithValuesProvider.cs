/*
 * Extends the multi-scene icon value provider so that prices come from response symbol groups
 * whose Type equals a configurable marker and are shown in a compact thousands-suffix format. On
 * entering Init, AddInitValuesToIcons writes formatted prices straight into the text nodes of the
 * icons at those groups' positions, first loading a single icon scene when needed. During spins
 * the inherited Stopping hook calls the SetIconPrice override to rebuild _valueDescriptions.
 * GetFakeValueDescription supplies random bet-multiple prices for the configured draw ids and null
 * for others.
 */
using Pulse;
using Pulse.Scene;
using System;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues
{
    class Game117MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        /// <summary>
        /// Assigned in the constructor body, which runs after the base constructor has already
        /// called CreateSystems, so it is still null during that call.
        /// </summary>
        protected SlotSession _slotSession;
        protected int _drawIdWithCredits;
        protected int _tripleIdWithCredits;
        protected Random _rand = new Random();
        /// <summary>
        /// The initializer runs before the base constructor, so code running inside the base
        /// constructor sees SymbolPrice until the constructor body stores the marker argument.
        /// </summary>
        protected string _marker = "SymbolPrice";

        public Game117MultiSceneIconWithValuesProvider(ServiceContainer container, int drawIdWithCredits = 13, int trippleIdWithCredits = 13, string marker = "SymbolPrice") : base(container)
        {
            _marker = marker;
            _drawIdWithCredits = drawIdWithCredits;
            _tripleIdWithCredits = trippleIdWithCredits;
            _slotSession = container.GetService<SlotSession>();
            // Startup prices are written directly into icon text here and are not stored in
            // _valueDescriptions.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
        }

        protected override void CreateSystems()
        {
            Game117MultiSceneIconWithValuesPlacementSystem sys = new Game117MultiSceneIconWithValuesPlacementSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, this);
            sys.UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 1;
            sys.Register();

            // Passes null for the animated-icon list and animation name that the base class
            // supplies, and runs after the engine render stage rather than before it.
            MultiSceneIconWithValuesRenderSystem renderSys = new MultiSceneIconWithValuesRenderSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, this, null, null);
            renderSys.UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 1;
            renderSys.Register();
        }

        protected override void SetIconPrice()
        {
            var response = _gameStateMachine.CurrentResponse;
            // Same logic as the base method but filtered by _marker; the base Stopping handler has
            // already cleared the dictionary before this runs.
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == _marker))
                return;

            var groups = response.SpecialSymbolGroups.Where(g => g.Type == _marker);
            foreach (var group in groups)
            {
                var position = group.Positions.FirstOrDefault().GetValueOrDefault();
                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }

                _valueDescriptions.Add(position, new MultiSceneIconValueDescription("icon_txt", group.TotalJackPotWin, position, group.SubType));
            }
        }

        void AddInitValuesToIcons()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == _marker))
                return;

            var groups = response.SpecialSymbolGroups.Where(g => g.Type == _marker);
            foreach (var group in groups)
            {
                // Both id and position come from the first entry of Positions; the id is what
                // GetEntities looks up.
                var id = group.Positions[0].GetValueOrDefault();
                var position = group.Positions.FirstOrDefault().GetValueOrDefault();

                // Only the first entity found at that position is updated.
                var iconEntity = ReelEngine.IconAnimationHelper.GetEntities(id).FirstOrDefault();

                if (iconEntity.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
                {
                    // An icon without the LoadSingleScene flag gets the scene named icon_ plus its
                    // DrawableIndex and is then flagged, so the swap is not repeated for that
                    // entity.
                    if (!iconEntity.HasComponent<bool>(ReelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                    {
                        // Uses the field rather than the property; the field is already set
                        // because CreateSystems read IconResourceProvider during construction.
                        var scene = _iconResourceProvider.GetIconNodes($"icon_{iconEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"))}").FirstOrDefault();
                        iconEntity.Set(ReelEngine.EntityEngine.GetComponentIndex("IconNode"), scene);

                        iconEntity.AddComponent("LoadSingleScene", true);
                        iconEntity.AddComponent("UnloadSingleScene", true);
                    }

                    var iconScene = iconEntity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                    var txt = iconScene.FindAllById<Pulse.Scene.BitmapTextNode>("icon_txt");
                    if (txt != null && txt.Any())
                    {
                        foreach (var h in txt)
                        {
                            var formatted = Format(group.TotalJackPotWin.GetValueOrDefault(), 3);
                            // Strips the zero fractions that Format leaves. For one million,
                            // Format returns 1.0, a space and the suffix; removing ".0 " together
                            // with its space leaves 1 joined directly to the suffix.
                            var text = formatted.Replace(".0 ", "");
                            text = text.Replace(".00 ", "");
                            text = text.Replace(".000 ", "");
                            text = text.Replace(". ", "");
                            h.Text = text;
                        }
                    }
                }
            }
        }

        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var position = ReelEngine.GetPosition(reel, line);
            var bet = _slotSession.TotalBet;
            // Both ids default to 13; any other draw id returns null.
            if (drawId == _drawIdWithCredits || drawId == _tripleIdWithCredits)
            {

                // Next(5) gives 0 to 4, and every case builds the same description: a price of 4
                // to 9 times the total bet with an empty state. With a bet of 2 the value is 8 to
                // 18 in steps of 2.
                int value2 = _rand.Next(5);

                switch (value2)
                {
                    case 1:
                        return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10) * (bet), position, "");
                    case 2:
                        return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10) * (bet), position, "");
                    case 3:
                        return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10) * (bet), position, "");
                    default:
                        return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10) * (bet), position, "");
                }
            }
            return null;
        }

        /// <summary>
        /// Renders the value with about digits significant digits. Values at or above 10^digits get
        /// a decimal point and the long_SIPrefix character chosen by how many times the value
        /// divides by 1000. Smaller values are printed whole with no suffix.
        /// </summary>
        private string Format(double value, int digits)
        {
            bool isC = true;
            bool isSuffix = true;
            double v = value;
            string long_SIPrefix = "0KMBtqQsSondUDTACEFONvc";
            if (value < Math.Pow(10, digits))
            {
                isC = false;
                isSuffix = false;
                // Small values keep every integer digit; for example, 250 sets digits to 3 and
                // returns 250 with no separator or suffix.
                digits = ((int)value).ToString().ToCharArray().Count();
            }
            int log = 0;
            // log counts the thousands groups and value becomes the leading part; for example,
            // 1234567 gives log 2 and value 1.234567.
            while (value >= 1000)
            {
                value /= 1000;
                ++log;
            }

            // v is divided by ten until it is at most 10^digits, so its first digits characters
            // are the significant digits: 1234567 becomes 123.4567 and valueString becomes 123.
            while (v > Math.Pow(10, digits))
            {
                v = v / 10;
            }

            string valueString = v.ToString().Substring(0, digits);
            value = Math.Floor(value);
            int intDigit = value.ToString().ToCharArray().Count();
            int colsNumber;


            // The difference between the kept digits and the integer digits sets the separator
            // count. For 1234567, intDigit is 1, giving one column with log staying 2, so a point
            // goes after the 1 to give 1.23 followed by the suffix at index 2.
            if ((digits - intDigit) % 3 != 0)
            {
                colsNumber = ((digits - intDigit) / 3) + 1;
                log = log - colsNumber + 1;
            }
            else
            {
                isC = false;
                colsNumber = ((digits - intDigit) / 3);
                log = log - colsNumber;
            }



            for (int i = 0; i < colsNumber; i++)
            {
                int separatorIndex = (4 * i) + intDigit;
                if (i == colsNumber - 1 && isC)
                {
                    valueString = valueString.Insert(separatorIndex, ".");
                    // A trailing zero after the point is dropped by appending a space and deleting
                    // "0 ", so 1.00 becomes 1.0.
                    if (valueString.ToCharArray().Last() == '0')
                    {
                        valueString += " ";
                        valueString = valueString.Replace("0 ", "");
                    }
                }
                else { valueString = valueString.Insert(separatorIndex, ","); }
            }
            if (isSuffix) { return valueString + " " + long_SIPrefix[log]; }
            else { return valueString; }
        }

    }
}
