/*
 * Contract for an awaitable animation of a reward amount on a view and its prize text node.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Shared.Utils;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.UI.Rewards
{
    public interface IScratchCardsRewardPrizeAnimator
    {
        Task AnimateBalance(double reward, Node view, BitmapTextNode prizeNode, Action extraLoopAction = null);
    }
}
