/*
 * Supplies placeholder values for value-carrying icons, chosen by the icon's draw id. Draw ids 22
 * and 29 get a multiplier, 23 and 30 get a coin amount scaled by the total bet, and any other id
 * gets null.
 */
using Pulse;
using ReelEngine.GameComponentsProviders;
using System;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.Utils;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150
{
    internal class Game150MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        private SlotSession _slotSession;
        private Random _rand = new Random();
        private readonly Game150ConstantsConfig _slotFeatureConfig;

        public Game150MultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _slotSession = container.GetService<SlotSession>();
            _slotFeatureConfig = container.GetService<Game150ConstantsConfig>();
        }

        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            int position = ReelEngine.GetPosition(reel, line);
            var betValue = _slotSession.TotalBet;
            switch (drawId)
            {
                
                case 22:
                case 29:
                    // The index comes from Random.Next(0, Length - 1), whose upper bound is
                    // exclusive, so the chosen index is below Length - 1.
                    return new MultiSceneIconValueDescription("icon_txt", _slotFeatureConfig.PossibleMultipliers[_rand.Next(0, _slotFeatureConfig.PossibleMultipliers.Length-1)], position);
                case 23:
                case 30:
                    // The coin base is multiplied by the session's total bet, so a base of 5 at a
                    // total bet of 2 shows 10.
                    return new MultiSceneIconValueDescription("icon_txt", _slotFeatureConfig.PossibleCoinsWinBase[_rand.Next(0, _slotFeatureConfig.PossibleCoinsWinBase.Length-1)] * betValue, position);
            }
            return null;
        }
    }
}
