/*
 * Valdaria reporting contract with five calls, one per board or popup, and all of them take the
 * same ValdariaEventValue set.
 */
namespace Solrivex.FeaturePlugins.Valdaria.ClientEvents
{
	public interface IValdariaClientEvents
	{
		void BoardEvent(ValdariaEventValue eventName);
		void CardPopupEvent(ValdariaEventValue eventName);
		void RoundPopupEvent(ValdariaEventValue eventName);
		void PaymentPopupEvent(ValdariaEventValue eventName);
		void RoundsPopupEvent(ValdariaEventValue eventName);
	}
}
