namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    /// <summary>
    /// Controller of a slot pop-up.
    /// </summary>
    public interface ISlotPopupController : ISlotController
    {
    }
}
