/*
 * Opens the start popup for a given model by creating the view from the model's machine scene,
 * then a controller bound to that view and this operation. A null model is logged as an error and
 * yields neither a controller nor a view. The back key is routed to the controller's close method,
 * and the method returns true.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI
{
    public class FreeSpinsLevelUpStartOperation : PopupOperation<FreeSpinsLevelUpStartController, FreeSpinsLevelUpStartView,VoidType>
    {
        private readonly IFreeSpinsLevelUpResourceLoader _freeSpinsLevelUpResourceLoader;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FreeSpinsLevelUpStartOperation>();

        public FreeSpinsLevelUpModel Model { get; }

        public FreeSpinsLevelUpStartOperation(
            FreeSpinsLevelUpModel model,
            IOperationContext context,
            IControllerFactory controllerFactory,
            IFreeSpinsLevelUpResourceLoader freeSpinsLevelUpResourceLoader) : base(context, controllerFactory)
        {
            Model = model;
            _freeSpinsLevelUpResourceLoader = freeSpinsLevelUpResourceLoader;
        }

        protected override void InitControllerAndView(
            out FreeSpinsLevelUpStartController controller,
            out FreeSpinsLevelUpStartView view)
        {
            if (Model == null)
            {
                Log.Error($"{nameof(InitControllerAndView)}: model is null");

                controller = null;
                view = null;
                return;
            }

            // Blocks while the machine's archive is loaded or downloaded; the view is null when
            // the machine has no usable assets or the download fails, and the controller is still
            // created with it.
            view = _freeSpinsLevelUpResourceLoader.CreateStartPopupView(Model.MachineId);

            controller = ControllerFactory.CreateWithView<FreeSpinsLevelUpStartController>(view, this);
        }

        public override bool HandleBackKey()
        {
            Controller.CloseClicked();

            return true;
        }
    }
}
