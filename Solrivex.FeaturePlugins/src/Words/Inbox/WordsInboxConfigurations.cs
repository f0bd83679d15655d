/*
 * Two inbox hooks for the words daily bag. The view configuration builds the bag's row when it can
 * be collected, and the controller configuration resolves a WordsInboxDailyGiftController for that
 * row from the lifetime scope.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Words.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.FeaturePlugins.Words.Inbox
{
    /// <summary>
    /// The daily bag's row once it can be collected; nothing when the event is off or the bag is
    /// not due yet.
    /// </summary>
    public class WordsInboxItemViewConfiguration : IInboxItemViewConfiguration
    {
        private readonly IWordsManager _featureManager;
        private readonly IViewFactory _viewFactory;

        public WordsInboxItemViewConfiguration(IWordsManager featureManager, IViewFactory viewFactory)
        {
            _featureManager = featureManager;
            _viewFactory = viewFactory;
        }

        public Task<List<IInBoxItemView>> CreateItemViews()
        {
            // A disabled feature is treated as having no bag.
            var dailyBag = _featureManager.Enabled ? _featureManager.State?.DailyBag : null;
            // When there is nothing to show, a null list is returned rather than an empty one. The
            // row appears once TimeToDailyGift is zero or less.
            if (dailyBag == null || _featureManager.TimeToDailyGift.TotalMilliseconds > 0)
                return Task.FromResult<List<IInBoxItemView>>(null);

            var itemView = _viewFactory.CreateView<WordsInboxDailyGiftView>();
            // Initialized before Rank is used.
            itemView.Initialize();
            // A missing rank falls back to the Blue bag's number.
            itemView.Rank.SendEventIfNeeded((dailyBag.Rank ?? (int)WordsBagType.Blue).ToString());
            return Task.FromResult(new List<IInBoxItemView> { itemView });
        }
    }

    public class WordsInboxItemControllerConfiguration : IInboxItemControllerConfiguration
    {
        public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope, IInBoxItemView itemView,
            InboxPopupController inboxController)
        {
            // Other item views get no controller from here, so null is returned for them.
            if (itemView is IWordsInboxDailyGiftView view)
            {
                // Positions 0 and 1 fill the controller constructor's inbox controller and view;
                // the words manager comes from the scope.
                return lifetimeScope.Resolve<WordsInboxDailyGiftController>(new PositionalParameter(0, inboxController),
                    new PositionalParameter(1, view));
            }

            return null;
        }
    }
}
