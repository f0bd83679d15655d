/*
 * Shows a total value through ShowTotalWin and hides its view.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders {
    public interface ITotalBetController {
        void ShowTotalWin(double totalWin);
        void HideView();
    }
}
