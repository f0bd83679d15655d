/*
 * Popup operation for the "treasure found" tutorial step. It passes its constructor-supplied
 * treasure place to the controller as soon as the controller is created. The back key completes
 * it, just as Next does, and reports the key as handled.
 */
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Common.Operations;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;

namespace Solrivex.Features.Challenges.UI
{
    public class TreasureTutorialFoundOperation : PopupOperation<TreasureTutorialFoundController, TreasureTutorialFoundView, VoidType>
    {
        private readonly ITreasurePlace _treasurePlace;
        public TreasureTutorialFoundOperation(ITreasurePlace treasurePlace, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _treasurePlace = treasurePlace;
        }

        protected override void OnCreated()
        {
            base.OnCreated();

            // The controller's OnInitialize reads this treasure place, so it has to be handed over
            // here.
            Controller.SetupTreasure(_treasurePlace);
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
