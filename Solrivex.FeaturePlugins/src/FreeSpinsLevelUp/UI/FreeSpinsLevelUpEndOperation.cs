/*
 * Opens the end popup for a given model by creating the view from the downloaded scene of the
 * model's machine, then a controller bound to that view and this operation. With no model it logs
 * an error and hands back neither a controller nor a view. The back key goes through the
 * controller's close method, like the OK button, and the method returns true.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI
{
    public class FreeSpinsLevelUpEndOperation : PopupOperation<FreeSpinsLevelUpEndController, FreeSpinsLevelUpEndView, VoidType>
    {
        private readonly IFreeSpinsLevelUpResourceLoader _freeSpinsLevelUpResourceLoader;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FreeSpinsLevelUpEndOperation>();

        public FreeSpinsLevelUpModel Model { get; }

        public FreeSpinsLevelUpEndOperation(
            FreeSpinsLevelUpModel model,
            IOperationContext context,
            IControllerFactory controllerFactory,
            IFreeSpinsLevelUpResourceLoader freeSpinsLevelUpResourceLoader) : base(context, controllerFactory)
        {
            Model = model;
            _freeSpinsLevelUpResourceLoader = freeSpinsLevelUpResourceLoader;
        }

        protected override void InitControllerAndView(
            out FreeSpinsLevelUpEndController controller,
            out FreeSpinsLevelUpEndView view)
        {
            if (Model == null)
            {
                Log.Error($"{nameof(InitControllerAndView)}: model is null");

                controller = null;
                view = null;
                return;
            }

            // Blocks until the machine's asset archive is found locally or downloaded, and gives
            // null when the machine has no usable assets or the download fails.
            view = _freeSpinsLevelUpResourceLoader.CreateEndPopupView(Model.MachineId);

            controller = ControllerFactory.CreateWithView<FreeSpinsLevelUpEndController>(view, this);
        }

        public override bool HandleBackKey()
        {
            Controller.CloseClicked();

            return true;
        }
    }
}
