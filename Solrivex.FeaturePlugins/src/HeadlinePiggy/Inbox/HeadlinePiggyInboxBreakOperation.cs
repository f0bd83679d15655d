/*
 * Popup operation that shows the piggy break screen after a purchase. It carries the collected
 * chips and loyalty points taken from its args. InitControllerAndView picks the view first, then
 * creates the break controller bound to that view and to this operation. The back key closes the
 * popup.
 */
using System.Collections.Generic;
using Autofac.Features.AttributeFilters;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Shared;
using Pulse.Components;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.UI;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Inbox
{
    [SuspendAll]
    public class HeadlinePiggyInboxBreakOperation<TController, TView, TManager> : PopupOperation<HeadlinePiggyInboxBreakController<TController, TView, TManager>, TView, VoidType>
        where TController : IHeadlinePiggyManager<TManager>
        where TView : Node
        where TManager : IHeadlineManagerWithPiggy
    {
        private readonly IHeadlinePiggyResourceLoader<TManager> _HeadlinePiggyResourceLoader;
        private readonly IViewFactory _viewFactory;
        /// <summary>
        /// Copied from the args at construction and exposed as public fields; the operation itself
        /// never reads them.
        /// </summary>
        public readonly List<HeadlinePiggyBankCollectibleDTO> CollectedChips;
        public readonly double? LoyaltyPoints;

        public HeadlinePiggyInboxBreakOperation(HeadlinePiggyInboxBreakOperationArgs args,
            IOperationContext context,
            IControllerFactory controllerFactory,
            IHeadlinePiggyResourceLoader<TManager> HeadlinePiggyResourceLoader,
            IViewFactory viewFactory) : base(context, controllerFactory)
        {
            _HeadlinePiggyResourceLoader = HeadlinePiggyResourceLoader;
            _viewFactory = viewFactory;
            CollectedChips = args.CollectedChips;
            LoyaltyPoints = args.LoyaltyPoints;
        }

        protected override void InitControllerAndView(out HeadlinePiggyInboxBreakController<TController, TView, TManager> controller, out TView view)
        {
            view = default(TView);
            // A custom scene is tried first when the resource loader reports one.
            if (_HeadlinePiggyResourceLoader.CustomSceneExists())
            {
                view = _HeadlinePiggyResourceLoader.CreateCustomScene<TView>("featurePiggyMain.scene");
            }

            // Falls back to the factory view both when no custom scene exists and when creating it
            // returned null.
            if (view == null)
            {
                view = _viewFactory.CreateView<TView>(null);
            }

            // The controller is created with the chosen view and this operation, so it can reach
            // the public chip and point fields.
            controller = ControllerFactory.CreateWithView<HeadlinePiggyInboxBreakController<TController, TView, TManager>>(view, this);
        }

        public override bool HandleBackKey()
        {
            // Completing with VoidType closes the popup; returning true marks the key as handled.
            Complete(VoidType.Value);
            return true;
        }
    }
}
