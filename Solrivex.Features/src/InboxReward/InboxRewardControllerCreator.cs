/*
 * Builds inbox reward item views and their controllers. The configuration base fetches the reward
 * URL, loads a view tagged with its feature type and lets a subclass fill it. The creator then
 * pairs such a view with an InboxRewardController, but only when the view's feature type matches
 * the one requested.
 */
using Autofac;
using Solrivex.Features;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using System;
using System.Collections.Generic;

namespace Solrivex.Features.InboxReward
{
	public class InboxRewardControllerCreator : IInboxRewardControllerCreator
	{
		readonly ILifetimeScope _lifetimeScope;

		public InboxRewardControllerCreator(ILifetimeScope lifetimeScope)
		{
			_lifetimeScope = lifetimeScope;
		}

		public IInBoxItemViewController CreateInBoxItemViewController(
			IInBoxItemView itemView,
			InboxPopupController inboxController,
			Type featureType,
			Type operationType)
		{
			// Null means no controller for this item: either the view is not an inbox reward view,
			// or it belongs to another feature.
			if (!(itemView is IInboxRewardView inboxReward) || inboxReward.FeatureType != featureType)
				return null;

			// Positions 0 to 2 follow the controller constructor's parameter order, and the
			// IIntercom argument comes from the container, so reordering the constructor
			// parameters breaks this call.
			var controller = _lifetimeScope.Resolve<InboxRewardController>
			(
				new Autofac.Core.Parameter[]
				{
					new PositionalParameter(0, inboxController),
					new PositionalParameter(1, inboxReward),
					new PositionalParameter(2, operationType)
				});
			return controller;
		}
	}
	public abstract class InboxRewardViewConfigurationBase<TFeature> : IInboxItemViewConfiguration where TFeature : IFeature
	{
		private readonly IInboxRewardUrlGetter _inboxRewardUrlGetter;
		private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
		protected InboxRewardViewConfigurationBase(IInboxRewardUrlGetter inboxRewardUrlGetter,
												   IInboxRewardResourceLoader inboxRewardResourceLoader)
		{
			_inboxRewardUrlGetter = inboxRewardUrlGetter;
			_inboxRewardResourceLoader = inboxRewardResourceLoader;
		}

		public async System.Threading.Tasks.Task<System.Collections.Generic.List<IInBoxItemView>> CreateItemViews()
		{
			string url = _inboxRewardUrlGetter.GetInboxRewardUrl();
			// A missing URL yields null rather than an empty list, and so does a failed view load.
			if (string.IsNullOrEmpty(url))
			{
				return null;
			}
			InboxRewardView view = _inboxRewardResourceLoader.CreateInboxReward<TFeature>(url);
			if (view == null)
			{
				return null;
			}
			// Initialize runs before the subclass fill, so FillInboxRewardItem always receives an
			// initialized view.
			view.Initialize();
			FillInboxRewardItem(view, url);
			return new List<IInBoxItemView> { view };
		}
		public abstract void FillInboxRewardItem(InboxRewardView view, string url);
	}
}
