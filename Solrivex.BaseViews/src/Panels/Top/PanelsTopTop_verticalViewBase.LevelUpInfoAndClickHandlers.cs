/*
 * Part of a partial scene-node class: it sends named string events to the state machines of
 * `_levelUpInfoStates` and `_shareBtn`, raises this class's own events when child buttons report
 * clicks, and detaches those click handlers on disposal. Most event senders come in two forms: a
 * plain form that always logs and hands the send to `Pulse.ContextMarshaller.MarshalAsync` with
 * `Game`, and a `_Sync` form that either goes through `ContextMarshaller.Marshal` or, with
 * `marshal` false, sends on the caller's thread. Every `On...Clicked` method only logs and invokes
 * its event. `Dispose` removes each of those methods from the matching child's `Clicked` before
 * calling the base.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Panels.Top
{
    public partial class PanelsTopTop_verticalViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One static logger shared by every instance and method here, keyed by the class name;
        /// sends and clicks log at Info level, `Dispose` at Trace.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PanelsTopTop_verticalViewBase");

        /// <summary>
        /// With `marshal` true (the default) the send is logged and wrapped in a lambda passed to
        /// `ContextMarshaller.Marshal` with `Game`; with false it runs at once on the calling
        /// thread. For example, `LevelUpInfoStates_LevelUpInfo_hide_coins_Sync(false)` sends
        /// "LevelUpInfo_hide_coins" immediately and writes no log line.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_hide_coins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event LevelUpInfoStates LevelUpInfo_hide_coins");
                // The lambda captures `this`, not the field's value, so `_levelUpInfoStates` is
                // read whenever the marshaller runs it rather than when this method is called.
                Pulse.ContextMarshaller.Marshal(Game, () => { _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_coins")); });
            }
            else
            {
                // This direct path skips the `Log.Info` call, so sends made with `marshal` false
                // leave no trace in the log.
                _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_coins"));
            }
        }

        /// <summary>
        /// The plain form has no bypass option: it always logs, then passes the send to
        /// `MarshalAsync`, and returns without waiting on anything in this method.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_hide_unlocked()
        {
            Log.Info("Sending event LevelUpInfoStates LevelUpInfo_hide_unlocked");
            // The event name is a string literal that must match what the state machine expects;
            // nothing here checks it. A new `ParamEvent` is built for each send.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_unlocked")); });
        }

        public void LevelUpInfoStates_LevelUpInfo_hide_unlocked_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event LevelUpInfoStates LevelUpInfo_hide_unlocked");
                Pulse.ContextMarshaller.Marshal(Game, () => { _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_unlocked")); });
            }
            else
            {
                _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_unlocked"));
            }
        }

        /// <summary>
        /// Same plain/`_Sync` pair as above, sending "LevelUpInfo_show_next_game" to
        /// `_levelUpInfoStates`.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_show_next_game()
        {
            Log.Info("Sending event LevelUpInfoStates LevelUpInfo_show_next_game");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_next_game")); });
        }

        public void LevelUpInfoStates_LevelUpInfo_show_next_game_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event LevelUpInfoStates LevelUpInfo_show_next_game");
                Pulse.ContextMarshaller.Marshal(Game, () => { _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_next_game")); });
            }
            else
            {
                _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_next_game"));
            }
        }


        /// <summary>
        /// Same pattern with "LevelUpInfo_hide_next_game"; callers choose between the marshalled
        /// and direct forms exactly as for the other pairs.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_hide_next_game()
        {
            Log.Info("Sending event LevelUpInfoStates LevelUpInfo_hide_next_game");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_next_game")); });
        }

        public void LevelUpInfoStates_LevelUpInfo_hide_next_game_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event LevelUpInfoStates LevelUpInfo_hide_next_game");
                Pulse.ContextMarshaller.Marshal(Game, () => { _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_next_game")); });
            }
            else
            {
                _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_next_game"));
            }
        }


        /// <summary>
        /// Same pattern with "LevelUpInfo_default" to the same state machine.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_default()
        {
            Log.Info("Sending event LevelUpInfoStates LevelUpInfo_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_default")); });
        }

        public void LevelUpInfoStates_LevelUpInfo_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event LevelUpInfoStates LevelUpInfo_default");
                Pulse.ContextMarshaller.Marshal(Game, () => { _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_default")); });
            }
            else
            {
                _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_default"));
            }
        }


        /// <summary>
        /// These share-button senders target the state machine of `_shareBtn`, the same child whose
        /// `Clicked` event `Dispose` unhooks from `OnshareBtnClicked`, so that one object both
        /// raises clicks and receives state events.
        /// </summary>
        public void shareBtn_click_sound_play()
        {
            Log.Info("Sending event shareBtn click_sound_play");
            // As with the level-up senders, `_shareBtn` is read inside the lambda, so its value
            // when the marshaller runs the lambda is the one used.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }

        /// <summary>
        /// With `marshal` false the "click_sound_play" event goes straight to `_shareBtn`'s state
        /// machine on the calling thread, unlogged.
        /// </summary>
        public void shareBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event shareBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => { _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }


        /// <summary>
        /// Same pair shape with "click_sound_default"; the `_Sync` form again takes the direct,
        /// unlogged path when `marshal` is false.
        /// </summary>
        public void shareBtn_click_sound_default()
        {
            Log.Info("Sending event shareBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }

        public void shareBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event shareBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => { _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Each `On...Clicked` method logs its name, then invokes the parameterless event of the
        /// same name only if a handler is attached; with no subscribers the click is just logged.
        /// They are virtual, so an override that does not call the base method stops the event from
        /// being raised.
        /// </summary>
        protected virtual void OnfakeBtnClicked()
        {
            Log.Info("fakeBtnClicked");
            if (fakeBtnClicked != null)
            {
                fakeBtnClicked();
            }
        }
        /// <summary>
        /// The same log-then-raise pattern repeats for every button below; `Dispose` unhooks each
        /// of these methods from the child whose field name matches.
        /// </summary>
        protected virtual void OnPiggyBankBtnClicked()
        {
            Log.Info("PiggyBankBtnClicked");
            if (PiggyBankBtnClicked != null)
            {
                PiggyBankBtnClicked();
            }
        }
        protected virtual void OnTutorialBtnClicked()
        {
            Log.Info("TutorialBtnClicked");
            if (TutorialBtnClicked != null)
            {
                TutorialBtnClicked();
            }
        }
        protected virtual void OnBuyPiggyBtnClicked()
        {
            Log.Info("BuyPiggyBtnClicked");
            if (BuyPiggyBtnClicked != null)
            {
                BuyPiggyBtnClicked();
            }
        }
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        protected virtual void OnXPBoostBtnClicked()
        {
            Log.Info("XPBoostBtnClicked");
            if (XPBoostBtnClicked != null)
            {
                XPBoostBtnClicked();
            }
        }
        protected virtual void OnpanelBtnClicked()
        {
            Log.Info("panelBtnClicked");
            if (panelBtnClicked != null)
            {
                panelBtnClicked();
            }
        }
        protected virtual void OnOfferBtnClicked()
        {
            Log.Info("OfferBtnClicked");
            if (OfferBtnClicked != null)
            {
                OfferBtnClicked();
            }
        }
        protected virtual void OnpaytableBtnClicked()
        {
            Log.Info("paytableBtnClicked");
            if (paytableBtnClicked != null)
            {
                paytableBtnClicked();
            }
        }
        protected virtual void OnMenuBtnClicked()
        {
            Log.Info("MenuBtnClicked");
            if (MenuBtnClicked != null)
            {
                MenuBtnClicked();
            }
        }
        protected virtual void OnInboxBtnClicked()
        {
            Log.Info("InboxBtnClicked");
            if (InboxBtnClicked != null)
            {
                InboxBtnClicked();
            }
        }
        protected virtual void OnbackHHRBtnClicked()
        {
            Log.Info("backHHRBtnClicked");
            if (backHHRBtnClicked != null)
            {
                backHHRBtnClicked();
            }
        }
        protected virtual void OnBuyBtnClicked()
        {
            Log.Info("BuyBtnClicked");
            if (BuyBtnClicked != null)
            {
                BuyBtnClicked();
            }
        }
        protected virtual void OnBackBtnClicked()
        {
            Log.Info("BackBtnClicked");
            if (BackBtnClicked != null)
            {
                BackBtnClicked();
            }
        }
        /// <summary>
        /// Same pattern for the progress bar button; subscribers see no arguments, so they cannot
        /// tell which instance raised the event other than by the object they subscribed to.
        /// </summary>
        protected virtual void OnProgressBarBtnClicked()
        {
            Log.Info("ProgressBarBtnClicked");
            if (ProgressBarBtnClicked != null)
            {
                ProgressBarBtnClicked();
            }
        }
        protected virtual void OnInviteModeBtnClicked()
        {
            Log.Info("InviteModeBtnClicked");
            if (InviteModeBtnClicked != null)
            {
                InviteModeBtnClicked();
            }
        }
        protected virtual void OnFullScreenModeBtnClicked()
        {
            Log.Info("FullScreenModeBtnClicked");
            if (FullScreenModeBtnClicked != null)
            {
                FullScreenModeBtnClicked();
            }
        }
        protected virtual void OnbalanceBtnClicked()
        {
            Log.Info("balanceBtnClicked");
            if (balanceBtnClicked != null)
            {
                balanceBtnClicked();
            }
        }
        /// <summary>
        /// Raised in response to `_shareBtn.Clicked`; the click-sound events above are separate and
        /// are sent only when one of those methods is called.
        /// </summary>
        protected virtual void OnshareBtnClicked()
        {
            Log.Info("shareBtnClicked");
            if (shareBtnClicked != null)
            {
                shareBtnClicked();
            }
        }

        /// <summary>
        /// A checkbox uses the same `Clicked` hookup and raise pattern as the buttons; this method
        /// is handed no checked state.
        /// </summary>
        protected virtual void OnshareCheckboxClicked()
        {
            Log.Info("shareCheckboxClicked");
            if (shareCheckboxClicked != null)
            {
                shareCheckboxClicked();
            }
        }

	/// <summary>
	/// Detaches every click handler whose child field is set. Removing by method group builds a new
	/// delegate equal to the one added (same target and method), so it matches the earlier
	/// subscription. With default event accessors, removing a handler that was never added has no
	/// effect.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		Log.Trace("Dispose");
		// Each null check skips a child that was never assigned, so disposal does not throw for
		// it.
		if (_fakeBtn != null)
		_fakeBtn.Clicked -= OnfakeBtnClicked;
		if (_piggyBankBtn != null)
		_piggyBankBtn.Clicked -= OnPiggyBankBtnClicked;
		if (_tutorialBtn != null)
		_tutorialBtn.Clicked -= OnTutorialBtnClicked;
		if (_buyPiggyBtn != null)
		_buyPiggyBtn.Clicked -= OnBuyPiggyBtnClicked;
		if (_closeBtn != null)
		_closeBtn.Clicked -= OnCloseBtnClicked;
		if (_xPBoostBtn != null)
		_xPBoostBtn.Clicked -= OnXPBoostBtnClicked;
		if (_panelBtn != null)
		_panelBtn.Clicked -= OnpanelBtnClicked;
		if (_offerBtn != null)
		_offerBtn.Clicked -= OnOfferBtnClicked;
		if (_paytableBtn != null)
		_paytableBtn.Clicked -= OnpaytableBtnClicked;
		if (_menuBtn != null)
		_menuBtn.Clicked -= OnMenuBtnClicked;
		if (_inboxBtn != null)
		_inboxBtn.Clicked -= OnInboxBtnClicked;
		if (_backHHRBtn != null)
		_backHHRBtn.Clicked -= OnbackHHRBtnClicked;
		if (_buyBtn != null)
		_buyBtn.Clicked -= OnBuyBtnClicked;
		if (_backBtn != null)
		_backBtn.Clicked -= OnBackBtnClicked;
		if (_progressBarBtn != null)
		_progressBarBtn.Clicked -= OnProgressBarBtnClicked;
		if (_inviteModeBtn != null)
		_inviteModeBtn.Clicked -= OnInviteModeBtnClicked;
		if (_fullScreenModeBtn != null)
		_fullScreenModeBtn.Clicked -= OnFullScreenModeBtnClicked;
		if (_balanceBtn != null)
		_balanceBtn.Clicked -= OnbalanceBtnClicked;
		// `_shareBtn` is unhooked here like the others; its state machine is not touched during
		// disposal.
		if (_shareBtn != null)
		_shareBtn.Clicked -= OnshareBtnClicked;
		if (_shareCheckbox != null)
		_shareCheckbox.Clicked -= OnshareCheckboxClicked;
		// Detaching happens whatever the value of `disposing`, and only after it does the base
		// class dispose.
		base.Dispose(disposing);
	}
    }
}
