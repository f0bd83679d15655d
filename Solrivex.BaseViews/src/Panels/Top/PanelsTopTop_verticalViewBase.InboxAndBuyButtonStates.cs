/*
 * Forwards named string events to the state machines of ten scene components held in fields of
 * this partial node, so callers can switch those components' visual or sound states through one
 * place. Every method except the last comes as a pair. The plain form logs and hands the send to
 * ContextMarshaller.MarshalAsync against Game. The _Sync form either logs and goes through
 * ContextMarshaller.Marshal, or, with marshal set to false, sends straight away without logging.
 * Each send builds a fresh ParamEvent<string> whose string alone tells the target which event
 * arrived, and the component fields must be set by the time the send actually executes.
 */
using Pulse;
using Solrivex.Common;
using MetroLog;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Top
{
    public partial class PanelsTopTop_verticalViewBase : Node
    {
        /// <summary>
        /// The lambda reads the _inboxTooltip field when the marshalled delegate runs, not when
        /// this method is called, so if the field is reassigned in between, the newer component
        /// receives "hide". The log line, by contrast, is written at call time, before the event is
        /// handed over, so log order reflects calls rather than deliveries.
        /// </summary>
        public void InboxTooltip_hide()
        {
            Log.Info("Sending event InboxTooltip hide");
            ContextMarshaller.MarshalAsync(Game, () => _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With the default marshal = true this logs and goes through ContextMarshaller.Marshal
        /// instead of MarshalAsync. Every _Sync method below repeats this same split, differing
        /// only in the target field and the event string.
        /// </summary>
        public void InboxTooltip_hide_Sync(bool marshal = true)
        {
            // With false, nothing is routed through the marshaller and nothing is logged, so the
            // event is sent on the caller's own thread and leaves no trace in the log output.
            if (marshal)
            {
                Log.Info("Sending event InboxTooltip hide");
                ContextMarshaller.Marshal(Game, () => _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // On this direct path any exception from the field access or from SendEvent is
                // thrown straight to the caller, rather than inside a delegate run by the
                // marshaller.
                _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// The same "click_sound_play" string is also sent to _menuBtn, _inboxBtn, _backHHRBtn,
        /// _buyBtn and _backBtn below, each to its own state machine. Changing the string here
        /// therefore affects only what _paytableBtn receives.
        /// </summary>
        public void paytableBtn_click_sound_play()
        {
            Log.Info("Sending event paytableBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _paytableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sends the same event as paytableBtn_click_sound_play; only the delivery route differs,
        /// and the marshal argument chooses it.
        /// </summary>
        public void paytableBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event paytableBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _paytableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _paytableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// "click_sound_default" is the companion of "click_sound_play" on the same component.
        /// Which sound state each one selects is decided by _paytableBtn's state machine, not by
        /// anything in this code.
        /// </summary>
        public void paytableBtn_click_sound_default()
        {
            Log.Info("Sending event paytableBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _paytableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void paytableBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event paytableBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _paytableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _paytableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Any value MarshalAsync returns is discarded, so a caller cannot learn from this void
        /// method when the event has actually reached _menuBtn.
        /// </summary>
        public void MenuBtn_click_sound_play()
        {
            Log.Info("Sending event MenuBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void MenuBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MenuBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Calling MenuBtn_click_sound_play and then this method sends two separate events. Their
        /// combined effect depends on the order in which _menuBtn's state machine processes them.
        /// </summary>
        public void MenuBtn_click_sound_default()
        {
            Log.Info("Sending event MenuBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void MenuBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MenuBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// _inboxBtn receives more events here than any other field: the two click sound events
        /// plus "hide", "upBG", "upFS", "upBGFS", "dis" and "up". All of them follow the same
        /// log-and-marshal pattern.
        /// </summary>
        public void InboxBtn_click_sound_play()
        {
            Log.Info("Sending event InboxBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void InboxBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Nothing here checks for null. If _inboxBtn or its StateMachine is null, the
        /// NullReferenceException is thrown inside the marshalled delegate rather than in this
        /// method.
        /// </summary>
        public void InboxBtn_click_sound_default()
        {
            Log.Info("Sending event InboxBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void InboxBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// "hide" is also sent to _inboxTooltip by InboxTooltip_hide, but the two are independent.
        /// Hiding the button sends nothing to the tooltip, and the tooltip call sends nothing to
        /// the button.
        /// </summary>
        public void InboxBtn_hide()
        {
            Log.Info("Sending event InboxBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void InboxBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtn hide");
                ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// "upBG", "upFS" and "upBGFS" are three distinct strings. Sending "upBG" and then "upFS"
        /// is two separate events and is not the same as a single "upBGFS".
        /// </summary>
        public void InboxBtn_upBG()
        {
            Log.Info("Sending event InboxBtn upBG");
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBG")));
        }

        public void InboxBtn_upBG_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtn upBG");
                ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBG")));
            }
            else
            {
                _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBG"));
            }
        }

        public void InboxBtn_upFS()
        {
            Log.Info("Sending event InboxBtn upFS");
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upFS")));
        }

        /// <summary>
        /// On the marshal = false path no log line is written, so the log alone will not show that
        /// _inboxBtn received "upFS".
        /// </summary>
        public void InboxBtn_upFS_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtn upFS");
                ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upFS")));
            }
            else
            {
                _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upFS"));
            }
        }

        /// <summary>
        /// Sends the combined string as one ParamEvent, so the state machine receives a single
        /// event rather than two in sequence.
        /// </summary>
        public void InboxBtn_upBGFS()
        {
            Log.Info("Sending event InboxBtn upBGFS");
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBGFS")));
        }

        public void InboxBtn_upBGFS_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtn upBGFS");
                ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBGFS")));
            }
            else
            {
                _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBGFS"));
            }
        }

        /// <summary>
        /// The same "dis" string is sent to _progressBarBtn by ProgressBarBtn_dis; each component's
        /// state machine handles it on its own.
        /// </summary>
        public void InboxBtn_dis()
        {
            Log.Info("Sending event InboxBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void InboxBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtn dis");
                ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// "up" is also sent to _buyBtn by BuyBtn_up. The button-specific variants, upBG and upFS
        /// here and up_sale and the MGAP forms on _buyBtn, are separate event strings, not extra
        /// parameters added to "up".
        /// </summary>
        public void InboxBtn_up()
        {
            Log.Info("Sending event InboxBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void InboxBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtn up");
                ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// _inboxBtnNotification is a different field from _inboxBtn. Showing the notification here
        /// sends nothing to _inboxBtn, and _inboxBtn's events send nothing here.
        /// </summary>
        public void InboxBtnNotification_notificationShow()
        {
            Log.Info("Sending event InboxBtnNotification notificationShow");
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtnNotification.StateMachine.SendEvent(new ParamEvent<string>("notificationShow")));
        }

        public void InboxBtnNotification_notificationShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtnNotification notificationShow");
                ContextMarshaller.Marshal(Game, () => _inboxBtnNotification.StateMachine.SendEvent(new ParamEvent<string>("notificationShow")));
            }
            else
            {
                _inboxBtnNotification.StateMachine.SendEvent(new ParamEvent<string>("notificationShow"));
            }
        }

        /// <summary>
        /// Nothing here tracks whether the notification is currently shown. Repeated calls each
        /// send a new "notificationHide" event, even when no show was sent before.
        /// </summary>
        public void InboxBtnNotification_notificationHide()
        {
            Log.Info("Sending event InboxBtnNotification notificationHide");
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtnNotification.StateMachine.SendEvent(new ParamEvent<string>("notificationHide")));
        }

        public void InboxBtnNotification_notificationHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtnNotification notificationHide");
                ContextMarshaller.Marshal(Game, () => _inboxBtnNotification.StateMachine.SendEvent(new ParamEvent<string>("notificationHide")));
            }
            else
            {
                _inboxBtnNotification.StateMachine.SendEvent(new ParamEvent<string>("notificationHide"));
            }
        }

        /// <summary>
        /// _backHHRBtn and _backBtn are distinct fields with their own state machines. Pick the
        /// method for the component whose click sound should change, because the event strings are
        /// identical.
        /// </summary>
        public void backHHRBtn_click_sound_play()
        {
            Log.Info("Sending event backHHRBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void backHHRBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event backHHRBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Each call allocates a new ParamEvent&lt;string&gt;; no event object is cached or shared
        /// between methods or calls.
        /// </summary>
        public void backHHRBtn_click_sound_default()
        {
            Log.Info("Sending event backHHRBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void backHHRBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event backHHRBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// _buyBtn receives both click sound events and a set of display events: up, up_sale,
        /// up_MGAP, up_sale_MGAP, show_PPBonus and hide_PPBonus. Those display events are kept
        /// apart from the text events sent to _btnTxtStates.
        /// </summary>
        public void BuyBtn_click_sound_play()
        {
            Log.Info("Sending event BuyBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void BuyBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void BuyBtn_click_sound_default()
        {
            Log.Info("Sending event BuyBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void BuyBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// "up_sale" goes to _buyBtn, while the similar "btn_sale" goes to _btnTxtStates. Changing
        /// the button's state and its text therefore takes two separate calls, one to each
        /// component.
        /// </summary>
        public void BuyBtn_up_sale()
        {
            Log.Info("Sending event BuyBtn up_sale");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale")));
        }

        public void BuyBtn_up_sale_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn up_sale");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale"));
            }
        }

        public void BuyBtn_up_MGAP()
        {
            Log.Info("Sending event BuyBtn up_MGAP");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_MGAP")));
        }

        public void BuyBtn_up_MGAP_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn up_MGAP");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_MGAP")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_MGAP"));
            }
        }

        /// <summary>
        /// "up_sale_MGAP" is its own event string. Reaching that state takes this single call, not
        /// up_sale followed by up_MGAP, which would deliver two distinct events instead.
        /// </summary>
        public void BuyBtn_up_sale_MGAP()
        {
            Log.Info("Sending event BuyBtn up_sale_MGAP");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale_MGAP")));
        }

        public void BuyBtn_up_sale_MGAP_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn up_sale_MGAP");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale_MGAP")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale_MGAP"));
            }
        }

        /// <summary>
        /// This "up" reaches only _buyBtn. The identical string sent by InboxBtn_up reaches only
        /// _inboxBtn, so the two calls never affect each other's component.
        /// </summary>
        public void BuyBtn_up()
        {
            Log.Info("Sending event BuyBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void BuyBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn up");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// show_PPBonus and hide_PPBonus are sent independently of the up events. Nothing here ties
        /// the bonus display to whichever up state _buyBtn is currently in.
        /// </summary>
        public void BuyBtn_show_PPBonus()
        {
            Log.Info("Sending event BuyBtn show_PPBonus");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_PPBonus")));
        }

        public void BuyBtn_show_PPBonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn show_PPBonus");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_PPBonus")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_PPBonus"));
            }
        }

        /// <summary>
        /// No state is kept here, so "hide_PPBonus" is sent whether or not "show_PPBonus" was sent
        /// earlier.
        /// </summary>
        public void BuyBtn_hide_PPBonus()
        {
            Log.Info("Sending event BuyBtn hide_PPBonus");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_PPBonus")));
        }

        public void BuyBtn_hide_PPBonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn hide_PPBonus");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_PPBonus")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_PPBonus"));
            }
        }

        /// <summary>
        /// _btnTxtStates receives only "btn_sale" and "btn_buy" in this code. Keeping it in step
        /// with _buyBtn's up_sale or up events is left entirely to the caller.
        /// </summary>
        public void btnTxtStates_btn_sale()
        {
            Log.Info("Sending event btnTxtStates btn_sale");
            ContextMarshaller.MarshalAsync(Game, () => _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sale")));
        }

        public void btnTxtStates_btn_sale_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnTxtStates btn_sale");
                ContextMarshaller.Marshal(Game, () => _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sale")));
            }
            else
            {
                _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sale"));
            }
        }

        public void btnTxtStates_btn_buy()
        {
            Log.Info("Sending event btnTxtStates btn_buy");
            ContextMarshaller.MarshalAsync(Game, () => _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_buy")));
        }

        public void btnTxtStates_btn_buy_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnTxtStates btn_buy");
                ContextMarshaller.Marshal(Game, () => _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_buy")));
            }
            else
            {
                _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_buy"));
            }
        }

        /// <summary>
        /// The BackBtn methods mirror the backHHRBtn ones, with the same two click sound strings,
        /// but target the _backBtn field.
        /// </summary>
        public void BackBtn_click_sound_play()
        {
            Log.Info("Sending event BackBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void BackBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BackBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void BackBtn_click_sound_default()
        {
            Log.Info("Sending event BackBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void BackBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BackBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Sends "dis" to _progressBarBtn through MarshalAsync. This is the one component here
        /// reached by a single method rather than a MarshalAsync and _Sync pair.
        /// </summary>
        public void ProgressBarBtn_dis()
        {
            Log.Info("Sending event ProgressBarBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

    }
}
