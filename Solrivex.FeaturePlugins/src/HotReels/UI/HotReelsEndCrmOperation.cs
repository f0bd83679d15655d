/*
 * Shows the end-of-promotion popup and finishes its operation with no value. The operation can be
 * completed from two places: the back key handled by the operation and the close button wired up
 * by the controller. Both check IsCompleted first, so whichever comes first completes the
 * operation and the other does nothing.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.HotReels.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HotReels.UI
{
    /// <summary>
    /// Announces the end of the promotion; close ends it.
    /// </summary>
    public class HotReelsEndCrmOperation : PopupOperation<HotReelsEndCrmController, HotReelsEndCrmView, VoidType>
    {
        public HotReelsEndCrmOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Always reports the back key as handled, so it never passes to anything underneath, and
        /// completes the operation only the first time.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
                Complete(VoidType.Value);
            return true;
        }
    }

    public class HotReelsEndCrmView : HotReelsPopupsEndCrmViewBase
    {
        public HotReelsEndCrmView(Node root) : base(root)
        {
        }
    }

    public class HotReelsEndCrmController : OperationControllerBase<HotReelsEndCrmOperation, HotReelsEndCrmView>
    {
        public HotReelsEndCrmController(HotReelsEndCrmView view, HotReelsEndCrmOperation operation) : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            // Plays the scene's show state after the close handler is attached, so the button is
            // live as soon as it appears.
            View.Modes_show();
        }

        /// <summary>
        /// Nothing here is awaited, so an already finished task is returned to fit the handler
        /// signature.
        /// </summary>
        private Task Close()
        {
            if (!Operation.IsCompleted)
                Operation.Complete(VoidType.Value);
            return Task.CompletedTask;
        }
    }
}
