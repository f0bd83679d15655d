using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Pirates.Dto;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    /// <summary>
    /// The lighthouse wheel: its sectors come from the wheel's state, the prize from the reward the
    /// server already chose.
    /// </summary>
    public class PiratesRoulettePrizeOperation : PopupOperation<PiratesRoulettePrizeController, PiratesRoulettePrizeView, VoidType>
    {
        public PiratesRewardStateDTO Reward { get; }
        public PiratesLighthouseWheelStateDTO LighthouseWheelState { get; }

        public PiratesRoulettePrizeOperation(PiratesRewardStateDTO reward, PiratesLighthouseWheelStateDTO lighthouseWheelState,
            IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            Reward = reward;
            LighthouseWheelState = lighthouseWheelState;
        }

        /// <summary>
        /// The wheel cannot be left with the back key.
        /// </summary>
        public override bool HandleBackKey()
        {
            return true;
        }
    }
}
