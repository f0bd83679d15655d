/*
 * Forwards named string events to the state machines of three child views (_info,
 * _levelUpInfoStates, _shareBtn) and passes clicks from seventeen buttons on to public events.
 * Each sender has two forms. The plain form logs, then hands the send to
 * ContextMarshaller.MarshalAsync with this.Game, and neither awaits nor keeps its result. The
 * _Sync form, by default, sends through ContextMarshaller.Marshal, and with marshal set to false
 * it calls the state machine directly. The On…Clicked handlers log and raise their event. Dispose
 * detaches those handlers from the buttons before the base class disposes.
 */
using global::System;
using global::MetroLog;
using global::Pulse;
using global::Pulse.Events;
using global::Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Top
{
    public partial class PanelsTopTopViewBase : Node
    {
		/// <summary>
		/// Logs first and then marshals, so the log line marks when the request was made, not when
		/// the state machine handled it. The lambda reads _info when it runs, not when this method
		/// is called.
		/// </summary>
		public void Info_show_info()
		{
		    Log.Info("Sending event Info show_info");
			ContextMarshaller.MarshalAsync(this.Game, () => _info.StateMachine.SendEvent(new ParamEvent<string>("show_info")));
		}
		
		/// <summary>
		/// With marshal left true, this behaves like Info_show_info but uses Marshal instead of
		/// MarshalAsync. With marshal false, the event is sent on the calling thread and nothing is
		/// logged.
		/// </summary>
		public void Info_show_info_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		      Log.Info("Sending event Info show_info");
		      ContextMarshaller.Marshal(this.Game, () => _info.StateMachine.SendEvent(new ParamEvent<string>("show_info")));
                    // The early return keeps the direct send below from running as well, which
                    // would deliver show_info twice.
                    return;
		    }
		    
		    // This path does not go through ContextMarshaller, so the caller's own thread is the
		    // one that touches _info's state machine.
		    _info.StateMachine.SendEvent(new ParamEvent<string>("show_info"));
		}
		
		/// <summary>
		/// Mirrors Info_show_info with the event name hide_info.
		/// </summary>
		public void Info_hide_info()
		{
		    Log.Info("Sending event Info hide_info");
			ContextMarshaller.MarshalAsync(this.Game, () => _info.StateMachine.SendEvent(new ParamEvent<string>("hide_info")));
		}
		
		/// <summary>
		/// Same marshal switch as Info_show_info_Sync. With marshal false, hide_info is sent
		/// directly and no log line is written.
		/// </summary>
		public void Info_hide_info_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		      Log.Info("Sending event Info hide_info");
		      ContextMarshaller.Marshal(this.Game, () => _info.StateMachine.SendEvent(new ParamEvent<string>("hide_info")));
                    // Returning here stops hide_info from also being sent by the direct call
                    // below.
                    return;
		    }
		    
		    _info.StateMachine.SendEvent(new ParamEvent<string>("hide_info"));
		}
		
		/// <summary>
		/// The string sent is the method name with the group prefix removed. For example,
		/// LevelUpInfoStates_LevelUpInfo_hide_coins sends "LevelUpInfo_hide_coins" to
		/// _levelUpInfoStates.
		/// </summary>
		public void LevelUpInfoStates_LevelUpInfo_hide_coins()
		{
		    Log.Info("Sending event LevelUpInfoStates LevelUpInfo_hide_coins");
			ContextMarshaller.MarshalAsync(this.Game, () => _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_coins")));
		}
		
		/// <summary>
		/// The marshal flag works as in the Info senders: true logs and uses Marshal, while false
		/// sends on the calling thread without logging.
		/// </summary>
		public void LevelUpInfoStates_LevelUpInfo_hide_coins_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		      Log.Info("Sending event LevelUpInfoStates LevelUpInfo_hide_coins");
		      ContextMarshaller.Marshal(this.Game, () => _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_coins")));
                    // Without this return, the event would reach _levelUpInfoStates a second time
                    // through the direct call below.
                    return;
		    }
		    
		    _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_coins"));
		}
		
		/// <summary>
		/// This is the asynchronous send of "LevelUpInfo_show_coins", the counterpart of the
		/// hide_coins sender above.
		/// </summary>
		public void LevelUpInfoStates_LevelUpInfo_show_coins()
		{
		    Log.Info("Sending event LevelUpInfoStates LevelUpInfo_show_coins");
			ContextMarshaller.MarshalAsync(this.Game, () => _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_coins")));
		}
		
		/// <summary>
		/// This is the synchronous or direct form of the show_coins send, chosen by the marshal
		/// flag.
		/// </summary>
		public void LevelUpInfoStates_LevelUpInfo_show_coins_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		      Log.Info("Sending event LevelUpInfoStates LevelUpInfo_show_coins");
		      ContextMarshaller.Marshal(this.Game, () => _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_coins")));
                    return;
		    }
		    
		    _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_coins"));
		}
		
		/// <summary>
		/// Sends "LevelUpInfo_default" to the same state machine. This is the third event name used
		/// for _levelUpInfoStates in this class.
		/// </summary>
		public void LevelUpInfoStates_LevelUpInfo_default()
		{
		    Log.Info("Sending event LevelUpInfoStates LevelUpInfo_default");
			ContextMarshaller.MarshalAsync(this.Game, () => _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_default")));
		}
		
		/// <summary>
		/// marshal false sends "LevelUpInfo_default" directly and writes no log line.
		/// </summary>
		public void LevelUpInfoStates_LevelUpInfo_default_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		      Log.Info("Sending event LevelUpInfoStates LevelUpInfo_default");
		      ContextMarshaller.Marshal(this.Game, () => _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_default")));
                    return;
		    }
		    
		    _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_default"));
		}
		
		/// <summary>
		/// _shareBtn is both a target for state events and a click source. Its Clicked handler is
		/// removed in Dispose.
		/// </summary>
		public void shareBtn_hide()
		{
		    Log.Info("Sending event shareBtn hide");
			ContextMarshaller.MarshalAsync(this.Game, () => _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		/// <summary>
		/// This is the synchronous form of the "hide" send to _shareBtn. The marshal flag chooses
		/// between Marshal and a direct call.
		/// </summary>
		public void shareBtn_hide_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		      Log.Info("Sending event shareBtn hide");
		      ContextMarshaller.Marshal(this.Game, () => _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
                    // The return stops the marshalled path from falling through to a second,
                    // direct "hide" send.
                    return;
		    }
		    
		    _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}
		
		/// <summary>
		/// Sends the event name "dis" to _shareBtn's state machine, using the same async pattern as
		/// the other senders.
		/// </summary>
		public void shareBtn_dis()
		{
		    Log.Info("Sending event shareBtn dis");
			ContextMarshaller.MarshalAsync(this.Game, () => _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		
		/// <summary>
		/// The marshal flag works as in the other _Sync senders.
		/// </summary>
		public void shareBtn_dis_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		      Log.Info("Sending event shareBtn dis");
		      ContextMarshaller.Marshal(this.Game, () => _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
                    return;
		    }
		    
		    _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		}
		
		/// <summary>
		/// Sends "up" to _shareBtn's state machine asynchronously.
		/// </summary>
		public void shareBtn_up()
		{
		    Log.Info("Sending event shareBtn up");
			ContextMarshaller.MarshalAsync(this.Game, () => _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		/// <summary>
		/// This is the synchronous or direct form of the "up" send.
		/// </summary>
		public void shareBtn_up_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		      Log.Info("Sending event shareBtn up");
		      ContextMarshaller.Marshal(this.Game, () => _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
                    return;
		    }
		    
		    _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}
		
		/// <summary>
		/// Sends "click_sound_play" to _shareBtn. The event goes to the same state machine as the
		/// hide, dis and up events.
		/// </summary>
		public void shareBtn_click_sound_play()
		{
		    Log.Info("Sending event shareBtn click_sound_play");
			ContextMarshaller.MarshalAsync(this.Game, () => _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		/// <summary>
		/// With marshal false, "click_sound_play" is delivered on the caller's thread without a log
		/// entry.
		/// </summary>
		public void shareBtn_click_sound_play_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		      Log.Info("Sending event shareBtn click_sound_play");
		      ContextMarshaller.Marshal(this.Game, () => _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                    return;
		    }
		    
		    _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}
		
		/// <summary>
		/// Sends "click_sound_default" to _shareBtn's state machine asynchronously.
		/// </summary>
		public void shareBtn_click_sound_default()
		{
		    Log.Info("Sending event shareBtn click_sound_default");
			ContextMarshaller.MarshalAsync(this.Game, () => _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		/// <summary>
		/// This is the synchronous or direct form of the "click_sound_default" send.
		/// </summary>
		public void shareBtn_click_sound_default_Sync(bool marshal = true)
		{
		    if(marshal)
		    {
		      Log.Info("Sending event shareBtn click_sound_default");
		      ContextMarshaller.Marshal(this.Game, () => _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                    return;
		    }
		    
		    _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}
		

        /// <summary>
        /// The click handlers all follow one pattern: they log the event name, then invoke the
        /// parameterless event only if it has subscribers. With no subscribers, a click produces
        /// only the log line.
        /// </summary>
        protected virtual void OnfakeBtnClicked()
        {
            Log.Info("fakeBtnClicked");
            // The null check keeps a click with no subscribers from throwing
            // NullReferenceException.
            if (fakeBtnClicked != null)
                fakeBtnClicked();
        }
        
        /// <summary>
        /// This method and each handler below repeat that pattern for one button. Each one is
        /// detached from its button's Clicked in Dispose.
        /// </summary>
        protected virtual void OnPiggyBankBtnClicked()
        {
            Log.Info("PiggyBankBtnClicked");
            if (PiggyBankBtnClicked != null)
                PiggyBankBtnClicked();
        }
        
        protected virtual void OnTutorialBtnClicked()
        {
            Log.Info("TutorialBtnClicked");
            if (TutorialBtnClicked != null)
                TutorialBtnClicked();
        }
        
        protected virtual void OnBuyPiggyBtnClicked()
        {
            Log.Info("BuyPiggyBtnClicked");
            if (BuyPiggyBtnClicked != null)
                BuyPiggyBtnClicked();
        }
        
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
                CloseBtnClicked();
        }
        
        /// <summary>
        /// This handler relays _backHHRBtn's clicks to backHHRBtnClicked.
        /// </summary>
        protected virtual void OnbackHHRBtnClicked()
        {
            Log.Info("backHHRBtnClicked");
            if (backHHRBtnClicked != null)
                backHHRBtnClicked();
        }
        
        protected virtual void OnOfferBtnClicked()
        {
            Log.Info("OfferBtnClicked");
            if (OfferBtnClicked != null)
                OfferBtnClicked();
        }
        
        protected virtual void OnInviteModeBtnClicked()
        {
            Log.Info("InviteModeBtnClicked");
            if (InviteModeBtnClicked != null)
                InviteModeBtnClicked();
        }
        
        protected virtual void OnFullScreenModeBtnClicked()
        {
            Log.Info("FullScreenModeBtnClicked");
            if (FullScreenModeBtnClicked != null)
                FullScreenModeBtnClicked();
        }
        
        /// <summary>
        /// This handler relays _balanceBtn's clicks to balanceBtnClicked.
        /// </summary>
        protected virtual void OnbalanceBtnClicked()
        {
            Log.Info("balanceBtnClicked");
            if (balanceBtnClicked != null)
                balanceBtnClicked();
        }
        
        protected virtual void OnInboxBtnClicked()
        {
            Log.Info("InboxBtnClicked");
            if (InboxBtnClicked != null)
                InboxBtnClicked();
        }
        
        protected virtual void OnBackBtnClicked()
        {
            Log.Info("BackBtnClicked");
            if (BackBtnClicked != null)
                BackBtnClicked();
        }
        
        protected virtual void OnBuyBtnClicked()
        {
            Log.Info("BuyBtnClicked");
            if (BuyBtnClicked != null)
                BuyBtnClicked();
        }
        
        protected virtual void OnMenuBtnClicked()
        {
            Log.Info("MenuBtnClicked");
            if (MenuBtnClicked != null)
                MenuBtnClicked();
        }
        
        protected virtual void OnProgressBarBtnClicked()
        {
            Log.Info("ProgressBarBtnClicked");
            if (ProgressBarBtnClicked != null)
                ProgressBarBtnClicked();
        }
        
        /// <summary>
        /// This handler relays _xPBoostBtn's clicks to XPBoostBtnClicked.
        /// </summary>
        protected virtual void OnXPBoostBtnClicked()
        {
            Log.Info("XPBoostBtnClicked");
            if (XPBoostBtnClicked != null)
                XPBoostBtnClicked();
        }
        
        /// <summary>
        /// shareBtnClicked is raised from _shareBtn's Clicked, the same child that receives the
        /// state events above.
        /// </summary>
        protected virtual void OnshareBtnClicked()
        {
            Log.Info("shareBtnClicked");
            if (shareBtnClicked != null)
                shareBtnClicked();
        }

        /// <summary>
        /// Logs at Trace level rather than Info. It then removes each handler before base.Dispose
        /// runs, so the buttons no longer call into this view's handlers once it is torn down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            // A null button field is skipped, so disposal does not throw for a button that was
            // never assigned.
            if (_fakeBtn != null) _fakeBtn.Clicked -= OnfakeBtnClicked;
            if (_piggyBankBtn != null) _piggyBankBtn.Clicked -= OnPiggyBankBtnClicked;
            if (_tutorialBtn != null) _tutorialBtn.Clicked -= OnTutorialBtnClicked;
            if (_buyPiggyBtn != null) _buyPiggyBtn.Clicked -= OnBuyPiggyBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_backHHRBtn != null) _backHHRBtn.Clicked -= OnbackHHRBtnClicked;
            if (_offerBtn != null) _offerBtn.Clicked -= OnOfferBtnClicked;
            if (_inviteModeBtn != null) _inviteModeBtn.Clicked -= OnInviteModeBtnClicked;
            if (_fullScreenModeBtn != null) _fullScreenModeBtn.Clicked -= OnFullScreenModeBtnClicked;
            if (_balanceBtn != null) _balanceBtn.Clicked -= OnbalanceBtnClicked;
            if (_inboxBtn != null) _inboxBtn.Clicked -= OnInboxBtnClicked;
            if (_backBtn != null) _backBtn.Clicked -= OnBackBtnClicked;
            if (_buyBtn != null) _buyBtn.Clicked -= OnBuyBtnClicked;
            if (_menuBtn != null) _menuBtn.Clicked -= OnMenuBtnClicked;
            if (_progressBarBtn != null) _progressBarBtn.Clicked -= OnProgressBarBtnClicked;
            if (_xPBoostBtn != null) _xPBoostBtn.Clicked -= OnXPBoostBtnClicked;
            // _shareBtn is the last of the seventeen detaches. After this point its state machine
            // can still be reached only through the sender methods.
            if (_shareBtn != null) _shareBtn.Clicked -= OnshareBtnClicked;

            // Base disposal runs last, after every Clicked handler has been removed.
            base.Dispose(disposing);
        }
    }
}
