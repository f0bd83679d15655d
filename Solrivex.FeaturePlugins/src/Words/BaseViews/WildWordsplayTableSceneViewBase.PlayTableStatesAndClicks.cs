/*
 * Turns method calls into named string events on the state machines of three scene fields
 * (_cell_7miniGiftStates, _playTableCompliteStates and _playTableBlackout), and relays button
 * clicks to subscribed delegates. Each event comes in two forms: one hands the send to
 * ContextMarshaller with Game and does not keep the call's result, and a _Sync form that can
 * either go through ContextMarshaller.Marshal or send directly on the caller's thread. The click
 * handlers are protected virtual hooks that log the click and then call the matching delegate only
 * when something has subscribed to it. The event methods share only the three state-machine fields
 * and Game, and read them when the send actually runs.
 */
namespace Solrivex.FeaturePlugins.Words.BaseViews
{
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    using Pulse.Utils;
    using Pulse.Media;



    using MetroLog;



    public partial class WildWordsplayTableSceneViewBase : Node
    {
        #region Events methods

        #region cell_7miniGiftStates_anim_gift
        /// <summary>
        /// Sends "anim_gift" to the state machine of _cell_7miniGiftStates through the Game
        /// context. The log line is written on the calling thread before the send is handed over,
        /// so the log can show the event before the state machine has received it.
        /// </summary>
        public void cell_7miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_7miniGiftStates anim_gift", null);

            // The lambda captures this rather than the field's value, so _cell_7miniGiftStates is
            // read when the marshalled delegate runs and not when this method is called; if the
            // field changes in between, the newer object gets the event. A new ParamEvent is
            // created on each call, so repeated calls never share one event object.
            ContextMarshaller.MarshalAsync(
            Game, () => _cell_7miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        }

        /// <summary>
        /// With marshal left at its default of true, this logs the event and passes the send to
        /// ContextMarshaller.Marshal with Game. With marshal set to false, it skips both the log
        /// and the marshaller.
        /// </summary>
        public void cell_7miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_7miniGiftStates anim_gift", null);
                ContextMarshaller.Marshal(
                    Game, () => _cell_7miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));

            }
            else
            {
                // The direct path sends on whatever thread calls it and writes no log line.
                // Callers should pass false only when they are already in the Game context, or the
                // state machine may be touched from another thread.
                _cell_7miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }

        }
        #endregion

        #region cell_7miniGiftStates_hide_gift
        /// <summary>
        /// Works the same way as the anim_gift pair above, but sends "hide_gift" to the same
        /// _cell_7miniGiftStates state machine. Whether the two gift events are accepted in a given
        /// state depends on that state machine, and not on these methods.
        /// </summary>
        public void cell_7miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_7miniGiftStates hide_gift", null);

            ContextMarshaller.MarshalAsync(Game,
                () => _cell_7miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
        }

        /// <summary>
        /// Sync form of hide_gift, following the same rule: true logs and marshals, and false sends
        /// at once with no log.
        /// </summary>
        public void cell_7miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_7miniGiftStates hide_gift", null);
                ContextMarshaller.Marshal(
                    Game, () => _cell_7miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));

            }
            else
            {
                // The unmarshalled send has no null check. If _cell_7miniGiftStates or its
                // StateMachine is not set yet, the call throws here on the caller's thread rather
                // than inside the marshaller.
                _cell_7miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            }

        }
        #endregion

        #region playTableCompliteStates_playTable_anim
        /// <summary>
        /// Sends "playTable_anim" to _playTableCompliteStates through the Game context and discards
        /// the marshaller's result. Because the field is read inside the lambda, it only has to be
        /// set by the time the marshalled delegate runs.
        /// </summary>
        public void playTableCompliteStates_playTable_anim()
        {
            Log.Info("Sending event playTableCompliteStates playTable_anim", null);

            ContextMarshaller.MarshalAsync(Game,
                () => _playTableCompliteStates.StateMachine.SendEvent(new ParamEvent<string>("playTable_anim")));
        }

        /// <summary>
        /// The marshal flag picks the path. true logs, then uses Marshal with Game, while false
        /// sends straight to _playTableCompliteStates with no log.
        /// </summary>
        public void playTableCompliteStates_playTable_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playTableCompliteStates playTable_anim", null);
                ContextMarshaller.Marshal(
                    Game, () => _playTableCompliteStates.StateMachine.SendEvent(new ParamEvent<string>("playTable_anim")));

            }
            else
            {
                // The direct send for playTable_anim does not log, so calls made with marshal
                // false do not show up in the log output.
                _playTableCompliteStates.StateMachine.SendEvent(new ParamEvent<string>("playTable_anim"));
            }

        }
        #endregion

        #region playTableCompliteStates_playTable_default
        /// <summary>
        /// Sends "playTable_default" to the same _playTableCompliteStates machine as
        /// playTable_anim. The two are separate event strings on one machine, so the order in which
        /// callers send them decides which one the machine handles last.
        /// </summary>
        public void playTableCompliteStates_playTable_default()
        {
            Log.Info("Sending event playTableCompliteStates playTable_default", null);

            ContextMarshaller.MarshalAsync(Game,
                () => _playTableCompliteStates.StateMachine.SendEvent(new ParamEvent<string>("playTable_default")));
        }

        /// <summary>
        /// Sync form of playTable_default. Passing false skips both the log and the Game
        /// marshalling.
        /// </summary>
        public void playTableCompliteStates_playTable_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playTableCompliteStates playTable_default", null);
                ContextMarshaller.Marshal(
                    Game, () => _playTableCompliteStates.StateMachine.SendEvent(new ParamEvent<string>("playTable_default")));

            }
            else
            {
                _playTableCompliteStates.StateMachine.SendEvent(new ParamEvent<string>("playTable_default"));
            }

        }
        #endregion

        #region playTableBlackout_blackout_turn_off
        /// <summary>
        /// Sends "blackout_turn_off" to _playTableBlackout via MarshalAsync. This is one of three
        /// blackout events that all go to the same machine; this code sets no order among them.
        /// </summary>
        public void playTableBlackout_blackout_turn_off()
        {
            Log.Info("Sending event playTableBlackout blackout_turn_off", null);

            ContextMarshaller.MarshalAsync(Game,
                () => _playTableBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        }

        /// <summary>
        /// Sync form of blackout_turn_off. The default of true logs and marshals; false sends at
        /// once on the calling thread.
        /// </summary>
        public void playTableBlackout_blackout_turn_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playTableBlackout blackout_turn_off", null);
                ContextMarshaller.Marshal(
                    Game, () => _playTableBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));

            }
            else
            {
                _playTableBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }

        }
        #endregion

        #region playTableBlackout_blackout_turn_on
        /// <summary>
        /// Sends "blackout_turn_on" to the _playTableBlackout state machine through the Game
        /// context, logging first on the calling thread.
        /// </summary>
        public void playTableBlackout_blackout_turn_on()
        {
            Log.Info("Sending event playTableBlackout blackout_turn_on", null);

            ContextMarshaller.MarshalAsync(Game,
                () => _playTableBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        }

        /// <summary>
        /// Sync form of blackout_turn_on, with the same split: a logged, marshalled send or a
        /// silent direct one.
        /// </summary>
        public void playTableBlackout_blackout_turn_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playTableBlackout blackout_turn_on", null);
                ContextMarshaller.Marshal(
                    Game, () => _playTableBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));

            }
            else
            {
                _playTableBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }

        }
        #endregion

        #region playTableBlackout_blackout_off
        /// <summary>
        /// Sends "blackout_off" to _playTableBlackout. This string differs from
        /// "blackout_turn_off", so the state machine receives a different event name from the
        /// blackout_turn_off methods.
        /// </summary>
        public void playTableBlackout_blackout_off()
        {
            Log.Info("Sending event playTableBlackout blackout_off", null);

            ContextMarshaller.MarshalAsync(Game,
                () => _playTableBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
        }

        /// <summary>
        /// Sync form of blackout_off. It logs only on the marshalled branch.
        /// </summary>
        public void playTableBlackout_blackout_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playTableBlackout blackout_off", null);
                ContextMarshaller.Marshal(
                    Game, () => _playTableBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));

            }
            else
            {
                // Unmarshalled blackout_off send, made on the caller's thread with no log line.
                _playTableBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }

        }
        #endregion
        #endregion


        #region UI events

        /// <summary>
        /// Protected virtual click hook for closeTableBtnClicked. An override that does not call
        /// the base method drops both the log line and the delegate call.
        /// </summary>
        protected virtual void OncloseTableBtnClicked()
        {
            Log.Info("closeTableBtnClicked");
			// Without the null check, a click with no subscriber would throw
			// NullReferenceException. With it, such a click is only logged.
			if (closeTableBtnClicked != null)
			{
				closeTableBtnClicked();
			}
        }

        /// <summary>
        /// Same pattern as the close button, applied to one cell's tile tooltip button. Each cell
        /// has its own handler and its own delegate, so a subscriber to one cell hears no clicks
        /// from the others.
        /// </summary>
        protected virtual void Oncell_48tileTooltipBtnClicked()
        {
            Log.Info("cell_48tileTooltipBtnClicked");
			// The delegate is called with no arguments, so the cell number is known only from
			// which delegate fired.
			if (cell_48tileTooltipBtnClicked != null)
			{
				cell_48tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_49tileTooltipBtnClicked()
        {
            Log.Info("cell_49tileTooltipBtnClicked");
			if (cell_49tileTooltipBtnClicked != null)
			{
				cell_49tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_40tileTooltipBtnClicked()
        {
            Log.Info("cell_40tileTooltipBtnClicked");
			if (cell_40tileTooltipBtnClicked != null)
			{
				cell_40tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_50tileTooltipBtnClicked()
        {
            Log.Info("cell_50tileTooltipBtnClicked");
			if (cell_50tileTooltipBtnClicked != null)
			{
				cell_50tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_41tileTooltipBtnClicked()
        {
            Log.Info("cell_41tileTooltipBtnClicked");
			if (cell_41tileTooltipBtnClicked != null)
			{
				cell_41tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_32tileTooltipBtnClicked()
        {
            Log.Info("cell_32tileTooltipBtnClicked");
			if (cell_32tileTooltipBtnClicked != null)
			{
				cell_32tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_51tileTooltipBtnClicked()
        {
            Log.Info("cell_51tileTooltipBtnClicked");
			if (cell_51tileTooltipBtnClicked != null)
			{
				cell_51tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_42tileTooltipBtnClicked()
        {
            Log.Info("cell_42tileTooltipBtnClicked");
			if (cell_42tileTooltipBtnClicked != null)
			{
				cell_42tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_33tileTooltipBtnClicked()
        {
            Log.Info("cell_33tileTooltipBtnClicked");
			if (cell_33tileTooltipBtnClicked != null)
			{
				cell_33tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_24tileTooltipBtnClicked()
        {
            Log.Info("cell_24tileTooltipBtnClicked");
			if (cell_24tileTooltipBtnClicked != null)
			{
				cell_24tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_52tileTooltipBtnClicked()
        {
            Log.Info("cell_52tileTooltipBtnClicked");
			if (cell_52tileTooltipBtnClicked != null)
			{
				cell_52tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_43tileTooltipBtnClicked()
        {
            Log.Info("cell_43tileTooltipBtnClicked");
			if (cell_43tileTooltipBtnClicked != null)
			{
				cell_43tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_34tileTooltipBtnClicked()
        {
            Log.Info("cell_34tileTooltipBtnClicked");
			if (cell_34tileTooltipBtnClicked != null)
			{
				cell_34tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_25tileTooltipBtnClicked()
        {
            Log.Info("cell_25tileTooltipBtnClicked");
			if (cell_25tileTooltipBtnClicked != null)
			{
				cell_25tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_16tileTooltipBtnClicked()
        {
            Log.Info("cell_16tileTooltipBtnClicked");
			if (cell_16tileTooltipBtnClicked != null)
			{
				cell_16tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_53tileTooltipBtnClicked()
        {
            Log.Info("cell_53tileTooltipBtnClicked");
			if (cell_53tileTooltipBtnClicked != null)
			{
				cell_53tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_44tileTooltipBtnClicked()
        {
            Log.Info("cell_44tileTooltipBtnClicked");
			if (cell_44tileTooltipBtnClicked != null)
			{
				cell_44tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_35tileTooltipBtnClicked()
        {
            Log.Info("cell_35tileTooltipBtnClicked");
			if (cell_35tileTooltipBtnClicked != null)
			{
				cell_35tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_26tileTooltipBtnClicked()
        {
            Log.Info("cell_26tileTooltipBtnClicked");
			if (cell_26tileTooltipBtnClicked != null)
			{
				cell_26tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_17tileTooltipBtnClicked()
        {
            Log.Info("cell_17tileTooltipBtnClicked");
			if (cell_17tileTooltipBtnClicked != null)
			{
				cell_17tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_8tileTooltipBtnClicked()
        {
            Log.Info("cell_8tileTooltipBtnClicked");
			if (cell_8tileTooltipBtnClicked != null)
			{
				cell_8tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_54tileTooltipBtnClicked()
        {
            Log.Info("cell_54tileTooltipBtnClicked");
			if (cell_54tileTooltipBtnClicked != null)
			{
				cell_54tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_45tileTooltipBtnClicked()
        {
            Log.Info("cell_45tileTooltipBtnClicked");
			if (cell_45tileTooltipBtnClicked != null)
			{
				cell_45tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_36tileTooltipBtnClicked()
        {
            Log.Info("cell_36tileTooltipBtnClicked");
			if (cell_36tileTooltipBtnClicked != null)
			{
				cell_36tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_27tileTooltipBtnClicked()
        {
            Log.Info("cell_27tileTooltipBtnClicked");
			if (cell_27tileTooltipBtnClicked != null)
			{
				cell_27tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_18tileTooltipBtnClicked()
        {
            Log.Info("cell_18tileTooltipBtnClicked");
			if (cell_18tileTooltipBtnClicked != null)
			{
				cell_18tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_9tileTooltipBtnClicked()
        {
            Log.Info("cell_9tileTooltipBtnClicked");
			if (cell_9tileTooltipBtnClicked != null)
			{
				cell_9tileTooltipBtnClicked();
			}
        }

        /// <summary>
        /// Tooltip hook for cell_0. Like the other cell hooks, it runs the delegate synchronously
        /// on the thread that calls the hook, with no ContextMarshaller step, unlike the
        /// state-machine events above.
        /// </summary>
        protected virtual void Oncell_0tileTooltipBtnClicked()
        {
            Log.Info("cell_0tileTooltipBtnClicked");
			if (cell_0tileTooltipBtnClicked != null)
			{
				cell_0tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_55tileTooltipBtnClicked()
        {
            Log.Info("cell_55tileTooltipBtnClicked");
			if (cell_55tileTooltipBtnClicked != null)
			{
				cell_55tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_46tileTooltipBtnClicked()
        {
            Log.Info("cell_46tileTooltipBtnClicked");
			if (cell_46tileTooltipBtnClicked != null)
			{
				cell_46tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_37tileTooltipBtnClicked()
        {
            Log.Info("cell_37tileTooltipBtnClicked");
			if (cell_37tileTooltipBtnClicked != null)
			{
				cell_37tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_28tileTooltipBtnClicked()
        {
            Log.Info("cell_28tileTooltipBtnClicked");
			if (cell_28tileTooltipBtnClicked != null)
			{
				cell_28tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_19tileTooltipBtnClicked()
        {
            Log.Info("cell_19tileTooltipBtnClicked");
			if (cell_19tileTooltipBtnClicked != null)
			{
				cell_19tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_10tileTooltipBtnClicked()
        {
            Log.Info("cell_10tileTooltipBtnClicked");
			if (cell_10tileTooltipBtnClicked != null)
			{
				cell_10tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_1tileTooltipBtnClicked()
        {
            Log.Info("cell_1tileTooltipBtnClicked");
			if (cell_1tileTooltipBtnClicked != null)
			{
				cell_1tileTooltipBtnClicked();
			}
        }

        /// <summary>
        /// Tooltip hook for cell_47. The cell handlers are not listed in numeric order in this
        /// file, so look them up by name rather than by position.
        /// </summary>
        protected virtual void Oncell_47tileTooltipBtnClicked()
        {
            Log.Info("cell_47tileTooltipBtnClicked");
			if (cell_47tileTooltipBtnClicked != null)
			{
				cell_47tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_38tileTooltipBtnClicked()
        {
            Log.Info("cell_38tileTooltipBtnClicked");
			if (cell_38tileTooltipBtnClicked != null)
			{
				cell_38tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_29tileTooltipBtnClicked()
        {
            Log.Info("cell_29tileTooltipBtnClicked");
			if (cell_29tileTooltipBtnClicked != null)
			{
				cell_29tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_20tileTooltipBtnClicked()
        {
            Log.Info("cell_20tileTooltipBtnClicked");
			if (cell_20tileTooltipBtnClicked != null)
			{
				cell_20tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_11tileTooltipBtnClicked()
        {
            Log.Info("cell_11tileTooltipBtnClicked");
			if (cell_11tileTooltipBtnClicked != null)
			{
				cell_11tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_2tileTooltipBtnClicked()
        {
            Log.Info("cell_2tileTooltipBtnClicked");
			if (cell_2tileTooltipBtnClicked != null)
			{
				cell_2tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_39tileTooltipBtnClicked()
        {
            Log.Info("cell_39tileTooltipBtnClicked");
			if (cell_39tileTooltipBtnClicked != null)
			{
				cell_39tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_30tileTooltipBtnClicked()
        {
            Log.Info("cell_30tileTooltipBtnClicked");
			if (cell_30tileTooltipBtnClicked != null)
			{
				cell_30tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_21tileTooltipBtnClicked()
        {
            Log.Info("cell_21tileTooltipBtnClicked");
			if (cell_21tileTooltipBtnClicked != null)
			{
				cell_21tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_12tileTooltipBtnClicked()
        {
            Log.Info("cell_12tileTooltipBtnClicked");
			if (cell_12tileTooltipBtnClicked != null)
			{
				cell_12tileTooltipBtnClicked();
			}
        }

        /// <summary>
        /// Tooltip hook for cell_3, which logs and then calls cell_3tileTooltipBtnClicked if it is
        /// set.
        /// </summary>
        protected virtual void Oncell_3tileTooltipBtnClicked()
        {
            Log.Info("cell_3tileTooltipBtnClicked");
			if (cell_3tileTooltipBtnClicked != null)
			{
				cell_3tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_31tileTooltipBtnClicked()
        {
            Log.Info("cell_31tileTooltipBtnClicked");
			if (cell_31tileTooltipBtnClicked != null)
			{
				cell_31tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_22tileTooltipBtnClicked()
        {
            Log.Info("cell_22tileTooltipBtnClicked");
			if (cell_22tileTooltipBtnClicked != null)
			{
				cell_22tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_13tileTooltipBtnClicked()
        {
            Log.Info("cell_13tileTooltipBtnClicked");
			if (cell_13tileTooltipBtnClicked != null)
			{
				cell_13tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_4tileTooltipBtnClicked()
        {
            Log.Info("cell_4tileTooltipBtnClicked");
			if (cell_4tileTooltipBtnClicked != null)
			{
				cell_4tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_23tileTooltipBtnClicked()
        {
            Log.Info("cell_23tileTooltipBtnClicked");
			if (cell_23tileTooltipBtnClicked != null)
			{
				cell_23tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_14tileTooltipBtnClicked()
        {
            Log.Info("cell_14tileTooltipBtnClicked");
			if (cell_14tileTooltipBtnClicked != null)
			{
				cell_14tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_5tileTooltipBtnClicked()
        {
            Log.Info("cell_5tileTooltipBtnClicked");
			if (cell_5tileTooltipBtnClicked != null)
			{
				cell_5tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_15tileTooltipBtnClicked()
        {
            Log.Info("cell_15tileTooltipBtnClicked");
			if (cell_15tileTooltipBtnClicked != null)
			{
				cell_15tileTooltipBtnClicked();
			}
        }

        protected virtual void Oncell_6tileTooltipBtnClicked()
        {
            Log.Info("cell_6tileTooltipBtnClicked");
			if (cell_6tileTooltipBtnClicked != null)
			{
				cell_6tileTooltipBtnClicked();
			}
        }

        /// <summary>
        /// Tooltip hook for cell_7. It is separate from the cell_7miniGiftStates event methods
        /// above: it does not change any state machine, it only logs and calls its delegate.
        /// </summary>
        protected virtual void Oncell_7tileTooltipBtnClicked()
        {
            Log.Info("cell_7tileTooltipBtnClicked");
			if (cell_7tileTooltipBtnClicked != null)
			{
				cell_7tileTooltipBtnClicked();
			}
        }
        #endregion
    }

}
