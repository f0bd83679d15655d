/*
 * Popup operation for a crop reward that carries the crop index and reward into its controller and
 * completes with no result value. It hands both values to the controller once that controller is
 * created. On the back key it reports a close and completes itself.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.FarmHl.ClientEvents;
using Solrivex.Network.Api.Farm.Dto;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    public class CropRewardOperation : PopupOperation<CropRewardController, CropRewardView, VoidType>
    {
        private readonly int _cropIndex;
        private readonly FarmOfFunRewardDTO _reward;
        private readonly IFarmClientEvents _farmClientEvents;

        public CropRewardOperation(int cropIndex, 
                         FarmOfFunRewardDTO reward,
                         IOperationContext context,
                         IControllerFactory controllerFactory,
                         IFarmClientEvents farmClientEvents) : 
            base(context, controllerFactory)
        {
            _cropIndex = cropIndex;
            _reward = reward;
            _farmClientEvents = farmClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            // This runs after base creation so that Controller exists, and the controller reads
            // these values during its initialization.
            Controller.Setup(_cropIndex, _reward);
        }
        
        public override bool HandleBackKey()
        {
            // The guard keeps a back press after completion from reporting a close or completing a
            // second time.
            if (!IsCompleted)
            {
                _farmClientEvents.CropRewardPopup(FarmRewardPopupValue.Closed);
                Complete(VoidType.Value);
            }
            // It returns true even when already completed, so the back key is consumed in both
            // cases.
            return true;
        }
    }

}
