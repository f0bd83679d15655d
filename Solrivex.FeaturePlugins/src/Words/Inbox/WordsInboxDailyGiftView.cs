using System;
using Solrivex.FeaturePlugins.Words.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Words.Inbox
{
    /// <summary>
    /// The daily bag waiting in the inbox: its OK button collects it, its close button only puts
    /// the row away.
    /// </summary>
    public class WordsInboxDailyGiftView : WordsItemsInboxDailyCompensationViewBase, IWordsInboxDailyGiftView
    {
        public WordsInboxDailyGiftView(Node root) : base(root)
        {
        }

        public event Action ButtonClicked
        {
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        public int Priority { get; set; }
    }
}
