/*
 * Shows the free-spins count in a logo popup. The constructor sets the view's draw order to 800
 * and initializes it. SetFreeSpinsCounter writes the count into every "free_spins" text; when the
 * logo is embedded it searches the game's own node instead of the popup view.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse;
using Pulse.Scene;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    internal class FreeSpinsLogoView : BaseSlotPopupView<FreeSpinsLogoController>
    {
        private readonly ServiceContainer _container;
        private readonly bool _embededLogo;

        public override string PopupId => "Logo";

        public FreeSpinsLogoView(ServiceContainer container, Node parent, Node view, bool embededLogo) : base(parent, view)
        {
            view.DrawOrder = 800;
            view.Initialize();

            _container = container;
            _embededLogo = embededLogo;
        }

        public void SetFreeSpinsCounter(int freeSpinsCount)
        {
            var elements = (_embededLogo ? _container.GetService<ISlotGame>().GameNode : _view).FindAllById<BitmapTextNode>("free_spins");

            foreach (var element in elements)
            {
                element.Text = freeSpinsCount.ToString();
            }
        }
    }
}
