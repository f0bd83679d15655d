namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    /// <summary>
    /// Controller of the pop-up shown when free spins end.
    /// </summary>
    public interface IEndFreeSpinsPopupController : ISlotPopupController
    {
    }
}
