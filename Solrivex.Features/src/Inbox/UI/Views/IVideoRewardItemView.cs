/*
 * An inbox item with a watch-button event and a call that takes a coin amount as a double.
 */
using System;
using Solrivex.Features.Inapps.UI;

namespace Solrivex.Features.Inbox.UI.Views
{
    public interface IVideoRewardItemView: IInBoxItemView
    {
        event Action WatchButtonClicked;

        void SetAmountsGCoins(double amountCoins);
    }
}
