/*
 * Base popup view that shows a blur layer behind the popup content. The Showing handler builds a
 * fresh blur node, sizes it from the default projection and sets it as the background. The Closed
 * handler disposes that node, so each show gets its own node.
 */
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    public abstract class BluredPopupView<T> : BaseSlotPopupView<T> where T : ISlotPopupController
    {
        BlurNode _blurNode;
        protected BluredPopupView(Node parent, Node view)
            : base(parent, view)
        {
            Showing += OnShowing;
            Closed += OnClosed;
        }

        void OnClosed()
        {
            // A close without a prior show, or a second close, finds null and does nothing.
            if (_blurNode == null)
                return;

            _blurNode.Dispose();
            _blurNode = null;
        }

        void OnShowing()
        {
            _blurNode = new BlurNode(_viewContainer.Game, _viewContainer.ContentManager);
            var size = _viewContainer.RenderSupport.DefaultProjectionState.Description.ParallelProjection;
            // The blur covers twice the default parallel projection and is placed at minus half of
            // it with a zero origin. For a 1280x720 projection it is 2560x1440 and starts at
            // (-640,-360).
            _blurNode.Size = new Size((int)size.Width * 2, (int)size.Height * 2);
            _blurNode.TargetSize = _blurNode.Size;

            _blurNode.TransformModel.Origin = Vector2D.Zero;
            _blurNode.TransformModel.Position = new Vector2D((int)(-size.Width * 0.5), (int)(-size.Height * 0.5));
            SetBack(_blurNode);
        }
    }
}
