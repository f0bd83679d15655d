/*
 * Game 144 top panel. One panel per reel is loaded or changed with a prize type and a value, and a
 * list of prize groups drives the panel in bulk, with a recovery flag. It switches between the
 * free-spins and base panels.
 */
using System.Collections.Generic;
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.TopPanelComponent
{
    /// <summary>
    /// The three prize kinds a per-reel top panel can show.
    /// </summary>
    public enum Game144TopPrizeTypeEnum
    {
        CREDITS,
        JACKPOT,
        WHEEL
    }
    public interface IGame144TopPanelComponent
    {
        AbstractAction ProcessFeatureResponse(List<SpecialSymbolGroup> prizeGroups, bool recovery);
        AbstractAction LoadPanel(int reel, Game144TopPrizeTypeEnum type, double value);
        AbstractAction ChangePanel(int reel, Game144TopPrizeTypeEnum type, double value);
        AbstractAction ChangeToFSPanel(string fsType);
        AbstractAction ChangeToBasePanel();
        /// <summary>
        /// FreezeUpdates and UnfreezeUpdates are meant to be called as a pair around any stretch
        /// when the panel must not change.
        /// </summary>
        void FreezeUpdates();
        void UnfreezeUpdates();
    }
}
