/*
 * Sends named string events to the state machines of child nodes and relays button clicks as
 * events of this view. BuyCoinsBtn0_up and BuyCoinsBtn0_up_Sync send "up" to the _buyCoinsBtn0
 * state machine, by way of ContextMarshaller on Game or directly. The private TooltipPosition and
 * BundleTooltipStates members each send one fixed event name to _tooltipPosition or
 * _bundleTooltipStates. Each On…Clicked method logs the click and raises the matching event when
 * it has subscribers. Dispose removes these same methods from the buttons' Clicked events, then
 * hands over to the base Dispose.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;


namespace Solrivex.BaseViews.Popups
{
	public partial class PopupsPaymentPagePaymentPageViewBase : Node
	{
		/// <summary>
		/// One logger is shared by every instance of the view because the field is static. It is
		/// named after the class, so all lines it writes carry that name. Info is used for clicks
		/// and sent events, and Trace is used for Dispose.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPaymentPagePaymentPageViewBase", null);


		#region BuyCoinsBtn0 Button

		/// <summary>
		/// Queues the send on Game through MarshalAsync and returns without waiting for the result.
		/// The lambda reads _buyCoinsBtn0 when it runs, not when it is queued, so it uses whatever
		/// node the field holds at that moment. The log line is written on the calling thread
		/// before the send happens.
		/// </summary>
		public void BuyCoinsBtn0_up()
		{
			Log.Info("Sending event BuyCoinsBtn0 up");
			ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("up" )));
		}

		/// <summary>
		/// With the default marshal = true, this logs and goes through Marshal instead of
		/// MarshalAsync. With marshal = false, it skips both the log line and the marshalling, so
		/// the event is sent on whatever thread called this method. The event name "up" is the same
		/// on every path, so only the delivery differs.
		/// </summary>
		public void BuyCoinsBtn0_up_Sync(bool marshal = true)
		{
			// Comparing with true gives the same test as checking marshal alone. Any call that
			// leaves out the argument takes this branch.
			if( marshal == true )
			{
				Log.Info("Sending event BuyCoinsBtn0 up");
				ContextMarshaller.Marshal(Game, () => _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("up" )));
			}
			else
			{
				// This is the only send in the view that writes no log line first. Tracing a
				// direct send therefore has to rely on the state machine itself.
				_buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("up" ));
			}
		}

		#endregion

		/// <summary>
		/// Each event name has an Action and a SyncAction form, and their bodies are identical.
		/// Both send directly on the calling thread with no marshalling and no logging. A change to
		/// one name has to be made in both forms to keep them matching. Unlike BuyCoinsBtn0_up,
		/// these methods are private, so only code inside this class can call them.
		/// </summary>
		private void TooltipPosition_tooltip_right_Action() => _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("tooltip_right" ));

		private void TooltipPosition_tooltip_right_SyncAction() => _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("tooltip_right" ));

		/// <summary>
		/// "tooltip_left" is the only other event that _tooltipPosition receives from this code.
		/// Adding a new position means adding another Action and SyncAction pair here with its own
		/// string.
		/// </summary>
		private void TooltipPosition_tooltip_left_Action() => _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left" ));

		private void TooltipPosition_tooltip_left_SyncAction() => _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left" ));

		/// <summary>
		/// The bundle tooltip names take the form purchase_A_B or bundle_A_B. The purchase names
		/// use A of 0, 1, 2, 3 or 5 with B from 0 to 3, which makes 20 names. The bundle names use
		/// A from 0 to 5 with B from 1 to 3, which makes 18 names. That gives 38 names and 76
		/// methods in all. The strings are not checked by the compiler, so a misspelt name still
		/// compiles and is simply sent as a different event.
		/// </summary>
		private void BundleTooltipStates_purchase_5_0_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_5_0" ));

		private void BundleTooltipStates_purchase_5_0_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_5_0" ));

		private void BundleTooltipStates_purchase_5_1_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_5_1" ));

		private void BundleTooltipStates_purchase_5_1_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_5_1" ));

		private void BundleTooltipStates_purchase_5_2_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_5_2" ));

		private void BundleTooltipStates_purchase_5_2_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_5_2" ));

		private void BundleTooltipStates_purchase_5_3_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_5_3" ));

		private void BundleTooltipStates_purchase_5_3_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_5_3" ));

		/// <summary>
		/// From here on, the bundle_A_B group runs over the same state machine. No bundle name uses
		/// B = 0, so purchase_A_0 has no bundle counterpart.
		/// </summary>
		private void BundleTooltipStates_bundle_5_3_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_5_3" ));

		private void BundleTooltipStates_bundle_5_3_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_5_3" ));

		private void BundleTooltipStates_bundle_5_2_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_5_2" ));

		private void BundleTooltipStates_bundle_5_2_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_5_2" ));

		private void BundleTooltipStates_bundle_5_1_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_5_1" ));

		private void BundleTooltipStates_bundle_5_1_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_5_1" ));

		private void BundleTooltipStates_bundle_4_2_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_4_2" ));

		private void BundleTooltipStates_bundle_4_2_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_4_2" ));

		private void BundleTooltipStates_bundle_4_3_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_4_3" ));

		private void BundleTooltipStates_bundle_4_3_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_4_3" ));

		private void BundleTooltipStates_bundle_4_1_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_4_1" ));

		private void BundleTooltipStates_bundle_4_1_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_4_1" ));

		/// <summary>
		/// The methods are not in numeric order. Searching by the exact string is more reliable
		/// than scanning by position, because declaration order has no effect on behaviour.
		/// </summary>
		private void BundleTooltipStates_purchase_0_1_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_0_1" ));

		private void BundleTooltipStates_purchase_0_1_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_0_1" ));

		private void BundleTooltipStates_purchase_0_0_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_0_0" ));

		private void BundleTooltipStates_purchase_0_0_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_0_0" ));

		private void BundleTooltipStates_purchase_0_3_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_0_3" ));

		private void BundleTooltipStates_purchase_0_3_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_0_3" ));

		private void BundleTooltipStates_purchase_0_2_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_0_2" ));

		private void BundleTooltipStates_purchase_0_2_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_0_2" ));

		private void BundleTooltipStates_bundle_1_3_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_1_3" ));

		private void BundleTooltipStates_bundle_1_3_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_1_3" ));

		private void BundleTooltipStates_bundle_1_2_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_1_2" ));

		private void BundleTooltipStates_bundle_1_2_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_1_2" ));

		private void BundleTooltipStates_bundle_1_1_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_1_1" ));

		private void BundleTooltipStates_bundle_1_1_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_1_1" ));

		/// <summary>
		/// The purchase names for A = 1 are split up: 1_1 to 1_3 are here and purchase_1_0 is
		/// further down. All four still go to _bundleTooltipStates.
		/// </summary>
		private void BundleTooltipStates_purchase_1_1_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_1_1" ));

		private void BundleTooltipStates_purchase_1_1_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_1_1" ));

		private void BundleTooltipStates_purchase_1_2_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_1_2" ));

		private void BundleTooltipStates_purchase_1_2_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_1_2" ));

		private void BundleTooltipStates_purchase_1_3_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_1_3" ));

		private void BundleTooltipStates_purchase_1_3_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_1_3" ));

		private void BundleTooltipStates_bundle_0_2_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_0_2" ));

		private void BundleTooltipStates_bundle_0_2_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_0_2" ));

		private void BundleTooltipStates_bundle_0_3_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_0_3" ));

		private void BundleTooltipStates_bundle_0_3_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_0_3" ));

		private void BundleTooltipStates_bundle_0_1_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_0_1" ));

		private void BundleTooltipStates_bundle_0_1_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_0_1" ));

		/// <summary>
		/// For A = 2, the B values run from 3 down to 0. Each value still maps to exactly one
		/// string with the same digits.
		/// </summary>
		private void BundleTooltipStates_purchase_2_3_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_2_3" ));

		private void BundleTooltipStates_purchase_2_3_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_2_3" ));

		private void BundleTooltipStates_purchase_2_2_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_2_2" ));

		private void BundleTooltipStates_purchase_2_2_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_2_2" ));

		private void BundleTooltipStates_purchase_2_1_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_2_1" ));

		private void BundleTooltipStates_purchase_2_1_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_2_1" ));

		private void BundleTooltipStates_purchase_2_0_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_2_0" ));

		private void BundleTooltipStates_purchase_2_0_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_2_0" ));

		private void BundleTooltipStates_purchase_3_2_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_2" ));

		private void BundleTooltipStates_purchase_3_2_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_2" ));

		private void BundleTooltipStates_purchase_3_3_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_3" ));

		private void BundleTooltipStates_purchase_3_3_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_3" ));

		private void BundleTooltipStates_purchase_3_0_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_0" ));

		private void BundleTooltipStates_purchase_3_0_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_0" ));

		private void BundleTooltipStates_purchase_3_1_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_1" ));

		private void BundleTooltipStates_purchase_3_1_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_1" ));

		/// <summary>
		/// For A = 3, the bundle events follow the purchase events for the same A. Every one of
		/// them goes to _bundleTooltipStates, just like the purchase events.
		/// </summary>
		private void BundleTooltipStates_bundle_3_1_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3_1" ));

		private void BundleTooltipStates_bundle_3_1_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3_1" ));

		private void BundleTooltipStates_bundle_3_3_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3_3" ));

		private void BundleTooltipStates_bundle_3_3_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3_3" ));

		private void BundleTooltipStates_bundle_3_2_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3_2" ));

		private void BundleTooltipStates_bundle_3_2_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3_2" ));

		private void BundleTooltipStates_bundle_2_1_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2_1" ));

		private void BundleTooltipStates_bundle_2_1_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2_1" ));

		private void BundleTooltipStates_bundle_2_2_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2_2" ));

		private void BundleTooltipStates_bundle_2_2_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2_2" ));

		private void BundleTooltipStates_bundle_2_3_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2_3" ));

		private void BundleTooltipStates_bundle_2_3_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2_3" ));

		/// <summary>
		/// purchase_1_0 completes the set of four purchase names for A = 1 even though it sits
		/// apart from the others. Removing it would leave A = 1 without B = 0.
		/// </summary>
		private void BundleTooltipStates_purchase_1_0_Action() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_1_0" ));

		private void BundleTooltipStates_purchase_1_0_SyncAction() => _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_1_0" ));

		/// <summary>
		/// Every click handler below follows the same steps: write an Info line, then raise the
		/// event only if it is not null. The null check stops a NullReferenceException when nothing
		/// has subscribed. Because the method is protected virtual, a subclass can override it, and
		/// an override that does not call base skips both the log line and the event.
		/// </summary>
		protected virtual void OnCloseTooltipBtnClicked()
		{
			Log.Info("CloseTooltipBtnClicked");
			if( CloseTooltipBtnClicked != null ) CloseTooltipBtnClicked();
		}

		/// <summary>
		/// The log text is the event name without the On prefix. Log lines therefore match the
		/// names of the events that subscribers attach to.
		/// </summary>
		protected virtual void OnLCBtnClicked()
		{
			Log.Info("LCBtnClicked");
			if( LCBtnClicked != null ) LCBtnClicked();
		}

		protected virtual void OnPPBonusBtnClicked()
		{
			Log.Info("PPBonusBtnClicked");
			if( PPBonusBtnClicked != null ) PPBonusBtnClicked();
		}

		/// <summary>
		/// The tab, info and close buttons use this same pattern. Their handlers carry no
		/// arguments, so subscribers learn only which button was clicked.
		/// </summary>
		protected virtual void OnNoBtnClicked()
		{
			Log.Info("NoBtnClicked");
			if( NoBtnClicked != null ) NoBtnClicked();
		}

		protected virtual void OnCoinsBtnClicked()
		{
			Log.Info("CoinsBtnClicked");
			if( CoinsBtnClicked != null ) CoinsBtnClicked();
		}

		protected virtual void OnBoostersBtnClicked()
		{
			Log.Info("BoostersBtnClicked");
			if( BoostersBtnClicked != null ) BoostersBtnClicked();
		}

		protected virtual void OnExtraSpinsInfoBtnClicked()
		{
			Log.Info("ExtraSpinsInfoBtnClicked");
			if( ExtraSpinsInfoBtnClicked != null ) ExtraSpinsInfoBtnClicked();
		}

		/// <summary>
		/// Here the handler and event names start with a lowercase letter, unlike the rest. The
		/// names must be used exactly as written when subscribing or overriding.
		/// </summary>
		protected virtual void OnboosterCollectibles_2BuyExtraSpinsClicked()
		{
			Log.Info("boosterCollectibles_2BuyExtraSpinsClicked");
			if( boosterCollectibles_2BuyExtraSpinsClicked != null ) boosterCollectibles_2BuyExtraSpinsClicked();
		}

		protected virtual void OnboosterCollectibles_1BuyExtraSpinsClicked()
		{
			Log.Info("boosterCollectibles_1BuyExtraSpinsClicked");
			if( boosterCollectibles_1BuyExtraSpinsClicked != null ) boosterCollectibles_1BuyExtraSpinsClicked();
		}

		/// <summary>
		/// The three extra-spins buy buttons are told apart only by the digit in their names. Their
		/// handlers are otherwise identical.
		/// </summary>
		protected virtual void OnboosterCollectibles_0BuyExtraSpinsClicked()
		{
			Log.Info("boosterCollectibles_0BuyExtraSpinsClicked");
			if( boosterCollectibles_0BuyExtraSpinsClicked != null ) boosterCollectibles_0BuyExtraSpinsClicked();
		}

		protected virtual void OnContestBoosterInfoBtnClicked()
		{
			Log.Info("ContestBoosterInfoBtnClicked");
			if( ContestBoosterInfoBtnClicked != null ) ContestBoosterInfoBtnClicked();
		}

		/// <summary>
		/// The contest booster buy buttons 2, 1 and 0 each have their own event. A subscriber that
		/// wants all three has to attach to each event separately.
		/// </summary>
		protected virtual void OnBuyContestBooster2Clicked()
		{
			Log.Info("BuyContestBooster2Clicked");
			if( BuyContestBooster2Clicked != null ) BuyContestBooster2Clicked();
		}

		protected virtual void OnBuyContestBooster1Clicked()
		{
			Log.Info("BuyContestBooster1Clicked");
			if( BuyContestBooster1Clicked != null ) BuyContestBooster1Clicked();
		}

		protected virtual void OnBuyContestBooster0Clicked()
		{
			Log.Info("BuyContestBooster0Clicked");
			if( BuyContestBooster0Clicked != null ) BuyContestBooster0Clicked();
		}

		protected virtual void OnXPBlastInfoBtnClicked()
		{
			Log.Info("XPBlastInfoBtnClicked");
			if( XPBlastInfoBtnClicked != null ) XPBlastInfoBtnClicked();
		}

		/// <summary>
		/// The XP blast buy buttons 2, 1 and 0 work like the contest booster buttons. Each has its
		/// own event, and there is one info event for the group.
		/// </summary>
		protected virtual void OnBuyXPBlast2Clicked()
		{
			Log.Info("BuyXPBlast2Clicked");
			if( BuyXPBlast2Clicked != null ) BuyXPBlast2Clicked();
		}

		protected virtual void OnBuyXPBlast1Clicked()
		{
			Log.Info("BuyXPBlast1Clicked");
			if( BuyXPBlast1Clicked != null ) BuyXPBlast1Clicked();
		}

		protected virtual void OnBuyXPBlast0Clicked()
		{
			Log.Info("BuyXPBlast0Clicked");
			if( BuyXPBlast0Clicked != null ) BuyXPBlast0Clicked();
		}

		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if( CloseBtnClicked != null ) CloseBtnClicked();
		}

		/// <summary>
		/// BuyCoinsBtn5 down to BuyCoinsBtn0 each raise their own event. The _buyCoinsBtn0 node
		/// also receives "up" state events from the BuyCoinsBtn0_up methods above.
		/// </summary>
		protected virtual void OnBuyCoinsBtn5Clicked()
		{
			Log.Info("BuyCoinsBtn5Clicked");
			if( BuyCoinsBtn5Clicked != null ) BuyCoinsBtn5Clicked();
		}

		protected virtual void OnBuyCoinsBtn4Clicked()
		{
			Log.Info("BuyCoinsBtn4Clicked");
			if( BuyCoinsBtn4Clicked != null ) BuyCoinsBtn4Clicked();
		}

		protected virtual void OnBuyCoinsBtn3Clicked()
		{
			Log.Info("BuyCoinsBtn3Clicked");
			if( BuyCoinsBtn3Clicked != null ) BuyCoinsBtn3Clicked();
		}

		protected virtual void OnBuyCoinsBtn2Clicked()
		{
			Log.Info("BuyCoinsBtn2Clicked");
			if( BuyCoinsBtn2Clicked != null ) BuyCoinsBtn2Clicked();
		}

		protected virtual void OnBuyCoinsBtn1Clicked()
		{
			Log.Info("BuyCoinsBtn1Clicked");
			if( BuyCoinsBtn1Clicked != null ) BuyCoinsBtn1Clicked();
		}

		/// <summary>
		/// This click path is separate from BuyCoinsBtn0_up. A click raises an event for
		/// subscribers and does not send "up" to the button's state machine.
		/// </summary>
		protected virtual void OnBuyCoinsBtn0Clicked()
		{
			Log.Info("BuyCoinsBtn0Clicked");
			if( BuyCoinsBtn0Clicked != null ) BuyCoinsBtn0Clicked();
		}

		/// <summary>
		/// Removes each On…Clicked method from its button's Clicked event. After that, a button no
		/// longer holds a delegate that points back to this view. Each step is skipped when its
		/// field is null. This runs whether disposing is true or false. The view's own events, such
		/// as CloseBtnClicked, are not cleared here, so their subscribers stay attached.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// Each removal must name the same method that was attached, because removing a
			// different delegate leaves the original handler in place.
			if( _closeTooltipBtn != null ) _closeTooltipBtn.Clicked -= OnCloseTooltipBtnClicked;
			if( _lCBtn != null ) _lCBtn.Clicked -= OnLCBtnClicked;
			if( _pPBonusBtn != null ) _pPBonusBtn.Clicked -= OnPPBonusBtnClicked;
			if( _noBtn != null ) _noBtn.Clicked -= OnNoBtnClicked;
			if( _coinsBtn != null ) _coinsBtn.Clicked -= OnCoinsBtnClicked;
			if( _boostersBtn != null ) _boostersBtn.Clicked -= OnBoostersBtnClicked;
			if( _extraSpinsInfoBtn != null ) _extraSpinsInfoBtn.Clicked -= OnExtraSpinsInfoBtnClicked;
			// The extra-spins handlers keep their lowercase names here too. A renamed handler has
			// to be changed both here and where it is attached.
			if( _boosterCollectibles_2BuyExtraSpins != null ) _boosterCollectibles_2BuyExtraSpins.Clicked -= OnboosterCollectibles_2BuyExtraSpinsClicked;
			if( _boosterCollectibles_1BuyExtraSpins != null ) _boosterCollectibles_1BuyExtraSpins.Clicked -= OnboosterCollectibles_1BuyExtraSpinsClicked;
			if( _boosterCollectibles_0BuyExtraSpins != null ) _boosterCollectibles_0BuyExtraSpins.Clicked -= OnboosterCollectibles_0BuyExtraSpinsClicked;
			if( _contestBoosterInfoBtn != null ) _contestBoosterInfoBtn.Clicked -= OnContestBoosterInfoBtnClicked;
			if( _buyContestBooster2 != null ) _buyContestBooster2.Clicked -= OnBuyContestBooster2Clicked;
			if( _buyContestBooster1 != null ) _buyContestBooster1.Clicked -= OnBuyContestBooster1Clicked;
			if( _buyContestBooster0 != null ) _buyContestBooster0.Clicked -= OnBuyContestBooster0Clicked;
			if( _xPBlastInfoBtn != null ) _xPBlastInfoBtn.Clicked -= OnXPBlastInfoBtnClicked;
			if( _buyXPBlast2 != null ) _buyXPBlast2.Clicked -= OnBuyXPBlast2Clicked;
			if( _buyXPBlast1 != null ) _buyXPBlast1.Clicked -= OnBuyXPBlast1Clicked;
			if( _buyXPBlast0 != null ) _buyXPBlast0.Clicked -= OnBuyXPBlast0Clicked;
			// The close button and the coin buttons follow the same null-checked removal. Adding a
			// new button means adding one line here as well as its handler.
			if( _closeBtn != null ) _closeBtn.Clicked -= OnCloseBtnClicked;
			if( _buyCoinsBtn5 != null ) _buyCoinsBtn5.Clicked -= OnBuyCoinsBtn5Clicked;
			if( _buyCoinsBtn4 != null ) _buyCoinsBtn4.Clicked -= OnBuyCoinsBtn4Clicked;
			if( _buyCoinsBtn3 != null ) _buyCoinsBtn3.Clicked -= OnBuyCoinsBtn3Clicked;
			if( _buyCoinsBtn2 != null ) _buyCoinsBtn2.Clicked -= OnBuyCoinsBtn2Clicked;
			if( _buyCoinsBtn1 != null ) _buyCoinsBtn1.Clicked -= OnBuyCoinsBtn1Clicked;
			// _buyCoinsBtn0 is the last button detached, and it is also the node that
			// BuyCoinsBtn0_up sends events to.
			if( _buyCoinsBtn0 != null ) _buyCoinsBtn0.Clicked -= OnBuyCoinsBtn0Clicked;
			// The base Dispose is called only after every handler has been removed, and it gets
			// the same disposing flag this method received.
			base.Dispose(disposing);
		}
	}
}
