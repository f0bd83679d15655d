/*
 * Operation that opens the composite inbox popup. It keeps the item views and inbox type it is
 * given and passes both to the controller factory when its controller is created. It handles the
 * back key by completing itself with a null result.
 */
using System.Collections.Generic;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.UI;
using Solrivex.Common.View;
using Solrivex.Features.Inapps.UI;

namespace Solrivex.Features.Inbox
{
    public class CompositeInboxPopupOperation : CompositeControllerOperation<CompositeInboxController, FlowActionDescription>, IBackHandler
    {
        private readonly List<IInBoxItemView> _itemViews;
        private readonly string _inboxType;

        public CompositeInboxPopupOperation(
            List<IInBoxItemView> itemViews,
            string inboxType,
            IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            _itemViews = itemViews;
            _inboxType = inboxType;
        }

        protected override CompositeInboxController InitController()
        {
            return _controllerFactory.InitComposite<CompositeInboxController>(this, _itemViews, _inboxType);
        }

        public bool HandleBackKey()
        {
            // Back always ends the operation, whichever tab is open, and the method always reports
            // true.
            Complete(null);
            return true;
        }
    }
}
