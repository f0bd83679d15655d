/*
 * Sends named string events to the state machines of six reel icon nodes held in fields of this
 * partial view class. Every event goes out as a new ParamEvent<string> whose payload is the event
 * name, passed to the target node's StateMachine.SendEvent. Methods without a suffix log the event
 * and hand the send to ContextMarshaller.MarshalAsync together with Game. Methods ending in _Sync
 * take a marshal flag: true (the default) logs and routes the send through
 * ContextMarshaller.Marshal, and false calls SendEvent at once on the calling thread with no log
 * entry. Method names follow one pattern: field name without its leading underscore, then the
 * event name, then _Sync where present.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGamePopupsCompletedRoundViewBase : Node
    {
        /// <summary>
        /// Example: reel_1icon_0_2_icon_wild_5_Sync() with the default flag logs "Sending event
        /// reel_1icon_0_2 icon_wild_5" and passes the send to ContextMarshaller.Marshal with Game.
        /// reel_1icon_0_2_icon_wild_5_Sync(false) calls SendEvent directly with "icon_wild_5".
        /// </summary>
        public void reel_1icon_0_2_icon_wild_5_Sync(bool marshal = true)
        {
            // The log line is written only in this branch, so sends made with marshal set to false
            // leave nothing in the log.
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_2 icon_wild_5");
                // The lambda reads the _reel_1icon_0_2 field when it runs, not when it is created.
                // If the field is reassigned in between, the node the field then holds receives
                // the event.
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                // Direct path: no try/catch surrounds it, so any exception from SendEvent reaches
                // the caller unchanged. The caller must already be on whatever context the state
                // machine needs.
                _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        /// <summary>
        /// Takes no marshal flag, so this form always logs and always goes through MarshalAsync. It
        /// has no direct-send option.
        /// </summary>
        public void reel_1icon_0_2_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_0_2 icon_wild_2");
            // This method uses MarshalAsync, while the marshalled branch of the _Sync form uses
            // Marshal. Everything else is identical: the same Game argument, the same target field
            // and the same "icon_wild_2" payload.
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Same two-way branch as the icon_wild_5 method above, with "icon_wild_2" as the payload
        /// for _reel_1icon_0_2.
        /// </summary>
        public void reel_1icon_0_2_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_2 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
                // Each call creates a new ParamEvent, so repeated calls send separate event
                // objects with the same string.
                _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_3" to _reel_1icon_0_2. The literal must match the event name the state
        /// machine reacts to, character for character, since the string is passed through
        /// unchanged.
        /// </summary>
        public void reel_1icon_0_2_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_0_2 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// With marshal false the event reaches _reel_1icon_0_2 before this method returns. With
        /// true, delivery depends on what ContextMarshaller.Marshal does with Game.
        /// </summary>
        public void reel_1icon_0_2_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_2 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
                _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }

        /// <summary>
        /// "icon_empty" is the last event in the _reel_1icon_0_2 group. The methods after this one
        /// switch their target to _reel_1icon_0_1.
        /// </summary>
        public void reel_1icon_0_2_icon_empty()
        {
            Log.Info("Sending event reel_1icon_0_2 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Sends "icon_empty" to _reel_1icon_0_2. The logged text and the sent payload are separate
        /// literals, so they only agree because both say icon_empty.
        /// </summary>
        public void reel_1icon_0_2_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_2 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
                _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }

        /// <summary>
        /// Sends plain "icon_wild", the base name without a numeric suffix, to _reel_1icon_0_1. The
        /// suffixed events below are distinct strings, not variants matched by prefix.
        /// </summary>
        public void reel_1icon_0_1_icon_wild()
        {
            Log.Info("Sending event reel_1icon_0_1 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Example: reel_1icon_0_1_icon_wild_Sync(true) logs "Sending event reel_1icon_0_1
        /// icon_wild" before marshalling. The log entry is written even if the marshalled send
        /// later fails.
        /// </summary>
        public void reel_1icon_0_1_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_1 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_4" to _reel_1icon_0_1 through MarshalAsync. The log line is written
        /// before the handoff, so it does not show whether the event was delivered.
        /// </summary>
        public void reel_1icon_0_1_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_0_1 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Sync form for "icon_wild_4" on _reel_1icon_0_1. Passing false bypasses ContextMarshaller
        /// entirely, so Game is not used on that path.
        /// </summary>
        public void reel_1icon_0_1_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_1 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
                _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_5" to _reel_1icon_0_1 through MarshalAsync with Game.
        /// </summary>
        public void reel_1icon_0_1_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_0_1 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Same branch layout as the other _Sync methods. Only the target field _reel_1icon_0_1 and
        /// the literal "icon_wild_5" change.
        /// </summary>
        public void reel_1icon_0_1_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_1 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_2" to _reel_1icon_0_1 through MarshalAsync. The field is read inside
        /// the lambda, so a null field would fail only when the marshalled call runs.
        /// </summary>
        public void reel_1icon_0_1_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_0_1 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// With marshal false, a null _reel_1icon_0_1 field fails immediately in the caller
        /// instead.
        /// </summary>
        public void reel_1icon_0_1_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_1 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
                _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_3" to _reel_1icon_0_1 through MarshalAsync with Game.
        /// </summary>
        public void reel_1icon_0_1_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_0_1 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// Sync form for "icon_wild_3" on _reel_1icon_0_1. The default argument means callers that
        /// pass nothing get the logged, marshalled path.
        /// </summary>
        public void reel_1icon_0_1_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_1 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
                _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }

        /// <summary>
        /// Sends "icon_empty" to _reel_1icon_0_1. After this, the target moves to _reel_1icon_0_0,
        /// which gets the same set of six event names.
        /// </summary>
        public void reel_1icon_0_1_icon_empty()
        {
            Log.Info("Sending event reel_1icon_0_1 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Sync form for "icon_empty" on _reel_1icon_0_1.
        /// </summary>
        public void reel_1icon_0_1_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_1 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
                _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }

        /// <summary>
        /// Sends "icon_wild" to _reel_1icon_0_0 through MarshalAsync. Same pattern as the
        /// _reel_1icon_0_1 group, with only the field changed.
        /// </summary>
        public void reel_1icon_0_0_icon_wild()
        {
            Log.Info("Sending event reel_1icon_0_0 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Sync form for "icon_wild" on _reel_1icon_0_0. The marshalled branch passes Game, so the
        /// marshaller receives the same Game reference as the async methods.
        /// </summary>
        public void reel_1icon_0_0_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_0 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_4" to _reel_1icon_0_0 through MarshalAsync.
        /// </summary>
        public void reel_1icon_0_0_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_0_0 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Sync form for "icon_wild_4" on _reel_1icon_0_0. Both branches build an identical event,
        /// so the choice changes only the thread, the timing and the logging.
        /// </summary>
        public void reel_1icon_0_0_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_0 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
                _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_5" to _reel_1icon_0_0 through MarshalAsync.
        /// </summary>
        public void reel_1icon_0_0_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_0_0 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Sync form for "icon_wild_5" on _reel_1icon_0_0.
        /// </summary>
        public void reel_1icon_0_0_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_0 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_2" to _reel_1icon_0_0 through MarshalAsync.
        /// </summary>
        public void reel_1icon_0_0_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_0_0 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Sync form for "icon_wild_2" on _reel_1icon_0_0.
        /// </summary>
        public void reel_1icon_0_0_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_0 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
                _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_3" to _reel_1icon_0_0 through MarshalAsync.
        /// </summary>
        public void reel_1icon_0_0_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_0_0 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// Sync form for "icon_wild_3" on _reel_1icon_0_0. If this is called twice, the state
        /// machine receives the event twice; nothing here filters out duplicates.
        /// </summary>
        public void reel_1icon_0_0_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_0 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
                _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }

        /// <summary>
        /// Sends "icon_empty" to _reel_1icon_0_0, the last method aimed at that field.
        /// </summary>
        public void reel_1icon_0_0_icon_empty()
        {
            Log.Info("Sending event reel_1icon_0_0 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Sync form for "icon_empty" on _reel_1icon_0_0.
        /// </summary>
        public void reel_1icon_0_0_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_0 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
                _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }

        /// <summary>
        /// Targets move to the reel_0 fields from here on. "icon_wild" goes to _reel_0icon_2_4
        /// through MarshalAsync, following the same naming rule.
        /// </summary>
        public void reel_0icon_2_4_icon_wild()
        {
            Log.Info("Sending event reel_0icon_2_4 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Example: reel_0icon_2_4_icon_wild_Sync(false) calls
        /// _reel_0icon_2_4.StateMachine.SendEvent with "icon_wild" directly, writing no log line.
        /// </summary>
        public void reel_0icon_2_4_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_4 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_4" to _reel_0icon_2_4 through MarshalAsync.
        /// </summary>
        public void reel_0icon_2_4_icon_wild_4()
        {
            Log.Info("Sending event reel_0icon_2_4 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Sync form for "icon_wild_4" on _reel_0icon_2_4.
        /// </summary>
        public void reel_0icon_2_4_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_4 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
                _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_5" to _reel_0icon_2_4 through MarshalAsync.
        /// </summary>
        public void reel_0icon_2_4_icon_wild_5()
        {
            Log.Info("Sending event reel_0icon_2_4 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Sync form for "icon_wild_5" on _reel_0icon_2_4.
        /// </summary>
        public void reel_0icon_2_4_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_4 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_2" to _reel_0icon_2_4 through MarshalAsync.
        /// </summary>
        public void reel_0icon_2_4_icon_wild_2()
        {
            Log.Info("Sending event reel_0icon_2_4 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Sync form for "icon_wild_2" on _reel_0icon_2_4.
        /// </summary>
        public void reel_0icon_2_4_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_4 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
                _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_3" to _reel_0icon_2_4 through MarshalAsync.
        /// </summary>
        public void reel_0icon_2_4_icon_wild_3()
        {
            Log.Info("Sending event reel_0icon_2_4 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// Sync form for "icon_wild_3" on _reel_0icon_2_4.
        /// </summary>
        public void reel_0icon_2_4_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_4 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
                _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }

        /// <summary>
        /// Sends "icon_empty" to _reel_0icon_2_4 through MarshalAsync.
        /// </summary>
        public void reel_0icon_2_4_icon_empty()
        {
            Log.Info("Sending event reel_0icon_2_4 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Sync form for "icon_empty" on _reel_0icon_2_4.
        /// </summary>
        public void reel_0icon_2_4_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_4 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
                _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }

        /// <summary>
        /// Sends "icon_wild" to _reel_0icon_2_3 through MarshalAsync. This group uses the same six
        /// event names as _reel_0icon_2_4.
        /// </summary>
        public void reel_0icon_2_3_icon_wild()
        {
            Log.Info("Sending event reel_0icon_2_3 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Sync form for "icon_wild" on _reel_0icon_2_3.
        /// </summary>
        public void reel_0icon_2_3_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_3 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_4" to _reel_0icon_2_3 through MarshalAsync.
        /// </summary>
        public void reel_0icon_2_3_icon_wild_4()
        {
            Log.Info("Sending event reel_0icon_2_3 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Sync form for "icon_wild_4" on _reel_0icon_2_3.
        /// </summary>
        public void reel_0icon_2_3_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_3 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
                _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_5" to _reel_0icon_2_3 through MarshalAsync.
        /// </summary>
        public void reel_0icon_2_3_icon_wild_5()
        {
            Log.Info("Sending event reel_0icon_2_3 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Sync form for "icon_wild_5" on _reel_0icon_2_3.
        /// </summary>
        public void reel_0icon_2_3_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_3 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_2" to _reel_0icon_2_3 through MarshalAsync.
        /// </summary>
        public void reel_0icon_2_3_icon_wild_2()
        {
            Log.Info("Sending event reel_0icon_2_3 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Sync form for "icon_wild_2" on _reel_0icon_2_3.
        /// </summary>
        public void reel_0icon_2_3_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_3 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
                _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_3" to _reel_0icon_2_3 through MarshalAsync.
        /// </summary>
        public void reel_0icon_2_3_icon_wild_3()
        {
            Log.Info("Sending event reel_0icon_2_3 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// Sync form for "icon_wild_3" on _reel_0icon_2_3.
        /// </summary>
        public void reel_0icon_2_3_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_3 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
                _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }

        /// <summary>
        /// Sends "icon_empty" to _reel_0icon_2_3 through MarshalAsync.
        /// </summary>
        public void reel_0icon_2_3_icon_empty()
        {
            Log.Info("Sending event reel_0icon_2_3 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Sync form for "icon_empty" on _reel_0icon_2_3.
        /// </summary>
        public void reel_0icon_2_3_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_3 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
                _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }

        /// <summary>
        /// Sends "icon_wild" to _reel_0icon_2_2 through MarshalAsync.
        /// </summary>
        public void reel_0icon_2_2_icon_wild()
        {
            Log.Info("Sending event reel_0icon_2_2 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Sync form for "icon_wild" on _reel_0icon_2_2.
        /// </summary>
        public void reel_0icon_2_2_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_2 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_4" to _reel_0icon_2_2 through MarshalAsync.
        /// </summary>
        public void reel_0icon_2_2_icon_wild_4()
        {
            Log.Info("Sending event reel_0icon_2_2 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Sync form for "icon_wild_4" on _reel_0icon_2_2.
        /// </summary>
        public void reel_0icon_2_2_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_2 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
                _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_5" to _reel_0icon_2_2 through MarshalAsync.
        /// </summary>
        public void reel_0icon_2_2_icon_wild_5()
        {
            Log.Info("Sending event reel_0icon_2_2 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Sync form for "icon_wild_5" on _reel_0icon_2_2.
        /// </summary>
        public void reel_0icon_2_2_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_2 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        /// <summary>
        /// Sends "icon_wild_2" to _reel_0icon_2_2 through MarshalAsync with Game. Like every
        /// unsuffixed method here, it returns nothing, so callers cannot observe when the event is
        /// delivered.
        /// </summary>
        public void reel_0icon_2_2_icon_wild_2()
        {
            Log.Info("Sending event reel_0icon_2_2 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
    }
}
