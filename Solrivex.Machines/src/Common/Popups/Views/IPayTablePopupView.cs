/*
 * A slot popup that can try to set the text of a paytable element by its id.
 */
namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    public interface IPayTablePopupView : ISlotPopupView
    {
        void TrySetSymbolValue(string elementId, string textValue);
    }
}
