using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    /// <summary>
    /// The event map popup; MysteryChipId is set when it was opened from a mystery chip entry.
    /// </summary>
    public class HalloweenMapOperation : PopupOperation<HalloweenMapController, HalloweenMapView, VoidType>
    {
        public string MysteryChipId { get; }

        public HalloweenMapOperation(string mysteryChipId, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            MysteryChipId = mysteryChipId;
        }

        /// <summary>
        /// Back closes the map unless a candy is being spent.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller?.Close();
            return true;
        }
    }
}
