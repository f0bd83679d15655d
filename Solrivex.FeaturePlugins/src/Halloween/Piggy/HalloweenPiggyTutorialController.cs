/*
 * Runs the piggy tutorial popup. On init it wires the close button and starts the tutorial show
 * mode, and a close click completes the operation once the view agrees to close.
 */
namespace Solrivex.FeaturePlugins.Halloween.Piggy
{
    using Common.Controllers;
    using Common.Operations;
    using Common.Util;
    using System.Threading.Tasks;

    public class HalloweenPiggyTutorialController : OperationControllerBase<HalloweenPiggyTutorialOperation, HalloweenPiggyTutorialView>
    {
        public HalloweenPiggyTutorialController(HalloweenPiggyTutorialView view, HalloweenPiggyTutorialOperation operation) : base(view, operation) {}

        protected override Task OnInitializeAsync()
        {
            SetupEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                BackClicked
            );
            View.Modes_tutorial_1_show_Sync();

            return Task.CompletedTask;
        }

        private async Task BackClicked()
        {
            // TryClose sends the end mode and, in the shown view, always returns true, so each
            // close click completes the operation.
            if (View.TryClose())
            {
                Operation.Complete(VoidType.Value);
            }
        }
    }
}
