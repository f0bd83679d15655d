/*
 * Supplies the values shown on prize-symbol icons. When Init is entering, the jackpot win of each
 * "PrizeSymbol" group is written as formatted text into the icon's "icon_txt" nodes. SetIconPrice
 * records a value description per position, with a frame variant of the state on reel 5 during
 * "FG1" free spins. GetFakeValueDescription gives random values for certain draw ids and null for
 * all others.
 */
using System;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game145
{
    class Game145MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        SlotSession _slotSession;
        MultiSceneReelsEngineV2 _reelsEngine;
        protected readonly IIconsSoundModel _iconSoundModel;
        protected readonly IReelSoundModel _reelsSoundModel;

        System.Random _rand = new System.Random();

        public Game145MultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _slotSession = container.GetService<SlotSession>();
            // Entering runs before the Init state is entered, so the values are written when the
            // state starts.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
            _reelsEngine = (ReelEngine as MultiSceneReelsEngineV2);
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        void AddInitValuesToIcons()
        {
            var currentSpinResponse = _gameStateMachine.CurrentResponse;
            var prevSpinResponse = _gameStateMachine.PreviousResponse;

            // Nothing is done unless at least one "PrizeSymbol" group exists.
            if (currentSpinResponse.SpecialSymbolGroups == null ||
                !currentSpinResponse.SpecialSymbolGroups.Any(g => g.Type == "PrizeSymbol"))
                return;

            var specialSymbolGroups =
                currentSpinResponse.SpecialSymbolGroups.Where(g => g.Type == "PrizeSymbol");
            foreach (var specialSymbolGroup in specialSymbolGroups)
            {
                // Only the group's first position is used, and a null position becomes the default
                // value.
                var position = specialSymbolGroup.Positions.FirstOrDefault() ?? default;
                var pos = specialSymbolGroup.Positions.FirstOrDefault() ?? default;
                var entity = ReelEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();

                // Entities without an icon node component are skipped.
                if (!entity.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
                    continue;

                // The icon is put into its "default" state before its text is set.
                _reelsEngine.SwitchIconToState(entity, "default");

                var iconNode = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                var values = iconNode.FindAllById<BitmapTextNode>("icon_txt");

                if ((values == null) || !values.Any())
                    continue;

                foreach (var value in values)
                {
                    // A missing jackpot win is shown as 0.
                    value.Text = NumberFormatter.FormatLongCoins1K(
                        specialSymbolGroup.TotalJackPotWin ?? 0);
                }
            }
        }

        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var pos = ReelEngine.GetPosition(reel, line);
            var totalBet = _slotSession.TotalBet;
            // The "coins_frame" state applies only during "FG1" free spins after the "started"
            // event.
            var iconFrameState = _gameStateMachine.CurrentResponse.IsFreeSpins
                                 && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "FG1"
                                 && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"
                ? "coins_frame"
                : "coins";

            // Draw ids 13–20, 37–41 and 43–49 get 1 to 9 times the total bet, since the upper
            // bound of Random.Next is excluded.
            if (drawId is > 12 and < 21 or > 36 and < 42 or > 42 and < 50)
            {
                return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1, 10) * totalBet, pos, iconFrameState);
            }

            // Because 20 already matches above, only 21–23 and 50–53 reach here, and they get a
            // plain value of 2 to 5.
            if (drawId is > 19 and < 24 or > 49 and < 54)
            {
                return new MultiSceneIconValueDescription("icon_txt", _rand.Next(2, 6), pos, iconFrameState);
            }

            // Any other draw id gets no fake value.
            return null;
        }

        protected override void SetIconPrice()
        {
            var currentSpinResponse = _gameStateMachine.CurrentResponse;
            var prevSpinResponse = _gameStateMachine.PreviousResponse;

            if (currentSpinResponse.SpecialSymbolGroups == null ||
                !currentSpinResponse.SpecialSymbolGroups.Any(g => g.Type == "PrizeSymbol"))
                return;

            var specialSymbolGroups =
                currentSpinResponse.SpecialSymbolGroups.Where(g => g.Type == "PrizeSymbol");
            foreach (var specialSymbolGroup in specialSymbolGroups)
            {
                var position = specialSymbolGroup.Positions.FirstOrDefault() ?? default;
                // The reel decides whether the frame variant of the state applies.
                var reel = _reelsEngine.GetReelByPosition(position);

                // Example: SubType "gold" on reel 5 during a running "FG1" free spin gives
                // "gold_frame".
                var iconFrameState = _gameStateMachine.CurrentResponse.IsFreeSpins
                                     && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "FG1"
                                     && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"
                                     && reel == 5
                    ? specialSymbolGroup.SubType + "_frame"
                    : specialSymbolGroup.SubType;

                // Removing first lets the following Add replace an entry left at this position
                // instead of adding a second one.
                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }

                _valueDescriptions.Add(position,
                    new MultiSceneIconValueDescription("icon_txt", specialSymbolGroup.TotalJackPotWin, position,
                        iconFrameState));
            }
        }
    }
}
