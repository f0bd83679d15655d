/*
 * Sends named string events to the state machines of six child nodes, and passes button clicks on
 * to whatever handlers are attached. Each state setter comes as a pair. The plain form hands the
 * send to ContextMarshaller.MarshalAsync with Game as the context. The _Sync form goes through
 * ContextMarshaller.Marshal, or sends at once on the calling thread when marshal is false.
 * Marshalled paths log before the hand-off, and the observer methods log a click before calling
 * the matching handler, which happens only when one is attached.
 */
using Pulse;
using Pulse.Utils;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.Analytics;

namespace Solrivex.BaseViews.Popups
{    
    public partial class PopupsProfileProfileViewBase : Node
    {    
        /// <summary>
        /// Sends "on" to _nextTierVIPtierStates. The marshal flag picks the route, and it defaults
        /// to true, so a call with no argument goes through ContextMarshaller.Marshal with Game as
        /// the context rather than MarshalAsync.
        /// </summary>
        public void nextTierVIPtierStates_on_Sync(bool marshal = true)
        {
            // The flag is the only difference between the branches: both send the same "on" event
            // to the same state machine, only the route and the logging differ.
            if (marshal)
            {
    			// The log call sits outside the lambda, so it runs on the caller's thread before
    			// the marshaller receives the work, whatever the marshaller then does with it.
    			Log.Info("Sending event nextTierVIPtierStates on");
                // The lambda captures this, not the node, so _nextTierVIPtierStates is read when
                // the lambda runs; if the field is reassigned before then, the new node receives
                // the event.
                ContextMarshaller.Marshal(Game, () => _nextTierVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on")));
            }
            else
            {
                // With marshal false the send runs right here on the calling thread and, unlike
                // the marshalled branch, writes no log line, so these calls leave no trace in the
                // log.
                _nextTierVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
            }
        }
        
        /// <summary>
        /// Fire-style variant that takes no flag and always routes through MarshalAsync; the log
        /// line is written before the hand-off.
        /// </summary>
        public void nextTierVIPtierStates_off()
        {
            Log.Info("Sending event nextTierVIPtierStates off");
    		// A fresh ParamEvent<string> is built inside the lambda on each run, so no event
    		// instance is shared between calls.
    		ContextMarshaller.MarshalAsync(Game, () => _nextTierVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off")));
        }
        
        /// <summary>
        /// Same shape as the "on" _Sync method above: the flag chooses between Marshal with logging
        /// and a direct, unlogged send.
        /// </summary>
        public void nextTierVIPtierStates_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event nextTierVIPtierStates off");
                ContextMarshaller.Marshal(Game, () => _nextTierVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off")));
            }
            else
            {
                _nextTierVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
            }
        }
        
        /// <summary>
        /// The currentTier setters form nine pairs, one per event string from "tier_0" to "tier_8",
        /// all aimed at _currentTier. A caller holding a tier number must pick the matching method
        /// itself: for tier 7 it calls this one, which sends "tier_7".
        /// </summary>
        public void currentTier_tier_7()
        {
            Log.Info("Sending event currentTier tier_7");
    		// As with the other async setters, the string travels in a ParamEvent<string> built
    		// when the lambda executes, and _currentTier is read at that moment.
    		ContextMarshaller.MarshalAsync(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
        }
        
        /// <summary>
        /// For tier 7, currentTier_tier_7_Sync() marshals through Marshal and logs, while
        /// currentTier_tier_7_Sync(false) sends "tier_7" directly with no log.
        /// </summary>
        public void currentTier_tier_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event currentTier tier_7");
                ContextMarshaller.Marshal(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
            }
            else
            {
                // Direct send: no marshaller, no log, runs on the current thread.
                _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
            }
        }
        
        /// <summary>
        /// Sends "tier_6"; apart from the string this is identical to the tier_7 setter above.
        /// </summary>
        public void currentTier_tier_6()
        {
            Log.Info("Sending event currentTier tier_6");
    		ContextMarshaller.MarshalAsync(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
        }
        
        /// <summary>
        /// Pair of currentTier_tier_6; the flag works the same way as in every other _Sync method
        /// here.
        /// </summary>
        public void currentTier_tier_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event currentTier tier_6");
                ContextMarshaller.Marshal(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
            }
            else
            {
                _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
            }
        }
        
        /// <summary>
        /// Sends "tier_5" through MarshalAsync after logging on the caller's thread.
        /// </summary>
        public void currentTier_tier_5()
        {
            Log.Info("Sending event currentTier tier_5");
    		ContextMarshaller.MarshalAsync(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
        }
        
        public void currentTier_tier_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event currentTier tier_5");
                ContextMarshaller.Marshal(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
            }
            else
            {
                // Unlogged direct path for "tier_5".
                _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
            }
        }
        
        /// <summary>
        /// Sends "tier_4"; the state machine receives only the string, so the text must match the
        /// event name it expects.
        /// </summary>
        public void currentTier_tier_4()
        {
            Log.Info("Sending event currentTier tier_4");
    		ContextMarshaller.MarshalAsync(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
        }
        
        public void currentTier_tier_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event currentTier tier_4");
                ContextMarshaller.Marshal(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
            }
            else
            {
                _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
            }
        }
        
        /// <summary>
        /// Sends "tier_3" to _currentTier through MarshalAsync.
        /// </summary>
        public void currentTier_tier_3()
        {
            Log.Info("Sending event currentTier tier_3");
    		ContextMarshaller.MarshalAsync(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
        }
        
        public void currentTier_tier_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event currentTier tier_3");
                ContextMarshaller.Marshal(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
            }
            else
            {
                // Direct, unlogged send of "tier_3" when marshal is false.
                _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
            }
        }
        
        /// <summary>
        /// Sends "tier_2"; same pattern as the other tier setters.
        /// </summary>
        public void currentTier_tier_2()
        {
            Log.Info("Sending event currentTier tier_2");
    		ContextMarshaller.MarshalAsync(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
        }
        
        public void currentTier_tier_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event currentTier tier_2");
                ContextMarshaller.Marshal(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
            }
            else
            {
                _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
            }
        }
        
        /// <summary>
        /// Sends "tier_1" through MarshalAsync.
        /// </summary>
        public void currentTier_tier_1()
        {
            Log.Info("Sending event currentTier tier_1");
    		ContextMarshaller.MarshalAsync(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
        }
        
        public void currentTier_tier_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event currentTier tier_1");
                ContextMarshaller.Marshal(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
            }
            else
            {
                _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
            }
        }
        
        /// <summary>
        /// Sends "tier_8", the highest tier string here; the methods are not in numeric order, so a
        /// search by number is more reliable than reading down the file.
        /// </summary>
        public void currentTier_tier_8()
        {
            Log.Info("Sending event currentTier tier_8");
    		ContextMarshaller.MarshalAsync(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));
        }
        
        public void currentTier_tier_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event currentTier tier_8");
                ContextMarshaller.Marshal(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));
            }
            else
            {
                _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
            }
        }
        
        /// <summary>
        /// Sends "tier_0", the lowest tier string, through MarshalAsync.
        /// </summary>
        public void currentTier_tier_0()
        {
            Log.Info("Sending event currentTier tier_0");
    		ContextMarshaller.MarshalAsync(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
        }
        
        public void currentTier_tier_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event currentTier tier_0");
                ContextMarshaller.Marshal(Game, () => _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
            }
            else
            {
                // Direct, unlogged send of "tier_0".
                _currentTier.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
            }
        }
        
        /// <summary>
        /// Targets _currentTierVIPtierStates, a different node from _nextTierVIPtierStates. Both
        /// receive the same "on" and "off" strings, so the field used is the only thing that
        /// decides which node switches.
        /// </summary>
        public void currentTierVIPtierStates_on()
        {
            Log.Info("Sending event currentTierVIPtierStates on");
    		ContextMarshaller.MarshalAsync(Game, () => _currentTierVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on")));
        }
        
        /// <summary>
        /// Synchronous pair of currentTierVIPtierStates_on; marshal defaults to true.
        /// </summary>
        public void currentTierVIPtierStates_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event currentTierVIPtierStates on");
                ContextMarshaller.Marshal(Game, () => _currentTierVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on")));
            }
            else
            {
                _currentTierVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
            }
        }
        
        /// <summary>
        /// Sends "off" to _currentTierVIPtierStates through MarshalAsync, logging first.
        /// </summary>
        public void currentTierVIPtierStates_off()
        {
            Log.Info("Sending event currentTierVIPtierStates off");
    		ContextMarshaller.MarshalAsync(Game, () => _currentTierVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off")));
        }
        
        public void currentTierVIPtierStates_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event currentTierVIPtierStates off");
                ContextMarshaller.Marshal(Game, () => _currentTierVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off")));
            }
            else
            {
                // Unlogged direct send of "off" when marshal is false.
                _currentTierVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
            }
        }
        
        /// <summary>
        /// _panelContest accepts two event strings from this file, "active" and "default". Each has
        /// an async and a _Sync setter built the same way as the tier setters.
        /// </summary>
        public void PanelContest_active()
        {
            Log.Info("Sending event PanelContest active");
    		ContextMarshaller.MarshalAsync(Game, () => _panelContest.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        
        public void PanelContest_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event PanelContest active");
                ContextMarshaller.Marshal(Game, () => _panelContest.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                // Direct path: sends "active" at once with no log.
                _panelContest.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        
        /// <summary>
        /// Sends "default" to _panelContest; it uses the same string as the PanelContestHRR and
        /// PanelBiggestWin default setters, but only this node receives it.
        /// </summary>
        public void PanelContest_default()
        {
            Log.Info("Sending event PanelContest default");
    		ContextMarshaller.MarshalAsync(Game, () => _panelContest.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        
        public void PanelContest_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event PanelContest default");
                ContextMarshaller.Marshal(Game, () => _panelContest.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _panelContest.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        
        /// <summary>
        /// Same two events as PanelContest, but sent to _panelContestHRR; the two panels are driven
        /// by separate methods and can be set independently.
        /// </summary>
        public void PanelContestHRR_active()
        {
            Log.Info("Sending event PanelContestHRR active");
    		ContextMarshaller.MarshalAsync(Game, () => _panelContestHRR.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        
        /// <summary>
        /// The flag behaves as in every _Sync method: true (the default) goes through Marshal with
        /// a log line, false sends directly without one.
        /// </summary>
        public void PanelContestHRR_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event PanelContestHRR active");
                ContextMarshaller.Marshal(Game, () => _panelContestHRR.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                _panelContestHRR.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        
        /// <summary>
        /// Sends "default" to _panelContestHRR through MarshalAsync.
        /// </summary>
        public void PanelContestHRR_default()
        {
            Log.Info("Sending event PanelContestHRR default");
    		ContextMarshaller.MarshalAsync(Game, () => _panelContestHRR.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        
        public void PanelContestHRR_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event PanelContestHRR default");
                ContextMarshaller.Marshal(Game, () => _panelContestHRR.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _panelContestHRR.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        
        /// <summary>
        /// _panelBiggestWin has three setters in this file, "active", "old_game" and "default",
        /// each with an async and a _Sync form.
        /// </summary>
        public void PanelBiggestWin_active()
        {
            Log.Info("Sending event PanelBiggestWin active");
    		ContextMarshaller.MarshalAsync(Game, () => _panelBiggestWin.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        
        public void PanelBiggestWin_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event PanelBiggestWin active");
                ContextMarshaller.Marshal(Game, () => _panelBiggestWin.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                _panelBiggestWin.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        
        /// <summary>
        /// Sends "old_game" to _panelBiggestWin; the underscore is part of the event string, not a
        /// separator added by the method.
        /// </summary>
        public void PanelBiggestWin_old_game()
        {
            Log.Info("Sending event PanelBiggestWin old_game");
    		ContextMarshaller.MarshalAsync(Game, () => _panelBiggestWin.StateMachine.SendEvent(new ParamEvent<string>("old_game")));
        }
        
        /// <summary>
        /// With marshal true the log and Marshal call run. With false, "old_game" is sent directly
        /// and unlogged.
        /// </summary>
        public void PanelBiggestWin_old_game_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event PanelBiggestWin old_game");
                ContextMarshaller.Marshal(Game, () => _panelBiggestWin.StateMachine.SendEvent(new ParamEvent<string>("old_game")));
            }
            else
            {
                _panelBiggestWin.StateMachine.SendEvent(new ParamEvent<string>("old_game"));
            }
        }
        
        /// <summary>
        /// Sends "default" to _panelBiggestWin through MarshalAsync.
        /// </summary>
        public void PanelBiggestWin_default()
        {
            Log.Info("Sending event PanelBiggestWin default");
    		ContextMarshaller.MarshalAsync(Game, () => _panelBiggestWin.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        
        public void PanelBiggestWin_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
    			Log.Info("Sending event PanelBiggestWin default");
                ContextMarshaller.Marshal(Game, () => _panelBiggestWin.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                // Last direct, unlogged send in the file; every _Sync method ends with this kind
                // of else branch.
                _panelBiggestWin.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
                
        #region Observer methods
    
        /// <summary>
        /// Each observer method logs the click name, then invokes the same-named member only when
        /// it is not null. Invoking a null delegate would throw a NullReferenceException, so with
        /// no handler attached a click only produces the log line.
        /// </summary>
        protected virtual void OnfaqBtnClicked()
        {
            Log.Info("faqBtnClicked");
			// This null check is what lets a button be clicked safely before anything has
			// subscribed to faqBtnClicked.
			if(faqBtnClicked != null){
				faqBtnClicked();
			}

        }
        
        /// <summary>
        /// Being protected virtual, each On...Clicked method can be overridden. An override that
        /// does not call the base version drops both the log line and the handler call.
        /// </summary>
        protected virtual void OnCloseTTBtnClicked()
        {
            Log.Info("CloseTTBtnClicked");
			if(CloseTTBtnClicked != null){
				CloseTTBtnClicked();
			}

        }
        
        /// <summary>
        /// The infoBTN handlers run from 11 down to 2 and then 1 near the end of the region, eleven
        /// in all. Each has its own member, so attaching to one never fires another.
        /// </summary>
        protected virtual void OninfoBTN_11Clicked()
        {
            Log.Info("infoBTN_11Clicked");
			if(infoBTN_11Clicked != null){
				infoBTN_11Clicked();
			}

        }
        
        /// <summary>
        /// Same log-then-invoke pattern as OninfoBTN_11Clicked, for infoBTN_10Clicked.
        /// </summary>
        protected virtual void OninfoBTN_10Clicked()
        {
            Log.Info("infoBTN_10Clicked");
			if(infoBTN_10Clicked != null){
				infoBTN_10Clicked();
			}

        }
        
        protected virtual void OninfoBTN_9Clicked()
        {
            Log.Info("infoBTN_9Clicked");
			if(infoBTN_9Clicked != null){
				infoBTN_9Clicked();
			}

        }
        
        protected virtual void OninfoBTN_8Clicked()
        {
            Log.Info("infoBTN_8Clicked");
			if(infoBTN_8Clicked != null){
				infoBTN_8Clicked();
			}

        }
        
        protected virtual void OninfoBTN_7Clicked()
        {
            Log.Info("infoBTN_7Clicked");
			if(infoBTN_7Clicked != null){
				infoBTN_7Clicked();
			}

        }
        
        protected virtual void OninfoBTN_6Clicked()
        {
            Log.Info("infoBTN_6Clicked");
			if(infoBTN_6Clicked != null){
				infoBTN_6Clicked();
			}

        }
        
        /// <summary>
        /// The logged text is the member name, so log lines can be matched to the handler that
        /// would run.
        /// </summary>
        protected virtual void OninfoBTN_5Clicked()
        {
            Log.Info("infoBTN_5Clicked");
			if(infoBTN_5Clicked != null){
				infoBTN_5Clicked();
			}

        }
        
        protected virtual void OninfoBTN_4Clicked()
        {
            Log.Info("infoBTN_4Clicked");
			if(infoBTN_4Clicked != null){
				infoBTN_4Clicked();
			}

        }
        
        protected virtual void OninfoBTN_3Clicked()
        {
            Log.Info("infoBTN_3Clicked");
			if(infoBTN_3Clicked != null){
				infoBTN_3Clicked();
			}

        }
        
        protected virtual void OninfoBTN_2Clicked()
        {
            Log.Info("infoBTN_2Clicked");
			if(infoBTN_2Clicked != null){
				infoBTN_2Clicked();
			}

        }
        
        /// <summary>
        /// Relays ConfirmBtnClicked; the handler is called with no arguments, so it gets no detail
        /// about the click from here.
        /// </summary>
        protected virtual void OnConfirmBtnClicked()
        {
            Log.Info("ConfirmBtnClicked");
			if(ConfirmBtnClicked != null){
				ConfirmBtnClicked();
			}

        }
        
        /// <summary>
        /// infoBTN_1Clicked completes the eleven info handlers, separated from the others by
        /// OnConfirmBtnClicked.
        /// </summary>
        protected virtual void OninfoBTN_1Clicked()
        {
            Log.Info("infoBTN_1Clicked");
			if(infoBTN_1Clicked != null){
				infoBTN_1Clicked();
			}

        }
        
        protected virtual void OnEditCountryBtnClicked()
        {
            Log.Info("EditCountryBtnClicked");
			if(EditCountryBtnClicked != null){
				EditCountryBtnClicked();
			}

        }
        
        /// <summary>
        /// OnPrevBtnClicked and OnNextBtnClicked are independent; nothing here links them or keeps
        /// any position between clicks.
        /// </summary>
        protected virtual void OnPrevBtnClicked()
        {
            Log.Info("PrevBtnClicked");
			if(PrevBtnClicked != null){
				PrevBtnClicked();
			}

        }
        
        protected virtual void OnEditGenderBtnClicked()
        {
            Log.Info("EditGenderBtnClicked");
			if(EditGenderBtnClicked != null){
				EditGenderBtnClicked();
			}

        }
        
        /// <summary>
        /// Relays NextBtnClicked; with no subscriber the click only logs.
        /// </summary>
        protected virtual void OnNextBtnClicked()
        {
            Log.Info("NextBtnClicked");
			if(NextBtnClicked != null){
				NextBtnClicked();
			}

        }
        
        protected virtual void OnEditBirthBtnClicked()
        {
            Log.Info("EditBirthBtnClicked");
			if(EditBirthBtnClicked != null){
				EditBirthBtnClicked();
			}

        }
        
        /// <summary>
        /// Relays TermsAndConditionBtnClicked.
        /// </summary>
        protected virtual void OnTermsAndConditionBtnClicked()
        {
            Log.Info("TermsAndConditionBtnClicked");
			if(TermsAndConditionBtnClicked != null){
				TermsAndConditionBtnClicked();
			}

        }
        
        protected virtual void OnPrivacyPolicyBtnClicked()
        {
            Log.Info("PrivacyPolicyBtnClicked");
			if(PrivacyPolicyBtnClicked != null){
				PrivacyPolicyBtnClicked();
			}

        }
        
        protected virtual void OnUserIdBtnClicked()
        {
            Log.Info("UserIdBtnClicked");
			if(UserIdBtnClicked != null){
				UserIdBtnClicked();
			}

        }
        
        /// <summary>
        /// Relays CloseBtnClicked; nothing in this method closes anything by itself, so that effect
        /// depends on the attached handler.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
			if(CloseBtnClicked != null){
				CloseBtnClicked();
			}

        }
        
        protected virtual void OnEditBtnClicked()
        {
            Log.Info("EditBtnClicked");
			if(EditBtnClicked != null){
				EditBtnClicked();
			}

        }
        
        /// <summary>
        /// OnFBActivityFBConnectBtnClicked and OnPanelCelebrateFriendsFBConnectBtnClicked use
        /// separate members, so each of those two buttons needs its own subscriber.
        /// </summary>
        protected virtual void OnFBActivityFBConnectBtnClicked()
        {
            Log.Info("FBActivityFBConnectBtnClicked");
			if(FBActivityFBConnectBtnClicked != null){
				FBActivityFBConnectBtnClicked();
			}

        }
        
        /// <summary>
        /// Relays VipTierBtnClicked; it has no tie to the tier state setters above, which only
        /// change when one of them is called.
        /// </summary>
        protected virtual void OnVipTierBtnClicked()
        {
            Log.Info("VipTierBtnClicked");
			if(VipTierBtnClicked != null){
				VipTierBtnClicked();
			}

        }
        
        protected virtual void OnRecordsBtnClicked()
        {
            Log.Info("RecordsBtnClicked");
			if(RecordsBtnClicked != null){
				RecordsBtnClicked();
			}

        }
        
        protected virtual void OnProfileBtnClicked()
        {
            Log.Info("ProfileBtnClicked");
			if(ProfileBtnClicked != null){
				ProfileBtnClicked();
			}

        }
        
        protected virtual void OnchangePictureBtnClicked()
        {
            Log.Info("changePictureBtnClicked");
			if(changePictureBtnClicked != null){
				changePictureBtnClicked();
			}

        }
        
        protected virtual void OnPanelCelebrateFriendsFBConnectBtnClicked()
        {
            Log.Info("PanelCelebrateFriendsFBConnectBtnClicked");
			if(PanelCelebrateFriendsFBConnectBtnClicked != null){
				PanelCelebrateFriendsFBConnectBtnClicked();
			}

        }
        
        /// <summary>
        /// Relays CFCheckboxClicked; no checked state is tracked here, so a handler must read it
        /// elsewhere.
        /// </summary>
        protected virtual void OnCFCheckboxClicked()
        {
            Log.Info("CFCheckboxClicked");
			if(CFCheckboxClicked != null){
				CFCheckboxClicked();
			}

        }
        
        /// <summary>
        /// The numbered GameBtn handlers run 2, 1, 0, followed by FBInvite, GameBtnLP and the
        /// unnumbered GameBtn, each with its own member.
        /// </summary>
        protected virtual void OnGameBtn_2Clicked()
        {
            Log.Info("GameBtn_2Clicked");
			if(GameBtn_2Clicked != null){
				GameBtn_2Clicked();
			}

        }
        
        protected virtual void OnGameBtn_1Clicked()
        {
            Log.Info("GameBtn_1Clicked");
			if(GameBtn_1Clicked != null){
				GameBtn_1Clicked();
			}

        }
        
        protected virtual void OnGameBtn_0Clicked()
        {
            Log.Info("GameBtn_0Clicked");
			if(GameBtn_0Clicked != null){
				GameBtn_0Clicked();
			}

        }
        
        protected virtual void OnFBInviteBtnClicked()
        {
            Log.Info("FBInviteBtnClicked");
			if(FBInviteBtnClicked != null){
				FBInviteBtnClicked();
			}

        }
        
        protected virtual void OnGameBtnLPClicked()
        {
            Log.Info("GameBtnLPClicked");
			if(GameBtnLPClicked != null){
				GameBtnLPClicked();
			}

        }
        
        /// <summary>
        /// Relays GameBtnClicked, the last observer method in the region.
        /// </summary>
        protected virtual void OnGameBtnClicked()
        {
            Log.Info("GameBtnClicked");
			if(GameBtnClicked != null){
				GameBtnClicked();
			}

        }
        #endregion
    }
}
