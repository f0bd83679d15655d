/*
 * Inbox item view for the Words daily gift that adds a CloseBtnClicked event to IInBoxItemView.
 */
using System;

namespace Solrivex.FeaturePlugins.Words.Inbox
{
    using Features.Inapps.UI;

    public interface IWordsInboxDailyGiftView : IInBoxItemView
    {
        event Action CloseBtnClicked;
    }
}
