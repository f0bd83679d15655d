/*
 * Builds the ITotalWinCalculator for a slot session. It picks a lines or ways base from the bet
 * multiplier, then adjusts by game id: some games get extra services and one gets a different
 * calculator. After that it registers the shared win-line and calculation services on whatever
 * calculator was chosen. Game-specific services are always registered before the shared ones. Two
 * shared registrations also depend on the game id.
 */
using Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices;
using Solrivex.Machines.Slots.Cheat.Calculators.SpecificCalculators;
using Solrivex.Machines.Slots.Cheat.Calculators.WinLineCalculator;
using Solrivex.Machines.Slots.Common;
using Pulse;

namespace Solrivex.Machines.Slots.Cheat.Calculators
{
    public class QAConcreteCalculatorProvider : IQAConcreteCalculatorProvider
    {
        public ITotalWinCalculator GetCalculator(SlotSession currentSlotSession, ServiceContainer container)
        {
            // A multiplier of 1 or less, including 0, gives LinesSlotCalculator, while 25 gives
            // WaysSlotCalculator.
            ITotalWinCalculator currentHandler = currentSlotSession.BetMultiplier <= 1
                ? new LinesSlotCalculator(container)
                : new WaysSlotCalculator(container);

            switch (currentSlotSession.GameId)
            {
                // These ids keep the base calculator with nothing added, the same outcome as an id
                // not listed. Ids are compared as exact strings.
                case "16":
                case "39":
                case "13":
                    break;
                case "89":
                    // Replaces the lines or ways choice entirely. The shared services below are
                    // still registered on the replacement.
                    currentHandler = new Game89SlotCalculator(container);
                    break;
                case "94":
                    currentHandler.RegisterWinLineCalculationService(new FreeSpinGainWinLineCalculator());
                    break;
                case "100":
                    currentHandler.RegisterCalculationService(new RainbowMultiplierCalculationService());
                    break;
                case "45":
                    currentHandler.RegisterWinLineCalculationService(new Game45MultiplierWinLineCalculator());
                    break;
                case "93":
                    currentHandler.RegisterWinLineCalculationService(new Game93CherryWinLineCalculator());
                    break;
                case "37":
                case "73":
                    // Each of these games passes its own constructor argument: 3 for 37 and 73, 5
                    // for 71, and 2 for 5.
                    currentHandler.RegisterCalculationService(new FreeSpinsMultiplierCalculationService(3));
                    break;
                case "71":
                    currentHandler.RegisterCalculationService(new FreeSpinsMultiplierCalculationService(5));
                    break;
                case "5":
                    currentHandler.RegisterCalculationService(new FreeSpinsMultiplierCalculationService(2));
                    break;
                case "115":
                case "186":
                    currentHandler.RegisterCalculationService(new Game115ShapeGroupCalculationService());
                    break;
            }

            // Everything from here on is registered for every game, after any game-specific
            // service.
            currentHandler.RegisterWinLineCalculationService(new MultipleWildWinLineCalculator());
            currentHandler.RegisterWinLineCalculationService(new TwinLineCalculator());
            currentHandler.RegisterWinLineCalculationService(new MultipliedLineWinLineCalculator());
            
            currentHandler.RegisterCalculationService(new ModularSpinsCalculationService());
            currentHandler.RegisterCalculationService(new ExpandingExtraWinCalculationService());
            currentHandler.RegisterCalculationService(new RespinCalculationService());
            currentHandler.RegisterCalculationService(new FrozenPayoutCalculationService());
            currentHandler.RegisterCalculationService(new InstantCoinsCalculationService());
            currentHandler.RegisterCalculationService(new InternalExtraWinCalculationService());
            // Game 112 is the only one left without WinPositionsCalculationService, so its
            // response WinPositions are not added.
            if (currentSlotSession.GameId != "112")
            {
                currentHandler.RegisterCalculationService(new WinPositionsCalculationService());
            }
            currentHandler.RegisterCalculationService(new JackPotWinCalculationService());
            currentHandler.RegisterCalculationService(new TotalBetBonusCalculationService());
            currentHandler.RegisterCalculationService(new ReelPrizeCalculationService(container));
            // Game 93 uses its own multiply service in place of the general one. It already
            // received the cherry win-line calculator above.
            if (currentSlotSession.GameId == "93")
                currentHandler.RegisterCalculationService(new Game93MultiplyWinCalculationService());
            else
                currentHandler.RegisterCalculationService(new MultiplyWinCalculationService());
            currentHandler.RegisterCalculationService(new InitialWinCalculationService());
            currentHandler.RegisterCalculationService(new HotShotTotalWinCalculationService());
            
            return currentHandler;
        }
    }
}
