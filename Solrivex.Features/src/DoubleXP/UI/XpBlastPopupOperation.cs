/*
 * The popup operation for the XP blast popup, producing no result. It keeps the booster info
 * passed in at construction and hands it to its controller once created. The back key closes the
 * popup the same way the close button does.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.HourlyBonus.Services;

namespace Solrivex.Features.DoubleXP.UI
{
    public class XpBlastPopupOperation : PopupOperation<XpBlastPopupController, XpBlastPopupView, Solrivex.Common.Util.VoidType>
    {
        private readonly XpBoosterInfo _boosterInfo;
        public XpBlastPopupOperation(XpBoosterInfo boosterInfo,IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _boosterInfo = boosterInfo;

        }
        protected override void OnCreated()
        {
            base.OnCreated();
            // Controller is used only after base.OnCreated has run.
            Controller.SetupBoosterInfo(_boosterInfo);
        }

        /// <summary>
        /// Completes with VoidType.Value, just as the controller's close handler does, and returns
        /// true.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(Solrivex.Common.Util.VoidType.Value);
            return true;
        }
    }
}
