/*
 * Game195 epic-win popup view adding nothing to ExtendedEpicWinPopupView; its constructor passes
 * parent, view, sound scene, configuration and analytics straight to the base.
 */
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game195
{
    public class Game195ExtendedEpicWinPopupView : ExtendedEpicWinPopupView
	{
		public Game195ExtendedEpicWinPopupView(Node parent, Node view, Node soundScene, EpicWinConfiguration configuration, SlotAnalytics slotAnalytics) : base(parent, view, soundScene, configuration, slotAnalytics)
		{
		}
	}
}
