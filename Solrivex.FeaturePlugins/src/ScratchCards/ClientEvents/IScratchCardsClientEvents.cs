/*
 * Reports ScratchCards indicator actions, popup actions by popup name, and in-app clicks.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.ScratchCards.ClientEvents
{
	public interface IScratchCardsClientEvents
	{
		void IndicatorEvent(ScratchCardsPanelEventValue eventName);
		void PopupEvent(ScratchCardsPopupName name, ScratchCardsPopupEventValue eventValue);
		void InappClicked();
	}
}
