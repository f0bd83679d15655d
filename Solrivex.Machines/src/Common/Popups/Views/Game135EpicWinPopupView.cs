/*
 * Adds nothing to EpicWinPopupView and passes every constructor argument to it unchanged, so this
 * game gets the shared epic-win behaviour.
 */
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
	public class Game135EpicWinPopupView : EpicWinPopupView
	{
		public Game135EpicWinPopupView(Node parent, Node view, Node soundScene, EpicWinConfiguration configuration, SlotAnalytics slotAnalytics) : base(parent, view, soundScene, configuration, slotAnalytics)
		{
		}
	}
}
