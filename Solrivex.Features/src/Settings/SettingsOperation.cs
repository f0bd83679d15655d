/*
 * Popup operation that hosts SettingsController and SettingsView and completes with no result
 * value.
 */
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Settings
{
    public class SettingsOperation : PopupOperation<SettingsController, SettingsView, VoidType>
    {
        public SettingsOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// The back key closes settings the same way the close button does, by completing with
        /// VoidType.Value.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
