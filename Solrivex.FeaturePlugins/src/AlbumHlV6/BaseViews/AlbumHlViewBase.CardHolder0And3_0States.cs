/*
 * Sends named string events to two state machines owned by the view, _cardHolder_0 and
 * _cardHolderStates_3_0. Most events have a pair of methods. The plain one always logs and hands a
 * send lambda to ContextMarshaller.MarshalAsync together with Game. The _Sync one by default logs
 * and uses ContextMarshaller.Marshal; with marshal set to false it skips both the log and the
 * marshaller and calls SendEvent directly. Every send wraps the event name in a new
 * Pulse.Events.ParamEvent<string>, so the string literal is the whole payload. Neither holder
 * field is checked for null here.
 */
using Solrivex.Shared;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public partial class AlbumHlViewBase : Node
    {
        /// <summary>
        /// With marshal left at its default of true, this logs and passes the send to Marshal with
        /// Game. With marshal false, the event goes straight to _cardHolder_0 inside this call and
        /// nothing is logged.
        /// </summary>
        public void cardHolder_0_card_to_album_0_Sync(bool marshal = true)
        {
            // The flag only chooses how the event is dispatched. Both branches build the same
            // ParamEvent with the same name, so the receiving state machine sees identical input
            // either way.
            if (marshal) {
			Log.Info("Sending event cardHolder_0 card_to_album_0");
			// The lambda reads _cardHolder_0 when it runs, not when this method is called. If the
			// field is reassigned before the marshaller runs the lambda, the new object receives
			// the event.
			ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_0")));
			}
			else {
			// This branch has no Log.Info, so sends made with marshal = false leave no trace in
			// the log. SendEvent runs here, before this method returns, on whatever thread called
			// it.
			_cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_0"));
			}
        }

        /// <summary>
        /// Has no marshal parameter, so it always logs and always goes through MarshalAsync. It
        /// returns void, which gives the caller nothing to observe about when, or whether, the
        /// event reaches the state machine.
        /// </summary>
        public void cardHolder_0_card_to_album_1()
        {
            // The log text repeats the event name as its own literal. Renaming the event means
            // editing both strings; otherwise the log names an event that was never sent.
            Log.Info("Sending event cardHolder_0 card_to_album_1");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_1")));
        }

        /// <summary>
        /// Example: cardHolder_0_card_to_album_1_Sync(false) skips the log, builds
        /// ParamEvent&lt;string&gt;("card_to_album_1") and passes it to
        /// _cardHolder_0.StateMachine.SendEvent directly. Called with no argument, it logs first
        /// and routes the same send through Marshal.
        /// </summary>
        public void cardHolder_0_card_to_album_1_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolder_0 card_to_album_1");
			ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_1")));
			}
			else {
			_cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_1"));
			}
        }

        /// <summary>
        /// Same shape as the card_to_album_1 pair. Only the string literal "card_to_album_2"
        /// differs. The index is part of the text rather than a parameter, so nothing here
        /// range-checks it.
        /// </summary>
        public void cardHolder_0_card_to_album_2()
        {
            Log.Info("Sending event cardHolder_0 card_to_album_2");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_2")));
        }

        /// <summary>
        /// Sync twin for album index 2. The marshal = false path is only reachable from this
        /// variant, not from the parameterless method above.
        /// </summary>
        public void cardHolder_0_card_to_album_2_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolder_0 card_to_album_2");
			ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_2")));
			}
			else {
			_cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_2"));
			}
        }

        /// <summary>
        /// Album index 3 for _cardHolder_0. A mistyped literal would still compile, because the
        /// state machine receives whatever string is passed.
        /// </summary>
        public void cardHolder_0_card_to_album_3()
        {
            Log.Info("Sending event cardHolder_0 card_to_album_3");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_3")));
        }

        /// <summary>
        /// Both branches construct a fresh ParamEvent per call. Repeated calls therefore send
        /// separate event objects, never a shared one.
        /// </summary>
        public void cardHolder_0_card_to_album_3_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolder_0 card_to_album_3");
			ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_3")));
			}
			else {
			_cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_3"));
			}
        }

        /// <summary>
        /// Album index 4 for _cardHolder_0, always routed through MarshalAsync after logging.
        /// </summary>
        public void cardHolder_0_card_to_album_4()
        {
            Log.Info("Sending event cardHolder_0 card_to_album_4");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_4")));
        }

        /// <summary>
        /// Album index 4, with the marshal flag choosing between Marshal (logged) and a direct,
        /// unlogged SendEvent.
        /// </summary>
        public void cardHolder_0_card_to_album_4_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolder_0 card_to_album_4");
			ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_4")));
			}
			else {
			_cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_4"));
			}
        }

        /// <summary>
        /// Album index 5 for _cardHolder_0. The logged text "cardHolder_0 card_to_album_5" names
        /// the holder and the event, so log lines can be matched to this method.
        /// </summary>
        public void cardHolder_0_card_to_album_5()
        {
            Log.Info("Sending event cardHolder_0 card_to_album_5");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_5")));
        }

        /// <summary>
        /// Album index 5 Sync variant. Passing marshal = true explicitly behaves the same as
        /// omitting the argument.
        /// </summary>
        public void cardHolder_0_card_to_album_5_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolder_0 card_to_album_5");
			ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_5")));
			}
			else {
			_cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_5"));
			}
        }

        /// <summary>
        /// Album index 6 for _cardHolder_0 via MarshalAsync.
        /// </summary>
        public void cardHolder_0_card_to_album_6()
        {
            Log.Info("Sending event cardHolder_0 card_to_album_6");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_6")));
        }

        /// <summary>
        /// Album index 6 Sync variant. Only the marshalled branch writes to the log.
        /// </summary>
        public void cardHolder_0_card_to_album_6_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolder_0 card_to_album_6");
			ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_6")));
			}
			else {
			_cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_6"));
			}
        }

        /// <summary>
        /// Album index 7 for _cardHolder_0 via MarshalAsync.
        /// </summary>
        public void cardHolder_0_card_to_album_7()
        {
            Log.Info("Sending event cardHolder_0 card_to_album_7");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_7")));
        }

        /// <summary>
        /// Album index 7 Sync variant. The direct branch dereferences _cardHolder_0 immediately, so
        /// a null field fails in this call rather than inside the marshaller.
        /// </summary>
        public void cardHolder_0_card_to_album_7_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolder_0 card_to_album_7");
			ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_7")));
			}
			else {
			_cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_7"));
			}
        }

        /// <summary>
        /// Album index 8 for _cardHolder_0 via MarshalAsync.
        /// </summary>
        public void cardHolder_0_card_to_album_8()
        {
            Log.Info("Sending event cardHolder_0 card_to_album_8");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_8")));
        }

        /// <summary>
        /// Album index 8 Sync variant, following the same two-branch pattern.
        /// </summary>
        public void cardHolder_0_card_to_album_8_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolder_0 card_to_album_8");
			ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_8")));
			}
			else {
			_cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_8"));
			}
        }

        /// <summary>
        /// Album index 9, the highest index sent to _cardHolder_0 in this set, which covers 0
        /// through 9.
        /// </summary>
        public void cardHolder_0_card_to_album_9()
        {
            Log.Info("Sending event cardHolder_0 card_to_album_9");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_9")));
        }

        /// <summary>
        /// Album index 9 Sync variant. As everywhere here, marshal = false bypasses
        /// ContextMarshaller entirely.
        /// </summary>
        public void cardHolder_0_card_to_album_9_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolder_0 card_to_album_9");
			ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_9")));
			}
			else {
			_cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_9"));
			}
        }

        /// <summary>
        /// Unlike the numbered events, card_to_duplicate carries no index. It still targets
        /// _cardHolder_0 and uses the same log-then-MarshalAsync path.
        /// </summary>
        public void cardHolder_0_card_to_duplicate()
        {
            Log.Info("Sending event cardHolder_0 card_to_duplicate");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_duplicate")));
        }

        /// <summary>
        /// Sync variant of card_to_duplicate. The event string must match the one in the method
        /// above so that both routes trigger the same transition.
        /// </summary>
        public void cardHolder_0_card_to_duplicate_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolder_0 card_to_duplicate");
			ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_duplicate")));
			}
			else {
			_cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_duplicate"));
			}
        }

        /// <summary>
        /// Sends card_idle to _cardHolder_0. Like every event here, it is sent without checking the
        /// state machine's current state, so whether it has any effect is left to the state
        /// machine.
        /// </summary>
        public void cardHolder_0_card_idle()
        {
            Log.Info("Sending event cardHolder_0 card_idle");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_idle")));
        }

        /// <summary>
        /// Sync variant of card_idle, logged only when marshal is true.
        /// </summary>
        public void cardHolder_0_card_idle_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolder_0 card_idle");
			ContextMarshaller.Marshal(Game, () => _cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_idle")));
			}
			else {
			_cardHolder_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_idle"));
			}
        }

        /// <summary>
        /// Every method from here to the end targets _cardHolderStates_3_0 instead of
        /// _cardHolder_0. Its state machine receives its own set of names, including scratch and
        /// scratch_to_card alongside album indexes.
        /// </summary>
        public void cardHolderStates_3_0_scratch()
        {
            Log.Info("Sending event cardHolderStates_3_0 scratch");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch")));
        }

        /// <summary>
        /// Sync variant of scratch. The dispatch logic is the same as for the first holder; only
        /// the field read changes.
        /// </summary>
        public void cardHolderStates_3_0_scratch_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 scratch");
			// As with the other holder, the lambda captures this and reads _cardHolderStates_3_0
			// when the marshaller runs it.
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch"));
			}
        }

        /// <summary>
        /// The album-index methods for this holder are declared out of numeric order: 12, 13, 10,
        /// 11, 16, 14, 15, then 17, then 0 through 9. Declaration order has no effect on behavior,
        /// so find a method by name.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_12()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_12");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_12")));
        }

        /// <summary>
        /// Sync variant for album index 12 on _cardHolderStates_3_0.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_12_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_12");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_12")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_12"));
			}
        }

        /// <summary>
        /// Album index 13 via MarshalAsync on the second holder.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_13()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_13");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_13")));
        }

        /// <summary>
        /// Sync variant for album index 13.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_13_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_13");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_13")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_13"));
			}
        }

        /// <summary>
        /// Album index 10 on _cardHolderStates_3_0. Indexes 10 through 17 are sent only to this
        /// holder, never to _cardHolder_0.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_10()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_10");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_10")));
        }

        /// <summary>
        /// Sync variant for album index 10.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_10_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_10");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_10")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_10"));
			}
        }

        /// <summary>
        /// Album index 11 via MarshalAsync.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_11()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_11");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_11")));
        }

        /// <summary>
        /// Sync variant for album index 11.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_11_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_11");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_11")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_11"));
			}
        }

        /// <summary>
        /// Album index 16 via MarshalAsync on the second holder.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_16()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_16");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_16")));
        }

        /// <summary>
        /// Sync variant for album index 16.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_16_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_16");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_16")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_16"));
			}
        }

        /// <summary>
        /// Album index 14 via MarshalAsync.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_14()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_14");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_14")));
        }

        /// <summary>
        /// Sync variant for album index 14.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_14_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_14");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_14")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_14"));
			}
        }

        /// <summary>
        /// Album index 15 via MarshalAsync.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_15()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_15");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_15")));
        }

        /// <summary>
        /// Sync variant for album index 15.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_15_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_15");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_15")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_15"));
			}
        }

        /// <summary>
        /// Sends scratch_to_card, a name separate from scratch. These methods add no ordering
        /// between the two, so any required sequence is up to the caller and the state machine.
        /// </summary>
        public void cardHolderStates_3_0_scratch_to_card()
        {
            Log.Info("Sending event cardHolderStates_3_0 scratch_to_card");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_to_card")));
        }

        /// <summary>
        /// Sync variant of scratch_to_card. Choosing marshal = false here while other sends to the
        /// same holder go through the marshaller can reorder events relative to each other,
        /// depending on when the marshaller runs them.
        /// </summary>
        public void cardHolderStates_3_0_scratch_to_card_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 scratch_to_card");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_to_card")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_to_card"));
			}
        }

        /// <summary>
        /// Album index 17, the highest index in this file, on _cardHolderStates_3_0.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_17()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_17");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_17")));
        }

        /// <summary>
        /// Sync variant for album index 17.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_17_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_17");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_17")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_17"));
			}
        }

        /// <summary>
        /// The names card_to_album_0 through card_to_album_9 are the same strings sent to
        /// _cardHolder_0 above, but these go to a different state machine. Calling the other
        /// holder's method sends a valid-looking name to the wrong object.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_0()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_0");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_0")));
        }

        /// <summary>
        /// Sync variant for album index 0 on the second holder.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_0_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_0");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_0")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_0"));
			}
        }

        /// <summary>
        /// Album index 1 via MarshalAsync on _cardHolderStates_3_0.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_1()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_1");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_1")));
        }

        /// <summary>
        /// Sync variant for album index 1.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_1_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_1");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_1")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_1"));
			}
        }

        /// <summary>
        /// Album index 2 via MarshalAsync.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_2()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_2");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_2")));
        }

        /// <summary>
        /// Sync variant for album index 2.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_2_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_2");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_2")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_2"));
			}
        }

        /// <summary>
        /// Album index 3 via MarshalAsync.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_3()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_3");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_3")));
        }

        /// <summary>
        /// Sync variant for album index 3.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_3_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_3");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_3")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_3"));
			}
        }

        /// <summary>
        /// Album index 4 via MarshalAsync.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_4()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_4");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_4")));
        }

        /// <summary>
        /// Sync variant for album index 4.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_4_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_4");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_4")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_4"));
			}
        }

        /// <summary>
        /// Album index 5 via MarshalAsync.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_5()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_5");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_5")));
        }

        /// <summary>
        /// Sync variant for album index 5.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_5_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_5");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_5")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_5"));
			}
        }

        /// <summary>
        /// Album index 6 via MarshalAsync.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_6()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_6");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_6")));
        }

        /// <summary>
        /// Sync variant for album index 6.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_6_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_6");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_6")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_6"));
			}
        }

        /// <summary>
        /// Album index 7 via MarshalAsync.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_7()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_7");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_7")));
        }

        /// <summary>
        /// Sync variant for album index 7.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_7_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_7");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_7")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_7"));
			}
        }

        /// <summary>
        /// Album index 8 via MarshalAsync.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_8()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_8");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_8")));
        }

        /// <summary>
        /// Sync variant for album index 8.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_8_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_8");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_8")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_8"));
			}
        }

        /// <summary>
        /// Album index 9 via MarshalAsync, the last event method for _cardHolderStates_3_0 in this
        /// file.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_9()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_album_9");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_9")));
        }

        /// <summary>
        /// Sync variant for album index 9. It follows the same rule as every Sync method: log and
        /// Marshal by default, or an unlogged direct SendEvent when marshal is false.
        /// </summary>
        public void cardHolderStates_3_0_card_to_album_9_Sync(bool marshal = true)
        {
            if (marshal) {
			Log.Info("Sending event cardHolderStates_3_0 card_to_album_9");
			ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_9")));
			}
			else {
			_cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_9"));
			}
        }
    }
}
