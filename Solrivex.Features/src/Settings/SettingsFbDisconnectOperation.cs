/*
 * Popup operation for the disconnect confirmation, hosting SettingsFbDisconnectController and
 * producing a bool result.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Settings
{
    public class SettingsFbDisconnectOperation : PopupOperation<SettingsFbDisconnectController, SettingsFbDisconnectView, bool>
    {
        public SettingsFbDisconnectOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// The back key acts like Cancel: the result is false, so no logout follows.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(false);
            return true;
        }
    }
}
