/*
 * Drives the state machines of individual reel icon nodes by sending them string-named events,
 * with one public method for each pairing of icon field and event name. Each pairing has a plain
 * method and a _Sync method. The plain method always logs and then hands a send lambda to
 * ContextMarshaller.MarshalAsync together with Game. The _Sync method's marshal flag chooses
 * between logging plus ContextMarshaller.Marshal and a direct SendEvent on the calling thread with
 * no log. The icon fields and Game are shared state of the partial class and must be non-null when
 * a send runs, otherwise the field access throws NullReferenceException.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Text;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGameBoardGameViewBase : Node
    {
        /// <summary>
        /// Sends "icon_empty" to the state machine of _reel_1icon_2_4. By default marshal is true,
        /// so the method writes a log line and then sends through ContextMarshaller.Marshal with
        /// Game. Passing false bypasses both, so pass false only from code that already runs where
        /// SendEvent may be called directly.
        /// </summary>
        public void reel_1icon_2_4_icon_empty_Sync(bool marshal = true)
        {
            // Both branches deliver the same ParamEvent to the same field; the flag decides only
            // whether the call is logged and whether ContextMarshaller is involved.
            if (marshal)
            {
                // The log is written before Marshal is called, so it records the request even if
                // the send inside the lambda later throws.
                Log.Info("Sending event reel_1icon_2_4 icon_empty");
                // Because the ParamEvent is created inside the lambda, a new event object is built
                // each time the lambda runs. _reel_1icon_2_4 is also read at that moment through
                // the captured this, not when Marshal is entered.
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
                // Direct path: there is no Log.Info here, so unmarshalled sends leave no entry in
                // the log.
                _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }
        /// <summary>
        /// Plain variant with no flag: every call logs and then passes the send to
        /// ContextMarshaller.MarshalAsync. The method returns void and ignores anything
        /// MarshalAsync returns, so a caller cannot await the send or see its outcome from here.
        /// </summary>
        public void reel_1icon_2_3_icon_wild()
        {
            Log.Info("Sending event reel_1icon_2_3 icon_wild");
            // The lambda captures this, so if _reel_1icon_2_3 is reassigned between this call and
            // the moment the lambda runs, the event goes to the node held at run time.
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }
        /// <summary>
        /// Sends the same "icon_wild" as the method above, either through Marshal or directly.
        /// Neither method looks at the icon's current state before sending, so calling both for one
        /// icon delivers the event twice; how a repeat is handled is left to the state machine.
        /// </summary>
        public void reel_1icon_2_3_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_3 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }
        /// <summary>
        /// Event names are string literals that nothing checks at compile time. A misspelt name
        /// still compiles and shows up only in how the state machine reacts, so the literal in the
        /// log text and the one in the ParamEvent must be kept identical.
        /// </summary>
        public void reel_1icon_2_3_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_2_3 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
        /// <summary>
        /// Worked case: reel_1icon_2_3_icon_wild_4_Sync() takes marshal as true and logs "Sending
        /// event reel_1icon_2_3 icon_wild_4". It then hands ContextMarshaller.Marshal the value
        /// Game plus a lambda that sends ParamEvent&lt;string&gt;("icon_wild_4") to
        /// _reel_1icon_2_3's state machine.
        /// </summary>
        public void reel_1icon_2_3_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_3 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
                _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }
        /// <summary>
        /// Same shape as the other plain senders, differing only in the literal "icon_wild_5" used
        /// in both the log text and the event.
        /// </summary>
        public void reel_1icon_2_3_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_2_3 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
        /// <summary>
        /// Worked case: reel_1icon_2_3_icon_wild_5_Sync(false) skips the if block and writes no
        /// log. It calls SendEvent on _reel_1icon_2_3's state machine right away, on the caller's
        /// thread, with a new ParamEvent&lt;string&gt;("icon_wild_5").
        /// </summary>
        public void reel_1icon_2_3_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_3 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }
        /// <summary>
        /// For _reel_1icon_2_3 the events appear in the order icon_wild, icon_wild_4, icon_wild_5,
        /// icon_wild_2, icon_wild_3, icon_empty. The same order repeats for _reel_1icon_2_2,
        /// _reel_1icon_2_1, _reel_1icon_2_0 and _reel_1icon_1_4. Method order has no effect, since
        /// each method is an independent entry point.
        /// </summary>
        public void reel_1icon_2_3_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_2_3 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
        /// <summary>
        /// The field name appears in both sends and, as separate literal text, in the log message.
        /// Because the log text is not derived from the field, a rename must touch all three
        /// places.
        /// </summary>
        public void reel_1icon_2_3_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_3 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
                _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }
        /// <summary>
        /// Nothing is validated and nothing is returned; the only effects are the log line and the
        /// handing over of the "icon_wild_3" send.
        /// </summary>
        public void reel_1icon_2_3_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_2_3 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }
        /// <summary>
        /// When marshal is false, the event reaches the state machine before this method returns,
        /// because SendEvent is called directly. When it is true, the timing is up to
        /// ContextMarshaller.Marshal.
        /// </summary>
        public void reel_1icon_2_3_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_3 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
                _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }
        /// <summary>
        /// Sends "icon_empty", the one event in this group without the icon_wild prefix, to
        /// _reel_1icon_2_3 through MarshalAsync with Game.
        /// </summary>
        public void reel_1icon_2_3_icon_empty()
        {
            Log.Info("Sending event reel_1icon_2_3 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }
        /// <summary>
        /// Each _Sync method defaults marshal to true, so callers that omit the argument get the
        /// logged, marshalled route.
        /// </summary>
        public void reel_1icon_2_3_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_3 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
                _reel_1icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }
        /// <summary>
        /// From here the same six events go to _reel_1icon_2_2. Only the field and the log text
        /// change, so each method behaves like its _reel_1icon_2_3 twin with a different target
        /// node.
        /// </summary>
        public void reel_1icon_2_2_icon_wild()
        {
            Log.Info("Sending event reel_1icon_2_2 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }
        /// <summary>
        /// Because the log message is a plain prefix, searching the log for "reel_1icon_2_2
        /// icon_wild" also matches the icon_wild_2 to icon_wild_5 lines for this icon.
        /// </summary>
        public void reel_1icon_2_2_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_2 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }
        /// <summary>
        /// Game is evaluated as an argument when MarshalAsync is called, whereas the icon field is
        /// read later, inside the lambda, when the send actually runs.
        /// </summary>
        public void reel_1icon_2_2_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_2_2 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
        /// <summary>
        /// On the marshalled path Game is read at the call and _reel_1icon_2_2 when the lambda
        /// runs. With marshal false, Game is not read at all and the field is read immediately.
        /// </summary>
        public void reel_1icon_2_2_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_2 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
                _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }
        public void reel_1icon_2_2_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_2_2 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
        /// <summary>
        /// A new ParamEvent is allocated on every call on both paths; no event object is cached or
        /// reused between calls.
        /// </summary>
        public void reel_1icon_2_2_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_2 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }
        public void reel_1icon_2_2_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_2_2 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
        /// <summary>
        /// Worked case: reel_1icon_2_2_icon_wild_2_Sync(true) behaves exactly like calling it with
        /// no argument, logging "Sending event reel_1icon_2_2 icon_wild_2" before calling Marshal.
        /// </summary>
        public void reel_1icon_2_2_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_2 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
                _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }
        public void reel_1icon_2_2_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_2_2 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }
        public void reel_1icon_2_2_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_2 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
                _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }
        /// <summary>
        /// Plain "icon_empty" sender for _reel_1icon_2_2; as with every plain method, there is no
        /// parameter to bypass the log or the marshaller.
        /// </summary>
        public void reel_1icon_2_2_icon_empty()
        {
            Log.Info("Sending event reel_1icon_2_2 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }
        public void reel_1icon_2_2_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_2 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
                _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }
        /// <summary>
        /// Senders for _reel_1icon_2_1 start here, with the same event list and the same pairing of
        /// plain and _Sync methods as the groups above.
        /// </summary>
        public void reel_1icon_2_1_icon_wild()
        {
            Log.Info("Sending event reel_1icon_2_1 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }
        /// <summary>
        /// If the state machine throws on the direct path, the exception propagates straight to
        /// this method's caller, because nothing here catches it.
        /// </summary>
        public void reel_1icon_2_1_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_1 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }
        public void reel_1icon_2_1_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_2_1 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
        public void reel_1icon_2_1_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_1 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
                _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }
        public void reel_1icon_2_1_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_2_1 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
        public void reel_1icon_2_1_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_1 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }
        /// <summary>
        /// Calling reel_1icon_2_1_icon_wild_2() and then reel_1icon_2_1_icon_wild_3() writes the
        /// two log lines in that order. The order in which the events reach the state machine is
        /// decided by MarshalAsync, not by this class.
        /// </summary>
        public void reel_1icon_2_1_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_2_1 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
        public void reel_1icon_2_1_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_1 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
                _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }
        public void reel_1icon_2_1_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_2_1 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }
        /// <summary>
        /// The _Sync form exists beside the plain form for the same event, so callers choose per
        /// call between MarshalAsync, Marshal or no marshalling at all.
        /// </summary>
        public void reel_1icon_2_1_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_1 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
                _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }
        public void reel_1icon_2_1_icon_empty()
        {
            Log.Info("Sending event reel_1icon_2_1 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }
        /// <summary>
        /// Direct and marshalled branches both target _reel_1icon_2_1; changing the target in one
        /// branch but not the other would make the flag change which node receives "icon_empty".
        /// </summary>
        public void reel_1icon_2_1_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_1 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
                _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }
        /// <summary>
        /// Senders for _reel_1icon_2_0 begin here. The field is reached only through its
        /// StateMachine property, inside the lambdas or in the direct calls.
        /// </summary>
        public void reel_1icon_2_0_icon_wild()
        {
            Log.Info("Sending event reel_1icon_2_0 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }
        public void reel_1icon_2_0_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_0 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }
        public void reel_1icon_2_0_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_2_0 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
        /// <summary>
        /// Worked case: reel_1icon_2_0_icon_wild_4_Sync(false) sends
        /// ParamEvent&lt;string&gt;("icon_wild_4") to _reel_1icon_2_0 at once and logs nothing.
        /// </summary>
        public void reel_1icon_2_0_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_0 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
                _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }
        public void reel_1icon_2_0_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_2_0 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
        public void reel_1icon_2_0_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_0 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }
        public void reel_1icon_2_0_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_2_0 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
        public void reel_1icon_2_0_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_0 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
                _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }
        /// <summary>
        /// Like each plain sender, this logs unconditionally, so every call appears in the log even
        /// if the marshalled send never runs.
        /// </summary>
        public void reel_1icon_2_0_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_2_0 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }
        public void reel_1icon_2_0_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_0 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
                _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }
        public void reel_1icon_2_0_icon_empty()
        {
            Log.Info("Sending event reel_1icon_2_0 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }
        /// <summary>
        /// Last of the _reel_1icon_2_0 senders; this one sends "icon_empty" with the same flag
        /// handling as the other _Sync methods.
        /// </summary>
        public void reel_1icon_2_0_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_2_0 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
                _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }
        /// <summary>
        /// Senders for _reel_1icon_1_4 follow, with the same six events and the same two routes as
        /// the _reel_1icon_2_x groups.
        /// </summary>
        public void reel_1icon_1_4_icon_wild()
        {
            Log.Info("Sending event reel_1icon_1_4 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }
        public void reel_1icon_1_4_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_4 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }
        public void reel_1icon_1_4_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_1_4 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
        /// <summary>
        /// Worked case: with the default flag this logs "Sending event reel_1icon_1_4 icon_wild_4"
        /// and then passes Game and the send lambda to ContextMarshaller.Marshal.
        /// </summary>
        public void reel_1icon_1_4_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_4 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
                _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }
        public void reel_1icon_1_4_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_1_4 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
        public void reel_1icon_1_4_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_4 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }
        public void reel_1icon_1_4_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_1_4 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
        /// <summary>
        /// Worked case: reel_1icon_1_4_icon_wild_2_Sync(false) takes the else branch and sends
        /// ParamEvent&lt;string&gt;("icon_wild_2") to _reel_1icon_1_4 immediately, without logging.
        /// </summary>
        public void reel_1icon_1_4_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_4 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
                _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }
        public void reel_1icon_1_4_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_1_4 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }
        public void reel_1icon_1_4_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_4 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
                _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }
        public void reel_1icon_1_4_icon_empty()
        {
            Log.Info("Sending event reel_1icon_1_4 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }
        /// <summary>
        /// Final "icon_empty" sender in this group; the log string and the event literal must stay
        /// in step with the field it targets.
        /// </summary>
        public void reel_1icon_1_4_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_4 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
                _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }
        /// <summary>
        /// Sends "icon_wild" to _reel_1icon_1_3 through MarshalAsync with Game, logging first; its
        /// _Sync twin follows.
        /// </summary>
        public void reel_1icon_1_3_icon_wild()
        {
            Log.Info("Sending event reel_1icon_1_3 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }
        /// <summary>
        /// With marshal true this logs and uses Marshal with Game; with false it calls SendEvent on
        /// _reel_1icon_1_3 at once, without logging.
        /// </summary>
        public void reel_1icon_1_3_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_3 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }
    }
}
