/*
 * Popup operation that shows the piggy bank break screen after an inbox purchase. It keeps the
 * collected chips and loyalty points from its args as public fields. It builds a
 * FantasticRacePiggyView from the custom piggy scene or, failing that, from the view factory. It
 * then creates a FantasticRacePiggyInboxBreakController bound to that view and to this operation.
 * The back key completes the popup with no result value.
 */
using System.Collections.Generic;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.Services;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.UI;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.Network.Api.Common.Dto;
using JetBrains.Annotations;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.Inbox
{
    [UsedImplicitly]
    [SuspendAll]
    public class FantasticRacePiggyInboxBreakOperation : PopupOperation<FantasticRacePiggyInboxBreakController, FantasticRacePiggyView, VoidType>
    {
        private readonly IFantasticRacePiggyResourceLoader _fantasticRacePiggyResourceLoader;
        private readonly IViewFactory _viewFactory;

        /// <summary>
        /// Assigned from the args at construction; the list reference is shared with the caller,
        /// not cloned.
        /// </summary>
        public readonly List<HeadlinePiggyBankCollectibleDTO> CollectedChips;
        public readonly double? LoyaltyPoints;

        //Operation context is for a child operation. please do not inject service layer services as they aren't valid outside of the scope of an operation.
        public FantasticRacePiggyInboxBreakOperation(FantasticRacePiggyBreakOperationArgs args,
            IOperationContext context,
            IControllerFactory controllerFactory,
            IFantasticRacePiggyResourceLoader fantasticRacePiggyResourceLoader,
            IViewFactory viewFactory) : base(context, controllerFactory)
        {
            _fantasticRacePiggyResourceLoader = fantasticRacePiggyResourceLoader;
            _viewFactory = viewFactory;
            CollectedChips = args.CollectedChips;
            LoyaltyPoints = args.LoyaltyPoints;
        }


        protected override void InitControllerAndView(out FantasticRacePiggyInboxBreakController controller, out FantasticRacePiggyView view)
        {
            // Starting from null lets the factory fallback below also cover a custom scene that
            // exists but whose CreateCustomScene call returns null.
            view = null;
            if (_fantasticRacePiggyResourceLoader.CustomSceneExists())
            {
                view = _fantasticRacePiggyResourceLoader.CreateCustomScene<FantasticRacePiggyView>(
                    "featurePiggyMain.scene");
            }

            if (view == null)
            {
                view = _viewFactory.CreateView<FantasticRacePiggyView>();
            }

            controller = ControllerFactory.CreateWithView<FantasticRacePiggyInboxBreakController>(view, this);
        }

        /// <summary>
        /// Back completes the popup with VoidType.Value and returns true so the key counts as
        /// handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
