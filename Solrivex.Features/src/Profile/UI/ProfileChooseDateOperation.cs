/*
 * Runs the date popup as an operation returning a nullable DateTime, and hands the starting date
 * to the controller right after the base creates the controller and view.
 */
using System;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Profile.UI
{
    public class ProfileChooseDateOperation : PopupOperation<ProfileChooseDateController, ProfileChooseDateView, DateTime?>
    {
        private readonly DateTime? _date;

        public ProfileChooseDateOperation(DateTime? date, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            _date = date;
        }

        protected override void InitControllerAndView(out ProfileChooseDateController controller, out ProfileChooseDateView view)
        {
            base.InitControllerAndView(out controller, out view);
            controller.SetCurrentDate(this._date);
        }

        /// <summary>
        /// The back key ends the popup with null, like cancel, and is reported as handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(null);
            return true;
        }
    }
}
