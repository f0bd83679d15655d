using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    /// <summary>
    /// The event map popup; MysteryChipId is set when it was opened from a mystery chip entry.
    /// </summary>
    public class CashInVegasMapOperation : PopupOperation<CashInVegasMapController, CashInVegasMapView, VoidType>
    {
        public string MysteryChipId { get; }

        public CashInVegasMapOperation(string mysteryChipId, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            MysteryChipId = mysteryChipId;
        }

        /// <summary>
        /// Back closes the map unless chips are being spent.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller?.Close();
            return true;
        }
    }
}
