/*
 * Sends fixed, named string events to several state machines owned by WheelOfWinsViewBase: the one
 * on _wheelSegments, the ones on _seg_20_sector_19 and _seg_20_sector_18 with their
 * ...sectroController companions, and the one on _seg_20_sector_17. Most events have two senders.
 * The plain method logs and hands the send to ContextMarshaller.MarshalAsync with this.Game. The
 * _Sync method's marshal flag, true by default, picks between ContextMarshaller.Marshal and a
 * direct SendEvent in the current call. Every send wraps a string literal in a new
 * ParamEvent<string>. No method returns a value, and none reads any state besides this.Game and
 * its target field.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Video;
using MetroLog;
using Solrivex.Common;


namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {

        /// <summary>
        /// Sends "wheelSegments_20" to _wheelSegments.StateMachine. With marshal true, the default,
        /// it logs and then passes the send to ContextMarshaller.Marshal with this.Game. With
        /// marshal false it skips the log and calls SendEvent before this method returns.
        /// </summary>
        public void wheelSegments_wheelSegments_20_Sync(bool marshal = true)
        {
            // The log call sits inside this branch only. A marshal=false call therefore leaves no
            // log entry, and moving the log above the if would change that for every direct send.
            if (marshal)
            {
                Log.Info("Sending event wheelSegments wheelSegments_20");
                // The lambda captures this, not the field's current value, so _wheelSegments is
                // read when the lambda runs rather than when it is handed over. If the field is
                // reassigned in between, the new object gets the event. A null field throws from
                // inside the lambda, not from this line.
                ContextMarshaller.Marshal(this.Game, () =>
                    _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_20")));
            }
            else
            {
                // On this path a null _wheelSegments, or any exception from SendEvent, surfaces
                // straight to the caller of this method.
                _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_20"));
            }
        }
            /// <summary>
            /// Marshalled sender for "wheelSegments_12" with no flag, so every call goes through
            /// MarshalAsync. The log entry is written before the hand-off. Its presence therefore
            /// shows only that the send was requested, not that the state machine has handled it.
            /// </summary>
            public void wheelSegments_wheelSegments_12()
        {
            Log.Info("Sending event wheelSegments wheelSegments_12");
                // The method returns void, so a caller gets nothing back from this send to wait on
                // or inspect.
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_12")));
            
        }
            /// <summary>
            /// Flag-driven counterpart of wheelSegments_wheelSegments_12. With marshal true the
            /// same event goes through ContextMarshaller.Marshal instead of MarshalAsync. With
            /// marshal false it is sent directly with no log entry.
            /// </summary>
            public void wheelSegments_wheelSegments_12_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheelSegments wheelSegments_12");
                // Each branch builds its own ParamEvent with its own copy of the literal. The log
                // text repeats the name separately, so renaming the event means editing the string
                // in three places in this method and once more in the plain sender.
                ContextMarshaller.Marshal(this.Game, () =>
                    _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_12")));
            }
            else
            {
                // Example: wheelSegments_wheelSegments_12_Sync(false) runs only this line. One
                // ParamEvent<string>("wheelSegments_12") goes to _wheelSegments.StateMachine and
                // nothing is logged.
                _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_12"));
            }
        }
            /// <summary>
            /// Same pattern as the _12 pair, with the literal "wheelSegments_16". The method name,
            /// the log text and the event string each carry the number on their own, and nothing
            /// checks that they agree.
            /// </summary>
            public void wheelSegments_wheelSegments_16()
        {
            Log.Info("Sending event wheelSegments wheelSegments_16");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_16")));
            
        }
            /// <summary>
            /// Flag-driven sender for "wheelSegments_16". The default marshal=true logs and uses
            /// Marshal, while false sends immediately without a log entry.
            /// </summary>
            public void wheelSegments_wheelSegments_16_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheelSegments wheelSegments_16");
                // Because the literal is typed inside the lambda, the ParamEvent is created only
                // when the marshalled lambda runs, not when this method is called.
                ContextMarshaller.Marshal(this.Game, () =>
                    _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_16")));
            }
            else
            {
                _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_16"));
            }
        }
            /// <summary>
            /// Marshalled sender for "wheelSegments_8". Its literal differs from the method name
            /// only by the repeated wheelSegments_ prefix, the same as its _12 and _16 siblings.
            /// </summary>
            public void wheelSegments_wheelSegments_8()
        {
            Log.Info("Sending event wheelSegments wheelSegments_8");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_8")));
            
        }
            /// <summary>
            /// Flag-driven sender for "wheelSegments_8". It targets the same
            /// _wheelSegments.StateMachine as the rest of the wheelSegments group.
            /// </summary>
            public void wheelSegments_wheelSegments_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheelSegments wheelSegments_8");
                ContextMarshaller.Marshal(this.Game, () =>
                    _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_8")));
            }
            else
            {
                _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_8"));
            }
        }
            /// <summary>
            /// Switches target from _wheelSegments to _seg_20_sector_19. The literal "sector_red"
            /// is also sent by the seg_20_sector_18 and seg_20_sector_17 methods, so which machine
            /// receives it depends only on the field read inside the lambda.
            /// </summary>
            public void seg_20_sector_19_sector_red()
        {
            Log.Info("Sending event seg_20_sector_19 sector_red");
                // This follows the same log-then-MarshalAsync order as the wheelSegments senders.
                // Only the field and the literal change.
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));

        }
            /// <summary>
            /// Flag-driven sender for "sector_red" on _seg_20_sector_19. Example: a call with no
            /// argument takes the marshal branch, writes one log line and hands the send to
            /// Marshal.
            /// </summary>
            public void seg_20_sector_19_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 sector_red");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                // Direct send with no log entry. Any exception from a null _seg_20_sector_19
                // reaches the caller here rather than inside a marshalled lambda.
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
            /// <summary>
            /// The four sector_ events (red, yellow, white and black) have one separate method pair
            /// each. No shared helper or enum ties them together, so adding a colour means writing
            /// another pair with its own literals.
            /// </summary>
            public void seg_20_sector_19_sector_yellow()
        {
            Log.Info("Sending event seg_20_sector_19 sector_yellow");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));

        }
            /// <summary>
            /// Flag-driven sender for "sector_yellow"; the structure is identical to the red pair
            /// apart from the literal.
            /// </summary>
            public void seg_20_sector_19_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 sector_yellow");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
            /// <summary>
            /// Marshalled sender for "sector_white" on _seg_20_sector_19.
            /// </summary>
            public void seg_20_sector_19_sector_white()
        {
            Log.Info("Sending event seg_20_sector_19 sector_white");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));

        }
            /// <summary>
            /// Flag-driven sender for "sector_white". Its marshal branch uses Marshal, not the
            /// MarshalAsync used by the plain method above it.
            /// </summary>
            public void seg_20_sector_19_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 sector_white");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
            /// <summary>
            /// Marshalled sender for "sector_black", the last of the four sector_ colours for this
            /// field.
            /// </summary>
            public void seg_20_sector_19_sector_black()
        {
            Log.Info("Sending event seg_20_sector_19 sector_black");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));

        }
            /// <summary>
            /// Flag-driven sender for "sector_black". The log text and the event string must be
            /// kept in step by hand.
            /// </summary>
            public void seg_20_sector_19_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 sector_black");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
            /// <summary>
            /// Starts a second family of events on the same machine: valueAdd_ and value_ per
            /// colour. This method sends "valueAdd_black", which is a distinct literal from the
            /// "value_black" sent further down.
            /// </summary>
            public void seg_20_sector_19_valueAdd_black()
        {
            Log.Info("Sending event seg_20_sector_19 valueAdd_black");
                // Like the other plain senders, this one always marshals. Any caller that needs
                // the direct path has to use the _Sync variant with marshal false.
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));

        }
            /// <summary>
            /// Flag-driven sender for "valueAdd_black" on _seg_20_sector_19.
            /// </summary>
            public void seg_20_sector_19_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 valueAdd_black");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
            /// <summary>
            /// Marshalled sender for "value_white". Note that the value_ and valueAdd_ pairs are
            /// interleaved by colour rather than grouped, so searching by literal is more reliable
            /// than relying on their order.
            /// </summary>
            public void seg_20_sector_19_value_white()
        {
            Log.Info("Sending event seg_20_sector_19 value_white");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_white")));

        }
            /// <summary>
            /// Flag-driven sender for "value_white".
            /// </summary>
            public void seg_20_sector_19_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 value_white");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
            /// <summary>
            /// Marshalled sender for "valueAdd_yellow".
            /// </summary>
            public void seg_20_sector_19_valueAdd_yellow()
        {
            Log.Info("Sending event seg_20_sector_19 valueAdd_yellow");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));

        }
            /// <summary>
            /// Flag-driven sender for "valueAdd_yellow".
            /// </summary>
            public void seg_20_sector_19_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 valueAdd_yellow");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
            /// <summary>
            /// Marshalled sender for "value_yellow".
            /// </summary>
            public void seg_20_sector_19_value_yellow()
        {
            Log.Info("Sending event seg_20_sector_19 value_yellow");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));

        }
            /// <summary>
            /// Flag-driven sender for "value_yellow".
            /// </summary>
            public void seg_20_sector_19_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 value_yellow");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
            /// <summary>
            /// Marshalled sender for "valueAdd_red".
            /// </summary>
            public void seg_20_sector_19_valueAdd_red()
        {
            Log.Info("Sending event seg_20_sector_19 valueAdd_red");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));

        }
            /// <summary>
            /// Flag-driven sender for "valueAdd_red".
            /// </summary>
            public void seg_20_sector_19_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 valueAdd_red");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
            /// <summary>
            /// Marshalled sender for "value_red".
            /// </summary>
            public void seg_20_sector_19_value_red()
        {
            Log.Info("Sending event seg_20_sector_19 value_red");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_red")));

        }
            /// <summary>
            /// Flag-driven sender for "value_red".
            /// </summary>
            public void seg_20_sector_19_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 value_red");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
            /// <summary>
            /// Marshalled sender for "valueAdd_white", completing the valueAdd_ colours for
            /// _seg_20_sector_19.
            /// </summary>
            public void seg_20_sector_19_valueAdd_white()
        {
            Log.Info("Sending event seg_20_sector_19 valueAdd_white");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));

        }
            /// <summary>
            /// Flag-driven sender for "valueAdd_white".
            /// </summary>
            public void seg_20_sector_19_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 valueAdd_white");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
            /// <summary>
            /// Marshalled sender for "value_black", completing the value_ colours for
            /// _seg_20_sector_19. This field therefore receives twelve distinct literals in this
            /// file.
            /// </summary>
            public void seg_20_sector_19_value_black()
        {
            Log.Info("Sending event seg_20_sector_19 value_black");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_black")));

        }
            /// <summary>
            /// Flag-driven sender for "value_black".
            /// </summary>
            public void seg_20_sector_19_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 value_black");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
            /// <summary>
            /// Targets _seg_20_sector_19sectroController, a separate field from _seg_20_sector_19.
            /// The literal keeps the full sectroController_ prefix, and the log text names the
            /// field without its underscore, matching the other log lines.
            /// </summary>
            public void seg_20_sector_19sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_20_sector_19sectroController sectroController_increase_prize");
                // Sends "sectroController_increase_prize". Since the lambda reads the controller
                // field only when it runs, that field must be set by then, not merely when this
                // method is called.
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_19sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));

        }
            /// <summary>
            /// Flag-driven sender for "sectroController_increase_prize" on the controller field.
            /// </summary>
            public void seg_20_sector_19sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_19sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                // Direct path: the event reaches the controller's state machine before this method
                // returns, and no log line is written.
                _seg_20_sector_19sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
            /// <summary>
            /// Marshalled sender for "sectroController_default". Only these two controller events
            /// are sent from this file.
            /// </summary>
            public void seg_20_sector_19sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_20_sector_19sectroController sectroController_default");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_19sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));

        }
            /// <summary>
            /// Flag-driven sender for "sectroController_default".
            /// </summary>
            public void seg_20_sector_19sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19sectroController sectroController_default");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_19sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_20_sector_19sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
            /// <summary>
            /// Repeats the _seg_20_sector_19 set for _seg_20_sector_18. Apart from the field and
            /// the log text, each method here sends the same literal as its seg_20_sector_19
            /// namesake.
            /// </summary>
            public void seg_20_sector_18_sector_red()
        {
            Log.Info("Sending event seg_20_sector_18 sector_red");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));

        }
            /// <summary>
            /// Flag-driven sender for "sector_red" on _seg_20_sector_18.
            /// </summary>
            public void seg_20_sector_18_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_18 sector_red");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
            /// <summary>
            /// Marshalled sender for "sector_yellow" on _seg_20_sector_18.
            /// </summary>
            public void seg_20_sector_18_sector_yellow()
        {
            Log.Info("Sending event seg_20_sector_18 sector_yellow");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));

        }
            /// <summary>
            /// Flag-driven sender for "sector_yellow".
            /// </summary>
            public void seg_20_sector_18_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_18 sector_yellow");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
            /// <summary>
            /// Marshalled sender for "sector_white".
            /// </summary>
            public void seg_20_sector_18_sector_white()
        {
            Log.Info("Sending event seg_20_sector_18 sector_white");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));

        }
            /// <summary>
            /// Flag-driven sender for "sector_white".
            /// </summary>
            public void seg_20_sector_18_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_18 sector_white");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
            /// <summary>
            /// Marshalled sender for "sector_black".
            /// </summary>
            public void seg_20_sector_18_sector_black()
        {
            Log.Info("Sending event seg_20_sector_18 sector_black");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));

        }
            /// <summary>
            /// Flag-driven sender for "sector_black".
            /// </summary>
            public void seg_20_sector_18_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_18 sector_black");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
            /// <summary>
            /// Marshalled sender for "valueAdd_black", the first of the valueAdd_/value_ family for
            /// this field.
            /// </summary>
            public void seg_20_sector_18_valueAdd_black()
        {
            Log.Info("Sending event seg_20_sector_18 valueAdd_black");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));

        }
            /// <summary>
            /// Flag-driven sender for "valueAdd_black".
            /// </summary>
            public void seg_20_sector_18_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_18 valueAdd_black");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
            /// <summary>
            /// Marshalled sender for "value_white".
            /// </summary>
            public void seg_20_sector_18_value_white()
        {
            Log.Info("Sending event seg_20_sector_18 value_white");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_white")));

        }
            /// <summary>
            /// Flag-driven sender for "value_white".
            /// </summary>
            public void seg_20_sector_18_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_18 value_white");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
            /// <summary>
            /// Marshalled sender for "valueAdd_yellow".
            /// </summary>
            public void seg_20_sector_18_valueAdd_yellow()
        {
            Log.Info("Sending event seg_20_sector_18 valueAdd_yellow");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));

        }
            /// <summary>
            /// Flag-driven sender for "valueAdd_yellow".
            /// </summary>
            public void seg_20_sector_18_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_18 valueAdd_yellow");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
            /// <summary>
            /// Marshalled sender for "value_yellow".
            /// </summary>
            public void seg_20_sector_18_value_yellow()
        {
            Log.Info("Sending event seg_20_sector_18 value_yellow");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));

        }
            /// <summary>
            /// Flag-driven sender for "value_yellow".
            /// </summary>
            public void seg_20_sector_18_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_18 value_yellow");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
            /// <summary>
            /// Marshalled sender for "valueAdd_red".
            /// </summary>
            public void seg_20_sector_18_valueAdd_red()
        {
            Log.Info("Sending event seg_20_sector_18 valueAdd_red");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));

        }
            /// <summary>
            /// Flag-driven sender for "valueAdd_red".
            /// </summary>
            public void seg_20_sector_18_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_18 valueAdd_red");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
            /// <summary>
            /// Marshalled sender for "value_red".
            /// </summary>
            public void seg_20_sector_18_value_red()
        {
            Log.Info("Sending event seg_20_sector_18 value_red");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_red")));

        }
            /// <summary>
            /// Example: seg_20_sector_18_value_red_Sync(false) runs only the else branch. One
            /// ParamEvent&lt;string&gt;("value_red") goes to _seg_20_sector_18.StateMachine and
            /// nothing is logged.
            /// </summary>
            public void seg_20_sector_18_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_18 value_red");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
            /// <summary>
            /// Marshalled sender for "valueAdd_white".
            /// </summary>
            public void seg_20_sector_18_valueAdd_white()
        {
            Log.Info("Sending event seg_20_sector_18 valueAdd_white");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));

        }
            /// <summary>
            /// Flag-driven sender for "valueAdd_white".
            /// </summary>
            public void seg_20_sector_18_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_18 valueAdd_white");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
            /// <summary>
            /// Marshalled sender for "value_black".
            /// </summary>
            public void seg_20_sector_18_value_black()
        {
            Log.Info("Sending event seg_20_sector_18 value_black");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_black")));

        }
            /// <summary>
            /// Flag-driven sender for "value_black", the last colour event for _seg_20_sector_18.
            /// </summary>
            public void seg_20_sector_18_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_18 value_black");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
            /// <summary>
            /// Targets _seg_20_sector_18sectroController with "sectroController_increase_prize".
            /// This is the same literal sent to the seg_20_sector_19 controller, so the field alone
            /// decides which controller reacts.
            /// </summary>
            public void seg_20_sector_18sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_20_sector_18sectroController sectroController_increase_prize");
                // The send is handed to MarshalAsync, and this method returns without any value to
                // wait on.
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_18sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));

        }
            /// <summary>
            /// Flag-driven sender for "sectroController_increase_prize" on the seg_20_sector_18
            /// controller.
            /// </summary>
            public void seg_20_sector_18sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_18sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_18sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                // Direct send: exceptions from a null controller field or from SendEvent reach the
                // caller here.
                _seg_20_sector_18sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
            /// <summary>
            /// Marshalled sender for "sectroController_default" on the seg_20_sector_18 controller.
            /// </summary>
            public void seg_20_sector_18sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_20_sector_18sectroController sectroController_default");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_18sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));

        }
            /// <summary>
            /// Flag-driven sender for "sectroController_default".
            /// </summary>
            public void seg_20_sector_18sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_18sectroController sectroController_default");
                // The marshal branch logs first and then passes the lambda to Marshal, so the log
                // line appears even if the lambda later throws.
                ContextMarshaller.Marshal(this.Game, () =>
                    _seg_20_sector_18sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_20_sector_18sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
            /// <summary>
            /// Sends "sector_red" to _seg_20_sector_17 through MarshalAsync, with the same
            /// log-then-hand-off order as every other plain sender here.
            /// </summary>
            public void seg_20_sector_17_sector_red()
        {
            Log.Info("Sending event seg_20_sector_17 sector_red");
                ContextMarshaller.MarshalAsync(this.Game, () =>
                    _seg_20_sector_17.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));

        }
    }
}
