using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    /// <summary>
    /// The map popup; MysteryChipId is set when it was opened from a mystery chip entry.
    /// </summary>
    public class GalacticMapOperation : PopupOperation<GalacticMapController, GalacticMapView, VoidType>
    {
        public string MysteryChipId { get; }

        public GalacticMapOperation(string mysteryChipId, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            MysteryChipId = mysteryChipId;
        }

        /// <summary>
        /// Back closes the map unless a gem is being opened.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller?.Close();
            return true;
        }
    }
}
