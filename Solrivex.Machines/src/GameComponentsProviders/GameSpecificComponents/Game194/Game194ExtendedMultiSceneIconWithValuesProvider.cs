/*
 * Supplies random placeholder values for valued icons. It overrides the inherited provider only
 * for three draw ids and passes every other id to the base. Draw id 12 picks a random entry from
 * the multiplier table, and 13 always gives multiplier 1. Draw id 14 gives a credit amount scaled
 * from the current bet.
 */
using System;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game194
{
    internal class Game194ExtendedMultiSceneIconWithValuesProvider : Game178ExtendedMultiSceneIconWithValuesProvider
    {
        /// <summary>
        /// Entries are read as hundredths of the bet, so 250 becomes 2.5 times the bet.
        /// </summary>
        private static readonly int[] CreditValues = { 20, 40, 60, 80, 100, 150, 200, 250, 300, 400, 500, 750, 1000, 1250, 1500, 2000, 2500, 5000, 10000 };

        private static readonly int[] MultValues = { 20, 40, 60, 80, 100, 150, 200, 250, 300, 400, 500, 750, 1000, 1250, 1500, 2000, 2500, 5000, 10000 };

        private readonly SlotSession _slotSession;
        /// <summary>
        /// One generator per instance, so repeated calls give independent picks from the tables.
        /// </summary>
        private readonly Random _random = new Random();

        public Game194ExtendedMultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _slotSession = container.GetService<SlotSession>();
        }

        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            int truePosition = ReelEngine.IconAnimationHelper.GetTruePosition(reel, line);

            if (drawId == 12)
            {
                int val = MultValues[_random.Next(MultValues.Length)];
                return GetMultiplierDescription(truePosition, val);
            }

            if (drawId == 13)
            {
                return GetMultiplierDescription(truePosition, 1);
            }

            if (drawId == 14)
            {
                int val = CreditValues[_random.Next(CreditValues.Length)];
                // Example: val 750 gives 7.5, and with a bet of 20 the credit described is 150.
                double mul = val / 100.0f;
                return GetCreditDescription(truePosition, mul * _slotSession.CurrentBet.Bet);
            }

            return base.GetFakeValueDescription(reel, line, drawId);
        }
    }
}
