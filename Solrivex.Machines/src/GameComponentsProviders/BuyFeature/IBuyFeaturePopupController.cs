using Solrivex.Machines.Slots.Common.Popups.Controllers;

namespace Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature
{
    /// <summary>
    /// Controller of the buy-feature pop-up.
    /// </summary>
    public interface IBuyFeaturePopupController : ISlotPopupController
    {
    }
}
