/*
 * Popup operation for the first treasure tutorial. The back key does not close the popup. It
 * advances the tutorial one step through the view and reports the key as handled.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Features.Challenges.Services;

namespace Solrivex.Features.Challenges.UI
{
    public class TreasureTutorialOperation : PopupOperation<TreasureTutorialController, TreasureTutorialView, VoidType>
    {
        public TreasureTutorialOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            View.TryProgressTutorial();
            return true;
        }
    }
}
