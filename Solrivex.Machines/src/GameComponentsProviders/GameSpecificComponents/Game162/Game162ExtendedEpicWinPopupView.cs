/*
 * Adds no behavior to EpicWinPopupView: the constructor forwards its parent, view and sound nodes,
 * configuration and analytics unchanged, giving the Game162 provider its own view type.
 */
using Pulse.Scene;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162
{
	public class Game162ExtendedEpicWinPopupView : EpicWinPopupView
	{
		public Game162ExtendedEpicWinPopupView(Node parent, Node view, Node soundScene, EpicWinConfiguration configuration, SlotAnalytics slotAnalytics) : base(parent, view, soundScene, configuration, slotAnalytics)
		{
		}
	}
}
