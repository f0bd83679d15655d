/*
 * Game 140 transforms that turn a position into a wild of a given id. Each variant carries its own
 * payload: a letter id, a coin win, a list of new positions to expand into, or a collect count for
 * extra free spins.
 */
using System.Collections.Generic;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.CollectProvider
{
    public interface IGame140TransformProvider
    {
        AbstractAction TransformJackpot(int pos, int wildId, int letterId);
        AbstractAction TransformCoins(int pos, int wildId, double coinsWin);
        AbstractAction TransformExpand(int pos, IList<int> newPos, int wildId);
        AbstractAction TransformExtraFS(int pos, int collectCount, int wildId);
    }
}
