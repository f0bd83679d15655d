/*
 * Game 140 collect contract. Each call builds an AbstractAction for one kind of collection from a
 * position: a panel id, a coin prize, a jackpot letter or extra free spins. A finishing action
 * closes the sequence.
 */
using System;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.CollectProvider
{
    public interface IGame140CollectProvider
    {
        AbstractAction FinishCollection();
        AbstractAction PanelCollection(int pos, int id, bool waitDelay = false);
        AbstractAction PrizeCollection(int pos, double coinsWin);
        AbstractAction JackpotCollection(int pos, string type, int letterId);
        AbstractAction ExtraFreeSpinsCollection(int pos, int countOfAdditionalFS);
        /// <summary>
        /// Returns two actions instead of one, so the caller can place each part of the move to the
        /// HUD at its own point in a sequence.
        /// </summary>
        Tuple<AbstractAction, AbstractAction> PrizeCollectionToHud(double win);
        
        /// <summary>
        /// Sends a double win value to subscribers, apart from the actions the methods return.
        /// </summary>
        event EventHandler<double> WinUpdatedEvent;
    }
}
