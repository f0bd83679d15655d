using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.HighestWin.UI
{
    /// <summary>
    /// The highest win popup on the scene that the resource loader built from the server's
    /// SceneUrl.
    /// </summary>
    public class HighestWinPopupOperation : PopupOperation<HighestWinPopupController, PopupsHighestWinHighestWinViewBase, VoidType>
    {
        private readonly PopupsHighestWinHighestWinViewBase _view;

        public HighestWinPopupOperation(PopupsHighestWinHighestWinViewBase view, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            _view = view;
        }

        protected override void InitControllerAndView(out HighestWinPopupController controller, out PopupsHighestWinHighestWinViewBase view)
        {
            view = _view;
            controller = ControllerFactory.CreateWithView<HighestWinPopupController>(view, this);
        }

        /// <summary>
        /// The back key closes the popup as the OK button does.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
