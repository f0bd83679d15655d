/*
 * Routes named string events to the state machines of the top panel's child buttons and its timer
 * controller, one public method per event and target. Most events come in two forms: a plain
 * method that logs and queues the send through Game.MarshalAsync, and a _Sync method whose marshal
 * flag picks between Game.Marshal and a direct SendEvent on the calling thread. Each call builds a
 * fresh ParamEvent<string> whose only payload is the event name. The child fields are read inside
 * the lambdas, so the send reaches whichever object a field holds when the lambda runs, not when
 * the method was called. Nothing here tracks state between calls, so each call issues exactly one
 * event.
 */
namespace Solrivex.BaseViews.Panels.Top
{
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse.Scene;

    public partial class PanelsTopTopViewBase : Node
    {
        #region Methods
        /// <summary>
        /// Sends "sale" to the piggy bank button's state machine. With marshal left at its default
        /// of true, the send goes through Game.Marshal; passing false calls SendEvent at once on
        /// the current thread.
        /// </summary>
        public void PiggyBankBtn_sale_Sync(bool marshal = true)
        {
            // The flag only changes how the send is dispatched. Both branches deliver the same
            // event to the same state machine.
            if (marshal)
            {
                // Only the marshalled branch writes this log line. A caller that passes false gets
                // no log entry for the event.
                Log.Info("Sending event PiggyBankBtn sale");
                // The lambda captures this, not the button, so _piggyBankBtn is looked up when
                // Game.Marshal runs the delegate.
                Game.Marshal(() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string> ("sale")));
            }
            else
            {
                // Direct path: SendEvent runs right here, so it must only be taken from a context
                // where the button's state machine may be driven without marshalling.
                _piggyBankBtn.StateMachine.SendEvent( new ParamEvent<string> ("sale"));
            }
        }

        /// <summary>
        /// Logs first, then hands the "ribon_hide" send to Game.MarshalAsync. The log line is
        /// written before the event is delivered, so it does not prove the state machine has
        /// received the event.
        /// </summary>
        public void PiggyBankBtn_ribon_hide()
        {
            Log.Info("Sending event PiggyBankBtn ribon_hide");
            // MarshalAsync gets a delegate rather than the event, so the ParamEvent is built only
            // when the delegate is run.
            Game.MarshalAsync(() =>  _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string> ("ribon_hide")));
        }

        /// <summary>
        /// Same "ribon_hide" event as PiggyBankBtn_ribon_hide, but dispatched through Game.Marshal
        /// or, with marshal false, sent directly without logging.
        /// </summary>
        public void PiggyBankBtn_ribon_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn ribon_hide");
                Game.Marshal(() => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string> ("ribon_hide")));
            }
            else
            {
                // Unlogged direct send of "ribon_hide", for callers already in a context that may
                // touch the button.
                _piggyBankBtn.StateMachine.SendEvent( new ParamEvent<string> ("ribon_hide"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play" for the tutorial button through Game.MarshalAsync. The same
        /// event name goes to other buttons below, but each method targets only its own button's
        /// state machine.
        /// </summary>
        public void TutorialBtn_click_sound_play()
        {
            Log.Info("Sending event TutorialBtn click_sound_play");
            // The event string must match the name the tutorial button's state machine reacts to;
            // nothing here checks it.
            Game.MarshalAsync(() =>  _tutorialBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_play")));
        }

        /// <summary>
        /// _Sync form of the tutorial "click_sound_play" event: Game.Marshal when marshal is true,
        /// otherwise an immediate SendEvent.
        /// </summary>
        public void TutorialBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TutorialBtn click_sound_play");
                Game.Marshal(() => _tutorialBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_play")));
            }
            else
            {
                // No logging on this branch, as in every _Sync method here.
                _tutorialBtn.StateMachine.SendEvent( new ParamEvent<string> ("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for the tutorial button. The _play and _default event pairs
        /// are separate calls; nothing here orders them, so a caller wanting one after the other
        /// must issue them in that order.
        /// </summary>
        public void TutorialBtn_click_sound_default()
        {
            Log.Info("Sending event TutorialBtn click_sound_default");
            Game.MarshalAsync(() =>  _tutorialBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_default")));
        }

        /// <summary>
        /// Marshalled or direct send of "click_sound_default" to the tutorial button, chosen by the
        /// marshal flag.
        /// </summary>
        public void TutorialBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TutorialBtn click_sound_default");
                Game.Marshal(() => _tutorialBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_default")));
            }
            else
            {
                _tutorialBtn.StateMachine.SendEvent( new ParamEvent<string> ("click_sound_default"));
            }
        }

        /// <summary>
        /// Queues "up2" for the buy-piggy button. "up2" and "up" are distinct strings, and each
        /// goes to the state machine unchanged.
        /// </summary>
        public void BuyPiggyBtn_up2()
        {
            Log.Info("Sending event BuyPiggyBtn up2");
            Game.MarshalAsync(() =>  _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string> ("up2")));
        }

        /// <summary>
        /// _Sync form of the buy-piggy "up2" event. For example, BuyPiggyBtn_up2_Sync(false) calls
        /// _buyPiggyBtn.StateMachine.SendEvent right away and logs nothing.
        /// </summary>
        public void BuyPiggyBtn_up2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyPiggyBtn up2");
                Game.Marshal(() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string> ("up2")));
            }
            else
            {
                _buyPiggyBtn.StateMachine.SendEvent( new ParamEvent<string> ("up2"));
            }
        }

        /// <summary>
        /// Queues "up" for the buy-piggy button. The same "up" string is also sent to the invite
        /// mode button further down, each to its own state machine.
        /// </summary>
        public void BuyPiggyBtn_up()
        {
            Log.Info("Sending event BuyPiggyBtn up");
            Game.MarshalAsync(() =>  _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string> ("up")));
        }

        /// <summary>
        /// Dispatches "up" to the buy-piggy button through Game.Marshal, or directly when marshal
        /// is false.
        /// </summary>
        public void BuyPiggyBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyPiggyBtn up");
                Game.Marshal(() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string> ("up")));
            }
            else
            {
                _buyPiggyBtn.StateMachine.SendEvent( new ParamEvent<string> ("up"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play_3". The numeric suffix belongs to the event string itself, and
        /// it differs per button, such as "_1" for the close button, so the names must not be
        /// swapped between targets.
        /// </summary>
        public void BuyPiggyBtn_click_sound_play_3()
        {
            Log.Info("Sending event BuyPiggyBtn click_sound_play_3");
            Game.MarshalAsync(() =>  _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_play_3")));
        }

        /// <summary>
        /// _Sync form of "click_sound_play_3" for the buy-piggy button, following the same
        /// marshal-flag rule as the other _Sync methods.
        /// </summary>
        public void BuyPiggyBtn_click_sound_play_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyPiggyBtn click_sound_play_3");
                Game.Marshal(() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_play_3")));
            }
            else
            {
                _buyPiggyBtn.StateMachine.SendEvent( new ParamEvent<string> ("click_sound_play_3"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for the buy-piggy button through Game.MarshalAsync.
        /// </summary>
        public void BuyPiggyBtn_click_sound_default()
        {
            Log.Info("Sending event BuyPiggyBtn click_sound_default");
            Game.MarshalAsync(() =>  _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_default")));
        }

        /// <summary>
        /// Marshalled or direct send of "click_sound_default" to the buy-piggy button.
        /// </summary>
        public void BuyPiggyBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyPiggyBtn click_sound_default");
                Game.Marshal(() => _buyPiggyBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_default")));
            }
            else
            {
                _buyPiggyBtn.StateMachine.SendEvent( new ParamEvent<string> ("click_sound_default"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play_1" for the close button. This target uses the "_1" suffix,
        /// unlike the tutorial and invite mode buttons, which receive plain "click_sound_play".
        /// </summary>
        public void CloseBtn_click_sound_play_1()
        {
            Log.Info("Sending event CloseBtn click_sound_play_1");
            Game.MarshalAsync(() =>  _closeBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_play_1")));
        }

        /// <summary>
        /// _Sync form of the close button's "click_sound_play_1"; marshal false skips both
        /// Game.Marshal and the log line.
        /// </summary>
        public void CloseBtn_click_sound_play_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play_1");
                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_play_1")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent( new ParamEvent<string> ("click_sound_play_1"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for the close button.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            Game.MarshalAsync(() =>  _closeBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_default")));
        }

        /// <summary>
        /// Marshalled or direct send of "click_sound_default" to the close button.
        /// </summary>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent( new ParamEvent<string> ("click_sound_default"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play" for _backHHRBtn. The method name keeps the field's lower-case
        /// prefix rather than the capitalised form the other buttons use.
        /// </summary>
        public void backHHRBtn_click_sound_play()
        {
            Log.Info("Sending event backHHRBtn click_sound_play");
            Game.MarshalAsync(() =>  _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_play")));
        }

        /// <summary>
        /// _Sync form of "click_sound_play" for _backHHRBtn.
        /// </summary>
        public void backHHRBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event backHHRBtn click_sound_play");
                Game.Marshal(() => _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_play")));
            }
            else
            {
                _backHHRBtn.StateMachine.SendEvent( new ParamEvent<string> ("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for _backHHRBtn.
        /// </summary>
        public void backHHRBtn_click_sound_default()
        {
            Log.Info("Sending event backHHRBtn click_sound_default");
            Game.MarshalAsync(() =>  _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_default")));
        }

        /// <summary>
        /// Marshalled or direct send of "click_sound_default" to _backHHRBtn.
        /// </summary>
        public void backHHRBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event backHHRBtn click_sound_default");
                Game.Marshal(() => _backHHRBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_default")));
            }
            else
            {
                _backHHRBtn.StateMachine.SendEvent( new ParamEvent<string> ("click_sound_default"));
            }
        }

        /// <summary>
        /// Queues "xpBoostTimerController_show" for the XP boost timer controller. Here the event
        /// string repeats the target's name, which is why the method name carries it twice.
        /// </summary>
        public void xpBoostTimerController_xpBoostTimerController_show()
        {
            Log.Info("Sending event xpBoostTimerController xpBoostTimerController_show");
            Game.MarshalAsync(() =>  _xpBoostTimerController.StateMachine.SendEvent(new ParamEvent<string> ("xpBoostTimerController_show")));
        }

        /// <summary>
        /// _Sync form of the timer controller's show event, which follows the same marshal-flag
        /// rule.
        /// </summary>
        public void xpBoostTimerController_xpBoostTimerController_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event xpBoostTimerController xpBoostTimerController_show");
                Game.Marshal(() => _xpBoostTimerController.StateMachine.SendEvent(new ParamEvent<string> ("xpBoostTimerController_show")));
            }
            else
            {
                _xpBoostTimerController.StateMachine.SendEvent( new ParamEvent<string> ("xpBoostTimerController_show"));
            }
        }

        /// <summary>
        /// Queues "xpBoostTimerController_default", the counterpart event to _show, for the same
        /// controller.
        /// </summary>
        public void xpBoostTimerController_xpBoostTimerController_default()
        {
            Log.Info("Sending event xpBoostTimerController xpBoostTimerController_default");
            Game.MarshalAsync(() =>  _xpBoostTimerController.StateMachine.SendEvent(new ParamEvent<string> ("xpBoostTimerController_default")));
        }

        /// <summary>
        /// Marshalled or direct send of "xpBoostTimerController_default".
        /// </summary>
        public void xpBoostTimerController_xpBoostTimerController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event xpBoostTimerController xpBoostTimerController_default");
                Game.Marshal(() => _xpBoostTimerController.StateMachine.SendEvent(new ParamEvent<string> ("xpBoostTimerController_default")));
            }
            else
            {
                _xpBoostTimerController.StateMachine.SendEvent( new ParamEvent<string> ("xpBoostTimerController_default"));
            }
        }

        /// <summary>
        /// Queues "hide" for the left switcher button. The switcher's events are "hide",
        /// "FullScreenBtn" and "InviteBtn", and the last two reuse the names of the buttons it
        /// switches between.
        /// </summary>
        public void BtnLeftSwitcher_hide()
        {
            Log.Info("Sending event BtnLeftSwitcher hide");
            Game.MarshalAsync(() =>  _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string> ("hide")));
        }

        /// <summary>
        /// _Sync form of the switcher's "hide" event.
        /// </summary>
        public void BtnLeftSwitcher_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BtnLeftSwitcher hide");
                Game.Marshal(() => _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string> ("hide")));
            }
            else
            {
                _btnLeftSwitcher.StateMachine.SendEvent( new ParamEvent<string> ("hide"));
            }
        }

        /// <summary>
        /// Queues "FullScreenBtn" for the switcher. The string is case-sensitive as written, and it
        /// goes to the switcher's state machine, not to _fullScreenModeBtn.
        /// </summary>
        public void BtnLeftSwitcher_FullScreenBtn()
        {
            Log.Info("Sending event BtnLeftSwitcher FullScreenBtn");
            Game.MarshalAsync(() =>  _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string> ("FullScreenBtn")));
        }

        /// <summary>
        /// Marshalled or direct send of "FullScreenBtn" to the switcher.
        /// </summary>
        public void BtnLeftSwitcher_FullScreenBtn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BtnLeftSwitcher FullScreenBtn");
                Game.Marshal(() => _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string> ("FullScreenBtn")));
            }
            else
            {
                _btnLeftSwitcher.StateMachine.SendEvent( new ParamEvent<string> ("FullScreenBtn"));
            }
        }

        /// <summary>
        /// Queues "InviteBtn" for the switcher. Like "FullScreenBtn", this changes only the
        /// switcher's state machine; the invite mode button gets its own events below.
        /// </summary>
        public void BtnLeftSwitcher_InviteBtn()
        {
            Log.Info("Sending event BtnLeftSwitcher InviteBtn");
            Game.MarshalAsync(() =>  _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string> ("InviteBtn")));
        }

        /// <summary>
        /// Marshalled or direct send of "InviteBtn" to the switcher.
        /// </summary>
        public void BtnLeftSwitcher_InviteBtn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BtnLeftSwitcher InviteBtn");
                Game.Marshal(() => _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string> ("InviteBtn")));
            }
            else
            {
                _btnLeftSwitcher.StateMachine.SendEvent( new ParamEvent<string> ("InviteBtn"));
            }
        }

        /// <summary>
        /// Queues "up_uwp" for the invite mode button. The invite mode button accepts the pairs
        /// "up"/"up_uwp" and "dis"/"dis_uwp", and each suffixed name is a separate event string.
        /// </summary>
        public void InviteModeBtn_up_uwp()
        {
            Log.Info("Sending event InviteModeBtn up_uwp");
            Game.MarshalAsync(() =>  _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("up_uwp")));
        }

        /// <summary>
        /// _Sync form of "up_uwp" for the invite mode button.
        /// </summary>
        public void InviteModeBtn_up_uwp_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteModeBtn up_uwp");
                Game.Marshal(() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("up_uwp")));
            }
            else
            {
                _inviteModeBtn.StateMachine.SendEvent( new ParamEvent<string> ("up_uwp"));
            }
        }

        /// <summary>
        /// Queues "dis_uwp" for the invite mode button.
        /// </summary>
        public void InviteModeBtn_dis_uwp()
        {
            Log.Info("Sending event InviteModeBtn dis_uwp");
            Game.MarshalAsync(() =>  _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("dis_uwp")));
        }

        /// <summary>
        /// Marshalled or direct send of "dis_uwp".
        /// </summary>
        public void InviteModeBtn_dis_uwp_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteModeBtn dis_uwp");
                Game.Marshal(() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("dis_uwp")));
            }
            else
            {
                _inviteModeBtn.StateMachine.SendEvent( new ParamEvent<string> ("dis_uwp"));
            }
        }

        /// <summary>
        /// Queues the unsuffixed "dis" event, distinct from "dis_uwp", for the invite mode button.
        /// </summary>
        public void InviteModeBtn_dis()
        {
            Log.Info("Sending event InviteModeBtn dis");
            Game.MarshalAsync(() =>  _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("dis")));
        }

        /// <summary>
        /// Marshalled or direct send of "dis" to the invite mode button.
        /// </summary>
        public void InviteModeBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteModeBtn dis");
                Game.Marshal(() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("dis")));
            }
            else
            {
                _inviteModeBtn.StateMachine.SendEvent( new ParamEvent<string> ("dis"));
            }
        }

        /// <summary>
        /// Queues "up" for the invite mode button; the same string sent by BuyPiggyBtn_up only
        /// reaches _buyPiggyBtn.
        /// </summary>
        public void InviteModeBtn_up()
        {
            Log.Info("Sending event InviteModeBtn up");
            Game.MarshalAsync(() =>  _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("up")));
        }

        /// <summary>
        /// Marshalled or direct send of "up" to the invite mode button.
        /// </summary>
        public void InviteModeBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteModeBtn up");
                Game.Marshal(() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("up")));
            }
            else
            {
                _inviteModeBtn.StateMachine.SendEvent( new ParamEvent<string> ("up"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play" for the invite mode button.
        /// </summary>
        public void InviteModeBtn_click_sound_play()
        {
            Log.Info("Sending event InviteModeBtn click_sound_play");
            Game.MarshalAsync(() =>  _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_play")));
        }

        /// <summary>
        /// _Sync form of the invite mode button's "click_sound_play".
        /// </summary>
        public void InviteModeBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteModeBtn click_sound_play");
                Game.Marshal(() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_play")));
            }
            else
            {
                _inviteModeBtn.StateMachine.SendEvent( new ParamEvent<string> ("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for the invite mode button.
        /// </summary>
        public void InviteModeBtn_click_sound_default()
        {
            Log.Info("Sending event InviteModeBtn click_sound_default");
            Game.MarshalAsync(() =>  _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_default")));
        }

        /// <summary>
        /// Marshalled or direct send of "click_sound_default" to the invite mode button.
        /// </summary>
        public void InviteModeBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteModeBtn click_sound_default");
                Game.Marshal(() => _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_default")));
            }
            else
            {
                _inviteModeBtn.StateMachine.SendEvent( new ParamEvent<string> ("click_sound_default"));
            }
        }

        /// <summary>
        /// Queues "up2" for the full-screen mode button. This button takes "up1" and "up2", while
        /// the buy-piggy button takes "up" and "up2".
        /// </summary>
        public void FullScreenModeBtn_up2()
        {
            Log.Info("Sending event FullScreenModeBtn up2");
            Game.MarshalAsync(() =>  _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("up2")));
        }

        /// <summary>
        /// _Sync form of the full-screen mode button's "up2".
        /// </summary>
        public void FullScreenModeBtn_up2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FullScreenModeBtn up2");
                Game.Marshal(() => _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("up2")));
            }
            else
            {
                _fullScreenModeBtn.StateMachine.SendEvent( new ParamEvent<string> ("up2"));
            }
        }

        /// <summary>
        /// Queues "up1" for the full-screen mode button through Game.MarshalAsync.
        /// </summary>
        public void FullScreenModeBtn_up1()
        {
            Log.Info("Sending event FullScreenModeBtn up1");
            Game.MarshalAsync(() =>  _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("up1")));
        }

        /// <summary>
        /// Marshalled or direct send of "up1".
        /// </summary>
        public void FullScreenModeBtn_up1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FullScreenModeBtn up1");
                Game.Marshal(() => _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("up1")));
            }
            else
            {
                _fullScreenModeBtn.StateMachine.SendEvent( new ParamEvent<string> ("up1"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play" for the full-screen mode button.
        /// </summary>
        public void FullScreenModeBtn_click_sound_play()
        {
            Log.Info("Sending event FullScreenModeBtn click_sound_play");
            Game.MarshalAsync(() =>  _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_play")));
        }

        /// <summary>
        /// _Sync form of the full-screen mode button's "click_sound_play".
        /// </summary>
        public void FullScreenModeBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FullScreenModeBtn click_sound_play");
                Game.Marshal(() => _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_play")));
            }
            else
            {
                _fullScreenModeBtn.StateMachine.SendEvent( new ParamEvent<string> ("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for the full-screen mode button.
        /// </summary>
        public void FullScreenModeBtn_click_sound_default()
        {
            Log.Info("Sending event FullScreenModeBtn click_sound_default");
            Game.MarshalAsync(() =>  _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_default")));
        }

        /// <summary>
        /// Marshalled or direct send of "click_sound_default" to the full-screen mode button.
        /// </summary>
        public void FullScreenModeBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FullScreenModeBtn click_sound_default");
                Game.Marshal(() => _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_default")));
            }
            else
            {
                _fullScreenModeBtn.StateMachine.SendEvent( new ParamEvent<string> ("click_sound_default"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play" for the balance button through Game.MarshalAsync, with the
        /// lower-case method prefix kept from the field name.
        /// </summary>
        public void balanceBtn_click_sound_play()
        {
            Log.Info("Sending event balanceBtn click_sound_play");
            Game.MarshalAsync(() =>  _balanceBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_play")));
        }

        /// <summary>
        /// _Sync form of the balance button's "click_sound_play"; with marshal false the event is
        /// sent at once and not logged.
        /// </summary>
        public void balanceBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event balanceBtn click_sound_play");
                Game.Marshal(() => _balanceBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_play")));
            }
            else
            {
                _balanceBtn.StateMachine.SendEvent( new ParamEvent<string> ("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for the balance button. As with every plain method here,
        /// the log line is written before the marshalled send runs.
        /// </summary>
        public void balanceBtn_click_sound_default()
        {
            Log.Info("Sending event balanceBtn click_sound_default");
            Game.MarshalAsync(() =>  _balanceBtn.StateMachine.SendEvent(new ParamEvent<string> ("click_sound_default")));
        }
        #endregion
    }
}
