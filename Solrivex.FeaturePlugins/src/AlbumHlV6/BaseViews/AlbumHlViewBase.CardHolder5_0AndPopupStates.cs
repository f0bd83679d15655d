/*
 * Forwards named string events into the state machines held by the fields _cardHolderStates_5_0,
 * _popupFakeBtn, _packPopups_fadeout, _tutorialCardHolderStates, _booksPageStates, _blackoutJoker
 * and _buyBtn of AlbumHlViewBase. A plain method logs the event and then passes the send to
 * Pulse.ContextMarshaller.MarshalAsync together with Game. A _Sync method either logs and passes
 * the send to ContextMarshaller.Marshal, or, when its marshal argument is false, calls SendEvent
 * directly with no log line. Every send wraps a string literal in a new ParamEvent<string>, and
 * that literal is the only data the state machine receives. No method reads or changes any other
 * state, so the order of calls is simply the order of the events handed on.
 */
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public partial class AlbumHlViewBase : Node
    {
        #region Event emitters

        /// <summary>
        /// Sync form for card_to_album_14. With marshal left at its default of true, the send goes
        /// through ContextMarshaller.Marshal with Game. Passing false calls SendEvent in the
        /// caller's own context and skips Log.Info, so direct sends leave no line in the log. The
        /// default is a C# optional parameter, which means true is compiled into each call site
        /// that omits the argument.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_14_Sync(bool marshal = true)
        {
            // The flag only selects the execution path. The target field and the event string are
            // the same in both branches.
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_14");
                // The lambda reads _cardHolderStates_5_0 when it runs, not when this method is
                // entered, so a reassignment of the field in between changes which state machine
                // receives the event.
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")));
            }
            else
            {
                // Nothing here switches context, so SendEvent runs on whatever thread called this
                // method. Any exception it throws, including the one caused by a null
                // _cardHolderStates_5_0, propagates straight to the caller.
                _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14"));
            }
        }
        
        /// <summary>
        /// Plain form of card_to_album_15. It always logs and then hands off to MarshalAsync, and
        /// it has no flag to bypass marshalling. Callers that must send directly use the _Sync
        /// variant with false.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_15()
        {
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_15");
            // The literal appears twice in each method, once in the log text and once in the
            // ParamEvent. A rename of the event therefore has to change both, or the log will name
            // an event that was never sent.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")));
        }

        /// <summary>
        /// Same pattern as the card_to_album_14 Sync form, with the string card_to_album_15. The
        /// log text is written only on the marshalled branch.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_15_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_15");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")));
            }
            else
            {
                // Direct send. It creates a fresh ParamEvent each call, so repeated calls hand
                // separate event objects to the state machine, with no merging here.
                _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15"));
            }
        }
        
        /// <summary>
        /// Sends scratch_to_card to the same card-holder state machine as the card_to_album events.
        /// The choice of event name is the only difference between these methods.
        /// </summary>
        public void cardHolderStates_5_0_scratch_to_card()
        {
            Log.Info("Sending event cardHolderStates_5_0 scratch_to_card");
            // MarshalAsync receives Game and a closure over this. The method does not inspect the
            // result and returns right after the hand-off.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")));
        }

        /// <summary>
        /// Sync form of scratch_to_card. With marshal true it logs and calls Marshal. With false it
        /// calls SendEvent directly and writes no log line.
        /// </summary>
        public void cardHolderStates_5_0_scratch_to_card_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 scratch_to_card");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")));
            }
            else
            {
                // Unmarshalled path for scratch_to_card. It behaves like the other direct sends:
                // no logging and no context switch.
                _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card"));
            }
        }
        
        /// <summary>
        /// The numeric suffix is part of the event string and is never computed. For example, this
        /// method sends exactly "card_to_album_17" and nothing parses the 17.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_17()
        {
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_17");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")));
        }

        /// <summary>
        /// Sync form of card_to_album_17. The marshalled branch logs before the hand-off, so the
        /// log line appears even if the send itself later fails.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_17_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_17");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")));
            }
            else
            {
                // Direct send of card_to_album_17 to _cardHolderStates_5_0, in the caller's
                // context.
                _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17"));
            }
        }
        
        /// <summary>
        /// Starts the run of card_to_album_0 through card_to_album_9. Together with 14, 15 and 17,
        /// this file defines thirteen numbered card_to_album events, each sent as its literal name.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_0()
        {
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_0");
            // Plain async send of card_to_album_0. The method name, log text and event string all
            // use the same suffix, so a mismatch between them would only show up in the log.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")));
        }

        /// <summary>
        /// Sync form of card_to_album_0. Omitting the argument takes the marshalled, logged path.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")));
            }
            else
            {
                // Direct send of card_to_album_0. Use it only where running SendEvent in the
                // current context is intended, because no marshalling happens on this branch.
                _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0"));
            }
        }
        
        /// <summary>
        /// Plain form of card_to_album_1. It logs, then passes the send to MarshalAsync with Game.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_1()
        {
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")));
        }

        /// <summary>
        /// Sync form of card_to_album_1. It has the same two branches as the other _Sync methods.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")));
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1"));
            }
        }
        
        /// <summary>
        /// Plain form of card_to_album_2. Its log line is written on the calling thread before the
        /// hand-off, not when the state machine processes the event.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_2()
        {
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")));
        }

        /// <summary>
        /// Sync form of card_to_album_2. With false it sends directly and does not log.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")));
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2"));
            }
        }
        
        /// <summary>
        /// Plain form of card_to_album_3. It sends exactly the string "card_to_album_3".
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_3()
        {
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")));
        }

        /// <summary>
        /// Sync form of card_to_album_3. The marshalled branch calls Marshal instead of
        /// MarshalAsync, which is the only difference from the plain method apart from the flag.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")));
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3"));
            }
        }
        
        /// <summary>
        /// Plain form of card_to_album_4.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_4()
        {
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")));
        }

        /// <summary>
        /// Sync form of card_to_album_4. The default true keeps callers on the logged, marshalled
        /// path.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")));
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4"));
            }
        }
        
        /// <summary>
        /// Plain form of card_to_album_5.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_5()
        {
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")));
        }

        /// <summary>
        /// Sync form of card_to_album_5.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")));
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5"));
            }
        }
        
        /// <summary>
        /// Plain form of card_to_album_6.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_6()
        {
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_6");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")));
        }

        /// <summary>
        /// Sync form of card_to_album_6. Passing false trades the log line and the marshalling for
        /// an immediate direct call.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_6");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")));
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6"));
            }
        }
        
        /// <summary>
        /// Plain form of card_to_album_7.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_7()
        {
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_7");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")));
        }

        /// <summary>
        /// Sync form of card_to_album_7.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_7");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")));
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7"));
            }
        }
        
        /// <summary>
        /// Plain form of card_to_album_8.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_8()
        {
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_8");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")));
        }

        /// <summary>
        /// Sync form of card_to_album_8.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_8");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")));
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8"));
            }
        }
        
        /// <summary>
        /// Plain form of card_to_album_9, the last of the consecutive numbered events. The next
        /// numbered events in this file are 14, 15 and 17, which appear further up.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_9()
        {
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_9");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")));
        }

        /// <summary>
        /// Sync form of card_to_album_9.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_9");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")));
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9"));
            }
        }
        
        /// <summary>
        /// Sends card_to_duplicate to the card-holder state machine. Only the event string differs
        /// from the card_to_album senders.
        /// </summary>
        public void cardHolderStates_5_0_card_to_duplicate()
        {
            Log.Info("Sending event cardHolderStates_5_0 card_to_duplicate");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")));
        }

        /// <summary>
        /// Sync form of card_to_duplicate. It has the same logging rule: a line is written only
        /// when marshal is true.
        /// </summary>
        public void cardHolderStates_5_0_card_to_duplicate_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_duplicate");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")));
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate"));
            }
        }
        
        /// <summary>
        /// Sends card_idle to _cardHolderStates_5_0. The code checks nothing about the current
        /// state, so the state machine alone decides what the event does.
        /// </summary>
        public void cardHolderStates_5_0_card_idle()
        {
            Log.Info("Sending event cardHolderStates_5_0 card_idle");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_idle")));
        }

        /// <summary>
        /// Sync form of card_idle.
        /// </summary>
        public void cardHolderStates_5_0_card_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_idle");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_idle")));
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new ParamEvent<string>("card_idle"));
            }
        }
        
        /// <summary>
        /// First sender for a different target, _popupFakeBtn. In the log text a space separates
        /// target from event, so the method name popupFakeBtn_dis means target popupFakeBtn and
        /// event dis.
        /// </summary>
        public void popupFakeBtn_dis()
        {
            Log.Info("Sending event popupFakeBtn dis");
            // This lambda closes over _popupFakeBtn rather than _cardHolderStates_5_0. Copying a
            // sender for a new target means changing the field, the event string and the log text
            // together.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _popupFakeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sync form of dis for _popupFakeBtn.
        /// </summary>
        public void popupFakeBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popupFakeBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _popupFakeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _popupFakeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// Sends up to _popupFakeBtn through MarshalAsync.
        /// </summary>
        public void popupFakeBtn_up()
        {
            Log.Info("Sending event popupFakeBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _popupFakeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Sync form of up. With false, SendEvent runs directly on _popupFakeBtn.
        /// </summary>
        public void popupFakeBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popupFakeBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _popupFakeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _popupFakeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// The target here is _packPopups_fadeout and the event is fadeout_anim_close. The method
        /// name joins both with underscores, so the split can be read only from the field and the
        /// literal, not from the name.
        /// </summary>
        public void packPopups_fadeout_fadeout_anim_close()
        {
            Log.Info("Sending event packPopups_fadeout fadeout_anim_close");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _packPopups_fadeout.StateMachine.SendEvent(new ParamEvent<string>("fadeout_anim_close")));
        }

        /// <summary>
        /// Sync form of fadeout_anim_close.
        /// </summary>
        public void packPopups_fadeout_fadeout_anim_close_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event packPopups_fadeout fadeout_anim_close");
                Pulse.ContextMarshaller.Marshal(Game, () => _packPopups_fadeout.StateMachine.SendEvent(new ParamEvent<string>("fadeout_anim_close")));
            }
            else
            {
                _packPopups_fadeout.StateMachine.SendEvent(new ParamEvent<string>("fadeout_anim_close"));
            }
        }
        
        /// <summary>
        /// Sends fadeout_anim_open to _packPopups_fadeout.
        /// </summary>
        public void packPopups_fadeout_fadeout_anim_open()
        {
            Log.Info("Sending event packPopups_fadeout fadeout_anim_open");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _packPopups_fadeout.StateMachine.SendEvent(new ParamEvent<string>("fadeout_anim_open")));
        }

        /// <summary>
        /// Sync form of fadeout_anim_open.
        /// </summary>
        public void packPopups_fadeout_fadeout_anim_open_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event packPopups_fadeout fadeout_anim_open");
                Pulse.ContextMarshaller.Marshal(Game, () => _packPopups_fadeout.StateMachine.SendEvent(new ParamEvent<string>("fadeout_anim_open")));
            }
            else
            {
                _packPopups_fadeout.StateMachine.SendEvent(new ParamEvent<string>("fadeout_anim_open"));
            }
        }
        
        /// <summary>
        /// Sends fadeout_anim_off to _packPopups_fadeout.
        /// </summary>
        public void packPopups_fadeout_fadeout_anim_off()
        {
            Log.Info("Sending event packPopups_fadeout fadeout_anim_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _packPopups_fadeout.StateMachine.SendEvent(new ParamEvent<string>("fadeout_anim_off")));
        }

        /// <summary>
        /// Sync form of fadeout_anim_off. Like every _Sync method, it writes no log line when
        /// marshal is false.
        /// </summary>
        public void packPopups_fadeout_fadeout_anim_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event packPopups_fadeout fadeout_anim_off");
                Pulse.ContextMarshaller.Marshal(Game, () => _packPopups_fadeout.StateMachine.SendEvent(new ParamEvent<string>("fadeout_anim_off")));
            }
            else
            {
                _packPopups_fadeout.StateMachine.SendEvent(new ParamEvent<string>("fadeout_anim_off"));
            }
        }
        
        /// <summary>
        /// Senders for _tutorialCardHolderStates start here. They are separate from
        /// _cardHolderStates_5_0, and each method sends its event to exactly one of the two fields.
        /// </summary>
        public void tutorialCardHolderStates_cardHolder_anim()
        {
            Log.Info("Sending event tutorialCardHolderStates cardHolder_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tutorialCardHolderStates.StateMachine.SendEvent(new ParamEvent<string>("cardHolder_anim")));
        }

        /// <summary>
        /// Sync form of cardHolder_anim.
        /// </summary>
        public void tutorialCardHolderStates_cardHolder_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorialCardHolderStates cardHolder_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _tutorialCardHolderStates.StateMachine.SendEvent(new ParamEvent<string>("cardHolder_anim")));
            }
            else
            {
                _tutorialCardHolderStates.StateMachine.SendEvent(new ParamEvent<string>("cardHolder_anim"));
            }
        }
        
        /// <summary>
        /// Sends cardHolder_empty to _tutorialCardHolderStates.
        /// </summary>
        public void tutorialCardHolderStates_cardHolder_empty()
        {
            Log.Info("Sending event tutorialCardHolderStates cardHolder_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tutorialCardHolderStates.StateMachine.SendEvent(new ParamEvent<string>("cardHolder_empty")));
        }

        /// <summary>
        /// Sync form of cardHolder_empty.
        /// </summary>
        public void tutorialCardHolderStates_cardHolder_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorialCardHolderStates cardHolder_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _tutorialCardHolderStates.StateMachine.SendEvent(new ParamEvent<string>("cardHolder_empty")));
            }
            else
            {
                _tutorialCardHolderStates.StateMachine.SendEvent(new ParamEvent<string>("cardHolder_empty"));
            }
        }
        
        /// <summary>
        /// Sends cardHolder_default to _tutorialCardHolderStates.
        /// </summary>
        public void tutorialCardHolderStates_cardHolder_default()
        {
            Log.Info("Sending event tutorialCardHolderStates cardHolder_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tutorialCardHolderStates.StateMachine.SendEvent(new ParamEvent<string>("cardHolder_default")));
        }

        /// <summary>
        /// Sync form of cardHolder_default.
        /// </summary>
        public void tutorialCardHolderStates_cardHolder_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorialCardHolderStates cardHolder_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _tutorialCardHolderStates.StateMachine.SendEvent(new ParamEvent<string>("cardHolder_default")));
            }
            else
            {
                _tutorialCardHolderStates.StateMachine.SendEvent(new ParamEvent<string>("cardHolder_default"));
            }
        }
        
        /// <summary>
        /// Sends page_1_to_page_1_comp to _booksPageStates. Each of page_1_to_page_1_comp,
        /// page_1_comp and page_1 is its own string, and none is derived from another.
        /// </summary>
        public void booksPageStates_page_1_to_page_1_comp()
        {
            Log.Info("Sending event booksPageStates page_1_to_page_1_comp");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _booksPageStates.StateMachine.SendEvent(new ParamEvent<string>("page_1_to_page_1_comp")));
        }

        /// <summary>
        /// Sync form of page_1_to_page_1_comp.
        /// </summary>
        public void booksPageStates_page_1_to_page_1_comp_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event booksPageStates page_1_to_page_1_comp");
                Pulse.ContextMarshaller.Marshal(Game, () => _booksPageStates.StateMachine.SendEvent(new ParamEvent<string>("page_1_to_page_1_comp")));
            }
            else
            {
                _booksPageStates.StateMachine.SendEvent(new ParamEvent<string>("page_1_to_page_1_comp"));
            }
        }
        
        /// <summary>
        /// Sends page_1_comp to _booksPageStates.
        /// </summary>
        public void booksPageStates_page_1_comp()
        {
            Log.Info("Sending event booksPageStates page_1_comp");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _booksPageStates.StateMachine.SendEvent(new ParamEvent<string>("page_1_comp")));
        }

        /// <summary>
        /// Sync form of page_1_comp.
        /// </summary>
        public void booksPageStates_page_1_comp_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event booksPageStates page_1_comp");
                Pulse.ContextMarshaller.Marshal(Game, () => _booksPageStates.StateMachine.SendEvent(new ParamEvent<string>("page_1_comp")));
            }
            else
            {
                _booksPageStates.StateMachine.SendEvent(new ParamEvent<string>("page_1_comp"));
            }
        }
        
        /// <summary>
        /// Sends page_1 to _booksPageStates.
        /// </summary>
        public void booksPageStates_page_1()
        {
            Log.Info("Sending event booksPageStates page_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _booksPageStates.StateMachine.SendEvent(new ParamEvent<string>("page_1")));
        }

        /// <summary>
        /// Sync form of page_1.
        /// </summary>
        public void booksPageStates_page_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event booksPageStates page_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _booksPageStates.StateMachine.SendEvent(new ParamEvent<string>("page_1")));
            }
            else
            {
                _booksPageStates.StateMachine.SendEvent(new ParamEvent<string>("page_1"));
            }
        }
        
        /// <summary>
        /// Senders for _blackoutJoker start here, with the events blackout_show, blackout_hide and
        /// blackout_off.
        /// </summary>
        public void blackoutJoker_blackout_show()
        {
            Log.Info("Sending event blackoutJoker blackout_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_show")));
        }

        /// <summary>
        /// Sync form of blackout_show.
        /// </summary>
        public void blackoutJoker_blackout_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackoutJoker blackout_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_show")));
            }
            else
            {
                _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_show"));
            }
        }
        
        /// <summary>
        /// Sends blackout_hide to _blackoutJoker.
        /// </summary>
        public void blackoutJoker_blackout_hide()
        {
            Log.Info("Sending event blackoutJoker blackout_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide")));
        }

        /// <summary>
        /// Sync form of blackout_hide.
        /// </summary>
        public void blackoutJoker_blackout_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackoutJoker blackout_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide")));
            }
            else
            {
                _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide"));
            }
        }
        
        /// <summary>
        /// Sends blackout_off to _blackoutJoker.
        /// </summary>
        public void blackoutJoker_blackout_off()
        {
            Log.Info("Sending event blackoutJoker blackout_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
        }

        /// <summary>
        /// Sync form of blackout_off.
        /// </summary>
        public void blackoutJoker_blackout_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackoutJoker blackout_off");
                Pulse.ContextMarshaller.Marshal(Game, () => _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
            }
            else
            {
                _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }
        }
        
        /// <summary>
        /// Sends play_sound to _buyBtn's state machine. Nothing here plays audio; the event string
        /// is all that is passed on.
        /// </summary>
        public void buyBtn_play_sound()
        {
            Log.Info("Sending event buyBtn play_sound");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        /// <summary>
        /// Sync form of play_sound. With false the event reaches _buyBtn immediately in the
        /// caller's context, with no log line.
        /// </summary>
        public void buyBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event buyBtn play_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
        
        /// <summary>
        /// Sends stop_sound to _buyBtn through MarshalAsync. It logs first, like every plain sender
        /// in this file.
        /// </summary>
        public void buyBtn_stop_sound()
        {
            Log.Info("Sending event buyBtn stop_sound");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
        #endregion

    }
}
