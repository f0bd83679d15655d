/*
 * Forwards named string events from the lobby view to the state machines of six members: the
 * contests button, the lock tooltip controller, the wheels button, the wheels tooltip controller,
 * the notification and the profile VIP states. Each event name is wrapped in a
 * Pulse.Events.ParamEvent<string> and passed to that member's StateMachine.SendEvent. Most events
 * come as a pair. One method logs and hands the send to Pulse.ContextMarshaller.MarshalAsync with
 * Game as the context. The other is a _Sync method whose marshal flag chooses between
 * Pulse.ContextMarshaller.Marshal and a direct SendEvent call. The methods check no state before
 * sending and keep none of their own, so they impose no order between calls.
 */
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public partial class LobbyGamesViewBase : Node
    {
        //----------------------
        // ContestsBtn
        //----------------------

        public void ContestsBtn_click_sound_play_Sync(bool marshal = true)
        {
            // The flag defaults to true, so a bare ContestsBtn_click_sound_play_Sync() call takes
            // this branch. Only an explicit false skips both the marshaller and the log line.
            if (marshal)
            {
                // The log is written on the calling thread before Marshal is called. It records
                // that the send was requested, not that the state machine handled the event.
                Log.Info("Sending event ContestsBtn click_sound_play");
                // The ParamEvent construction and the read of _contestsBtn both sit inside the
                // lambda, so they happen when the marshaller invokes it, not at this line. If
                // _contestsBtn is reassigned in between, the instance current at invocation
                // receives the event.
                Pulse.ContextMarshaller.Marshal(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                // On this path SendEvent runs on the calling thread before the method returns, and
                // nothing is logged. Game and the marshaller play no part in where the send runs.
                _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Logs, then passes the send to MarshalAsync with Game as the context instead of calling
        /// SendEvent here. It takes no flag; the choice of a direct call belongs to the _Sync
        /// variant below.
        /// </summary>
        public void ContestsBtn_click_sound_default()
        {
            // The event name in the log text matches the string sent on the next line. Keep the
            // two in step when renaming, or the log will name a different event than the state
            // machine received.
            Log.Info("Sending event ContestsBtn click_sound_default");
            // The lambda captures this, not the current value of _contestsBtn. The field is
            // dereferenced only when MarshalAsync's context runs the delegate.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Uses the same event string as ContestsBtn_click_sound_default. Here marshal picks
        /// between Marshal and a direct SendEvent, where the other method always uses MarshalAsync.
        /// </summary>
        public void ContestsBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestsBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                // Unmarshalled send of "click_sound_default". It matches the marshalled branch
                // except for the thread it runs on and the missing log entry.
                _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// "dis_text" and "dis" (further down) are distinct literals. The state machine receives
        /// exactly the string passed, so sending one never also sends the other.
        /// </summary>
        public void ContestsBtn_dis_text()
        {
            Log.Info("Sending event ContestsBtn dis_text");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_text")));
        }

        public void ContestsBtn_dis_text_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestsBtn dis_text");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_text")));
            }
            else
            {
                _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_text"));
            }
        }

        /// <summary>
        /// Sends the literal "regular". Like every event here, it is matched by name, so a spelling
        /// change here must match whatever name the button's state machine expects.
        /// </summary>
        public void ContestsBtn_regular()
        {
            Log.Info("Sending event ContestsBtn regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
        }

        public void ContestsBtn_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestsBtn regular");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
            }
            else
            {
                _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// "lock_show" and "lock_hide" go to the button's own state machine, not to
        /// _lockTooltipController. The tooltip's show and hide have their own methods with prefixed
        /// event names.
        /// </summary>
        public void ContestsBtn_lock_show()
        {
            Log.Info("Sending event ContestsBtn lock_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lock_show")));
        }

        public void ContestsBtn_lock_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestsBtn lock_show");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lock_show")));
            }
            else
            {
                _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lock_show"));
            }
        }

        /// <summary>
        /// Counterpart of ContestsBtn_lock_show with the string "lock_hide". Neither method checks
        /// whether the lock is currently shown before sending.
        /// </summary>
        public void ContestsBtn_lock_hide()
        {
            Log.Info("Sending event ContestsBtn lock_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lock_hide")));
        }

        public void ContestsBtn_lock_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestsBtn lock_hide");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lock_hide")));
            }
            else
            {
                _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lock_hide"));
            }
        }

        /// <summary>
        /// "uppromo" and "up" are separate events; the shared prefix means nothing to SendEvent,
        /// which receives the whole literal.
        /// </summary>
        public void ContestsBtn_uppromo()
        {
            Log.Info("Sending event ContestsBtn uppromo");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("uppromo")));
        }

        public void ContestsBtn_uppromo_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestsBtn uppromo");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("uppromo")));
            }
            else
            {
                _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("uppromo"));
            }
        }

        /// <summary>
        /// Sends "dis" through MarshalAsync. The _Sync variant below sends the same string and
        /// differs only in how the send is dispatched.
        /// </summary>
        public void ContestsBtn_dis()
        {
            Log.Info("Sending event ContestsBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        public void ContestsBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestsBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up", the shortest of the button's event names, through the asynchronous
        /// marshaller with Game as the context.
        /// </summary>
        public void ContestsBtn_up()
        {
            Log.Info("Sending event ContestsBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        /// <summary>
        /// With marshal left at its default of true this goes through Marshal. Passing false sends
        /// "up" immediately on the caller's thread with no log line.
        /// </summary>
        public void ContestsBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestsBtn up");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _contestsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        //----------------------
        // lockTooltipController
        //----------------------

        public void lockTooltipController_lockTooltipController_show()
        {
            // Method names join the member name and the event name with an underscore, and this
            // controller's event strings already begin with the member name. For example,
            // lockTooltipController_lockTooltipController_show sends "lockTooltipController_show",
            // not "show".
            Log.Info("Sending event lockTooltipController lockTooltipController_show");
            // The receiver here is _lockTooltipController, read inside the lambda when the
            // marshaller runs it.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _lockTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltipController_show")));
        }

        public void lockTooltipController_lockTooltipController_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockTooltipController lockTooltipController_show");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _lockTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltipController_show")));
            }
            else
            {
                // Direct send of the prefixed show event on the calling thread. As in every _Sync
                // method here, the unmarshalled branch writes no log.
                _lockTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltipController_show"));
            }
        }

        public void lockTooltipController_lockTooltipController_hide()
        {
            Log.Info("Sending event lockTooltipController lockTooltipController_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _lockTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltipController_hide")));
        }

        public void lockTooltipController_lockTooltipController_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockTooltipController lockTooltipController_hide");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _lockTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltipController_hide")));
            }
            else
            {
                _lockTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltipController_hide"));
            }
        }

        /// <summary>
        /// Sends "lockTooltipController_empty". It is distinct from ProfileVipStates' bare "empty"
        /// and from the wheels tooltip's own prefixed empty event, because each string goes to a
        /// different state machine.
        /// </summary>
        public void lockTooltipController_lockTooltipController_empty()
        {
            Log.Info("Sending event lockTooltipController lockTooltipController_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _lockTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltipController_empty")));
        }

        public void lockTooltipController_lockTooltipController_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockTooltipController lockTooltipController_empty");
                // Marshalled send of the empty event; the literal is the same as in the
                // asynchronous method above and the direct branch below.
                Pulse.ContextMarshaller.Marshal(Game, ()=> _lockTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltipController_empty")));
            }
            else
            {
                _lockTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltipController_empty"));
            }
        }

        //----------------------
        // GWheelsBtn
        //----------------------

        public void GWheelsBtn_click_sound_play()
        {
            // The wheels button block mirrors the contests button block event for event. The only
            // differences are that each send targets _gWheelsBtn and the log text names
            // GWheelsBtn.
            Log.Info("Sending event GWheelsBtn click_sound_play");
            // Same dispatch as the contests button's click sound methods: the lambda reads
            // _gWheelsBtn when MarshalAsync's context invokes it.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        public void GWheelsBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GWheelsBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                // Unmarshalled send of "click_sound_play" to _gWheelsBtn, run synchronously by the
                // caller with no log entry.
                _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        public void GWheelsBtn_click_sound_default()
        {
            Log.Info("Sending event GWheelsBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void GWheelsBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GWheelsBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        public void GWheelsBtn_dis_text()
        {
            Log.Info("Sending event GWheelsBtn dis_text");
            // Sends "dis_text" to the wheels button; the contests button's state machine is not
            // involved.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_text")));
        }

        public void GWheelsBtn_dis_text_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GWheelsBtn dis_text");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_text")));
            }
            else
            {
                _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_text"));
            }
        }

        public void GWheelsBtn_regular()
        {
            Log.Info("Sending event GWheelsBtn regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
        }

        public void GWheelsBtn_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GWheelsBtn regular");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
            }
            else
            {
                _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
            }
        }

        public void GWheelsBtn_lock_show()
        {
            Log.Info("Sending event GWheelsBtn lock_show");
            // Sends "lock_show" to the wheels button's own state machine. No lock tooltip event is
            // sent alongside it, so a caller that wants the tooltip too must call its method
            // separately.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lock_show")));
        }

        public void GWheelsBtn_lock_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GWheelsBtn lock_show");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lock_show")));
            }
            else
            {
                _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lock_show"));
            }
        }

        public void GWheelsBtn_lock_hide()
        {
            Log.Info("Sending event GWheelsBtn lock_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lock_hide")));
        }

        public void GWheelsBtn_lock_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GWheelsBtn lock_hide");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lock_hide")));
            }
            else
            {
                _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lock_hide"));
            }
        }

        public void GWheelsBtn_uppromo()
        {
            Log.Info("Sending event GWheelsBtn uppromo");
            // Sends "uppromo" to _gWheelsBtn through MarshalAsync with Game as the context.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("uppromo")));
        }

        public void GWheelsBtn_uppromo_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GWheelsBtn uppromo");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("uppromo")));
            }
            else
            {
                _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("uppromo"));
            }
        }

        public void GWheelsBtn_dis()
        {
            Log.Info("Sending event GWheelsBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        public void GWheelsBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GWheelsBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct send of "dis" to the wheels button, on the calling thread and unlogged.
                _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        public void GWheelsBtn_up()
        {
            Log.Info("Sending event GWheelsBtn up");
            // Sends "up" to the wheels button; the same string sent to _contestsBtn goes to a
            // different state machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        public void GWheelsBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GWheelsBtn up");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _gWheelsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        //----------------------
        // gwheelsTooltipController
        //----------------------

        public void gwheelsTooltipController_gwheelsTooltipController_tutorialHide()
        {
            // This controller's events use the prefix "gwheelsTooltipController_" followed by
            // tutorialHide, tutorialShow or empty. The method name repeats that prefix after the
            // member name, as with the lock tooltip controller.
            Log.Info("Sending event gwheelsTooltipController gwheelsTooltipController_tutorialHide");
            // The receiver is _gwheelsTooltipController, dereferenced only when the marshaller
            // runs the lambda.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _gwheelsTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gwheelsTooltipController_tutorialHide")));
        }

        public void gwheelsTooltipController_gwheelsTooltipController_tutorialHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gwheelsTooltipController gwheelsTooltipController_tutorialHide");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _gwheelsTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gwheelsTooltipController_tutorialHide")));
            }
            else
            {
                _gwheelsTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gwheelsTooltipController_tutorialHide"));
            }
        }

        public void gwheelsTooltipController_gwheelsTooltipController_tutorialShow()
        {
            Log.Info("Sending event gwheelsTooltipController gwheelsTooltipController_tutorialShow");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _gwheelsTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gwheelsTooltipController_tutorialShow")));
        }

        public void gwheelsTooltipController_gwheelsTooltipController_tutorialShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gwheelsTooltipController gwheelsTooltipController_tutorialShow");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _gwheelsTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gwheelsTooltipController_tutorialShow")));
            }
            else
            {
                // Unmarshalled send of the tutorialShow event, executed before this method
                // returns.
                _gwheelsTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gwheelsTooltipController_tutorialShow"));
            }
        }

        public void gwheelsTooltipController_gwheelsTooltipController_empty()
        {
            Log.Info("Sending event gwheelsTooltipController gwheelsTooltipController_empty");
            // Sends "gwheelsTooltipController_empty"; the literal carries the controller prefix,
            // unlike ProfileVipStates' bare "empty".
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _gwheelsTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gwheelsTooltipController_empty")));
        }

        public void gwheelsTooltipController_gwheelsTooltipController_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gwheelsTooltipController gwheelsTooltipController_empty");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _gwheelsTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gwheelsTooltipController_empty")));
            }
            else
            {
                _gwheelsTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gwheelsTooltipController_empty"));
            }
        }

        //----------------------
        // Notification
        //----------------------

        public void Notification_notificationShow()
        {
            // The notification events "notificationShow" and "notificationHide" are camel-cased,
            // unlike the underscored button events. The literal passed must match that exact
            // spelling.
            Log.Info("Sending event Notification notificationShow");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _notification.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("notificationShow")));
        }

        public void Notification_notificationShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Notification notificationShow");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _notification.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("notificationShow")));
            }
            else
            {
                // Direct send of "notificationShow" to _notification on the calling thread, with
                // no log entry.
                _notification.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("notificationShow"));
            }
        }

        public void Notification_notificationHide()
        {
            Log.Info("Sending event Notification notificationHide");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _notification.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("notificationHide")));
        }

        public void Notification_notificationHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Notification notificationHide");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _notification.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("notificationHide")));
            }
            else
            {
                _notification.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("notificationHide"));
            }
        }

        //----------------------
        // ProfileVipStates
        //----------------------

        public void ProfileVipStates_vip_icon()
        {
            // Sends "vip_icon" to _profileVipStates. "vip_icon", "no_icon", "vip" and "empty" are
            // four separate literals, and each method sends exactly one of them.
            Log.Info("Sending event ProfileVipStates vip_icon");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _profileVipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("vip_icon")));
        }

        public void ProfileVipStates_vip_icon_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ProfileVipStates vip_icon");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _profileVipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("vip_icon")));
            }
            else
            {
                _profileVipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("vip_icon"));
            }
        }

        public void ProfileVipStates_no_icon()
        {
            // Sends "no_icon" through MarshalAsync with Game as the context.
            Log.Info("Sending event ProfileVipStates no_icon");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _profileVipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_icon")));
        }

        public void ProfileVipStates_no_icon_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ProfileVipStates no_icon");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _profileVipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_icon")));
            }
            else
            {
                _profileVipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_icon"));
            }
        }

        public void ProfileVipStates_vip()
        {
            Log.Info("Sending event ProfileVipStates vip");
            // "vip" is a separate literal from "vip_icon"; SendEvent receives the full string, so
            // the shared prefix does not match one event to the other.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _profileVipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("vip")));
        }

        public void ProfileVipStates_vip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ProfileVipStates vip");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _profileVipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("vip")));
            }
            else
            {
                _profileVipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("vip"));
            }
        }

        /// <summary>
        /// Sends the bare string "empty" to _profileVipStates through MarshalAsync.
        /// </summary>
        public void ProfileVipStates_empty()
        {
            Log.Info("Sending event ProfileVipStates empty");
            // As elsewhere, the ParamEvent is created inside the lambda, so each invocation by the
            // marshaller builds a fresh event object.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _profileVipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }
    }
}
