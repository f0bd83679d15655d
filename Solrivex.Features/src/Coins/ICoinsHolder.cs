/*
 * Coin fly contracts: a coin node exposes main, start, end and root nodes, a distance, settable
 * pauses before and after flight, a fly duration and three root states. The holder picks a coin by
 * type and endpoints, and resets coins.
 */
using System;
using Pulse;
using Pulse.Scene;
using Solrivex.BaseViews;
using Solrivex.Common.Services;

namespace Solrivex.Features.Coins
{
    public interface ICoinNode
    {
        void Root_anim();
        void Root_end();
        void Root_default();

        Node MainNode { get; }
        Node StartNode { get; }
        Node EndNode { get; }
        Node RootNode { get; }
        double Distance { get; }

        int PauseBeforeFlying { get; set; }
        int PauseAfterFlying { get; set; }

        int FlyDuration { get; }
    }

    public interface ICoinsHolder
    {
        ICoinNode ChooseCoinByDistance(CoinType coinType, Vector2D start, Vector2D end);
        (Type, Node) GetCoinType(CoinType type, Vector2D start, Vector2D end);

        void ResetCoins();
    }
}
