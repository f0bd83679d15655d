/*
 * Updates the gift-spin counter on the free-spins logo. SetGiftSpinsCounter writes the count into
 * every counter label and can also tell the hint node to show.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    internal class Game81FreeSpinsLogoView : FreeSpinsLogoView
    {
        public Game81FreeSpinsLogoView(ServiceContainer container, Node parent, Node view, bool embededLogo)
            : base(container, parent, view, embededLogo)
        {
        }

        public void SetGiftSpinsCounter(int freeSpinsCount, bool showHint)
        {
            // Every node with id respin_text gets the same count, so several counter labels stay
            // in step; if none match, nothing changes.
            var counterTexts = _view.FindAllById<BitmapTextNode>("respin_text");
            foreach (var node in counterTexts)
            {
                node.Text = freeSpinsCount.ToString();
            }

            if (showHint)
            {
                var hintNode = _view.FindById("hint");
                // The null-conditional call means a scene without a hint node skips the show event
                // instead of failing.
                hintNode?.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

    }
}
