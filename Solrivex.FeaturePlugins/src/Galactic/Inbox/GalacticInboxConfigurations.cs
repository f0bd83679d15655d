/*
 * Puts the Galactic daily free gems into the inbox. The count configuration gives the badge
 * number. The view configuration builds the gift row from the manager's state, and the controller
 * configuration resolves GalacticInboxGiftController for any row implementing IGalacticInboxView.
 * The badge and the row depend on the same fields, DailyFreeChips and Enabled, so clearing them
 * after collection removes both.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.FeaturePlugins.Galactic.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.FeaturePlugins.Galactic.Inbox
{
    /// <summary>
    /// One badge while the daily free gems wait in the inbox.
    /// </summary>
    internal class GalacticInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly IGalacticManager _featureManager;

        public GalacticInboxCountConfiguration(IGalacticManager featureManager)
        {
            _featureManager = featureManager;
        }

        /// <summary>
        /// The badge is 1 or 0, never the gem amount. Example: with the event enabled and
        /// DailyFreeChips 3, Count is 1. If DailyFreeChips is null, 0 or the state is missing,
        /// Count is 0.
        /// </summary>
        public int Count => _featureManager.Enabled && _featureManager.State?.DailyFreeChips > 0 ? 1 : 0;
    }

    internal class GalacticInboxItemControllerConfiguration : IInboxItemControllerConfiguration
    {
        public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope, IInBoxItemView itemView,
            InboxPopupController inboxController)
        {
            // Other row types get null here, and the inbox resolves them with a different
            // configuration.
            if (itemView is IGalacticInboxView view)
            {
                // The parameters are positional, so the inbox controller must be the gift
                // controller's first constructor argument and the view its second.
                return lifetimeScope.Resolve<GalacticInboxGiftController>(new PositionalParameter(0, inboxController), new PositionalParameter(1, view));
            }

            return null;
        }
    }

    /// <summary>
    /// The daily free gems row; nothing when the event is off or no gems are waiting.
    /// </summary>
    internal class GalacticInboxItemViewConfiguration : IInboxItemViewConfiguration
    {
        private readonly IGalacticManager _featureManager;
        private readonly IViewFactory _viewFactory;

        public GalacticInboxItemViewConfiguration(IGalacticManager featureManager, IViewFactory viewFactory)
        {
            _featureManager = featureManager;
            _viewFactory = viewFactory;
        }

        public Task<List<IInBoxItemView>> CreateItemViews()
        {
            var state = _featureManager.Enabled ? _featureManager.State : null;
            // A null list means "no rows". This happens when the event is off, there is no state,
            // the gem type is missing, or the amount is null or not positive.
            if (state?.DailyFreeChipType == null || !(state.DailyFreeChips > 0))
                return Task.FromResult<List<IInBoxItemView>>(null);

            var itemView = _viewFactory.CreateView<GalacticInboxGiftView>();
            itemView.Initialize();
            itemView.Amount.Text = state.DailyFreeChips.Value.ToString();
            // The gem type string is passed to the chip-type node as an event name, not as text.
            itemView.Chip_type.SendEventIfNeeded(state.DailyFreeChipType);
            return Task.FromResult(new List<IInBoxItemView> { itemView });
        }
    }
}
