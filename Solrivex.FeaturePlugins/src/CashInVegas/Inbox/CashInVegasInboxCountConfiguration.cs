/*
 * Connects the cash_in_vegas daily free chips gift to the inbox. One class supplies the badge
 * count, one creates the gift item view, and one resolves a controller for that view. The count
 * and the view both read the feature manager's current State. They show something only while the
 * feature is enabled and DailyFreeChips is above zero.
 */
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.FeaturePlugins.CashInVegas.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Network.Api.Cashinvegas.Dto;

namespace Solrivex.FeaturePlugins.CashInVegas.Inbox
{
    internal class CashInVegasInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly ICashInVegasManager _cashInVegasManager;

        public CashInVegasInboxCountConfiguration(ICashInVegasManager cashInVegasManager)
        {
            _cashInVegasManager = cashInVegasManager;
        }

        /// <summary>
        /// The badge counts the gift as one item, whatever the number of chips. It is 0 when the
        /// feature is disabled, the state is missing, or DailyFreeChips is null or zero or less.
        /// </summary>
        public int Count
        {
            get
            {
                if (_cashInVegasManager.Enabled)
                {
                    var state = _cashInVegasManager.State;

                    if (state != null && state.DailyFreeChips != null && state.DailyFreeChips > 0)
                    {
                        return 1;
                    }
                }

                return 0;
            }
        }
    }

    internal class CashInVegasInboxItemControllerConfiguration : IInboxItemControllerConfiguration
    {
        public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope, IInBoxItemView itemView,
            InboxPopupController inboxController)
        {
            // Any view that is not a cash_in_vegas inbox view gets null from this method.
            if (itemView is ICashInVegasInboxView cashInVegasView)
            {
                // Autofac fills the first two constructor positions with the inbox controller and
                // the view. Any further constructor arguments come from the lifetime scope.
                var controller = lifetimeScope.Resolve<CashInVegasInboxGiftController>(new PositionalParameter(0, inboxController), new PositionalParameter(1, cashInVegasView));
                return controller;
            }
            else
            {
                return null;
            }
        }
    }

    internal class CashInVegasInboxItemViewConfiguration : IInboxItemViewConfiguration
    {
        private readonly ICashInVegasManager _cashInVegasManager;
        private readonly IViewFactory _viewFactory;

        public CashInVegasInboxItemViewConfiguration(ICashInVegasManager cashInVegasManager, IViewFactory viewFactory)
        {
            _cashInVegasManager = cashInVegasManager;
            _viewFactory = viewFactory;
        }

        /// <summary>
        /// When there is nothing to show, the method returns null rather than an empty list.
        /// </summary>
        public async Task<System.Collections.Generic.List<IInBoxItemView>> CreateItemViews()
        {
            if (!_cashInVegasManager.Enabled)
                return null;

            var state = _cashInVegasManager.State;
            // Unlike Count, this also requires a non-null DailyFreeChipType. A state with chips
            // but no type gives a count of 1 but no item view. A null DailyFreeChips also fails
            // the > 0 test, so no view is made.
            if (state?.DailyFreeChipType == null || !(state.DailyFreeChips > 0))
                return null;

            var itemView = _viewFactory.CreateView<CashInVegasInboxGiftView>();
            // Initialize is called before the view's Amount and Chip_type members are used below.
            itemView.Initialize();

            // The check above already ensures a positive value here, so the fallback to 0 is not
            // reached.
            int chipsCount = state.DailyFreeChips ?? 0;

            itemView.Amount.Text = chipsCount.ToString();
            itemView.Chip_type.SendEventIfNeeded(state.DailyFreeChipType);
            return new System.Collections.Generic.List<IInBoxItemView> { itemView };
        }
    }
}
