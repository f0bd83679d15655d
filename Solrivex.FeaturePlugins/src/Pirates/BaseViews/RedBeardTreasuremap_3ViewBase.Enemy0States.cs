/*
 * Sends named string events to the state machines of five objects held in fields of this view
 * class: a tooltip wheel, enemyController_0, that controller's enemyStates and shipGlowController
 * companions, and enemyController_4. Most events get a pair of methods. The plain method logs,
 * then hands the send to ContextMarshaller.MarshalAsync together with Game. The _Sync method logs
 * and uses ContextMarshaller.Marshal by default, or calls SendEvent directly on the calling thread
 * when marshal is false. Each method name is the target field without its leading underscore, then
 * an underscore, then the exact event string, so a caller picks an event by calling a method
 * rather than by passing text.
 */
#pragma warning disable

using Autofac;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Utils;
using Solrivex.Features;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_3ViewBase : Node
    {
        #region Methods for sending StateMachine events to - tooltipsWheel
        #region I - tooltipsWheel
        /// <summary>
        /// Sends "tooltipsWheel_bottom_hide" to the tooltip wheel's state machine. The name follows
        /// the file's rule: field _tooltipsWheel becomes "tooltipsWheel", then "_", then the event
        /// "tooltipsWheel_bottom_hide". Because marshal defaults to true, a bare call takes the
        /// ContextMarshaller.Marshal route.
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_bottom_hide_Sync(bool marshal = true)
        {
            // Both branches end in the same SendEvent call with the same event string. The only
            // differences are whether ContextMarshaller is involved and whether a log line is
            // written.
            if (marshal)
            {
                Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_hide");
                // The lambda captures this, so _tooltipsWheel is read when the delegate runs, not
                // when it is built. If the field is reassigned in between, the new object gets the
                // event. The ParamEvent is also created inside the lambda, so each call builds its
                // own event object.
                ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_hide")));
            }
            else
            {
                // This branch calls SendEvent on the caller's thread without going through
                // ContextMarshaller and without calling Log.Info. Direct sends therefore leave no
                // "Sending event" entry in the log.
                _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_hide"));
            }
        }
        /// <summary>
        /// Plain variant: it takes no flag and always goes through ContextMarshaller.MarshalAsync.
        /// The log line is written before the send is handed over, whatever MarshalAsync then does
        /// with it.
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_bottom_show()
        {
            Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_show");
            // Only the SendEvent call is inside the delegate. A null _tooltipsWheel or
            // StateMachine is therefore hit when the delegate runs, not at this line.
            ContextMarshaller.MarshalAsync(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_show")));
        }
        /// <summary>
        /// The event string appears as a literal in both branches here and again in the plain
        /// variant above. Renaming the event means changing all three literals and the log messages
        /// that repeat it.
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_bottom_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_show");
                // The log text is built from the target and the event, separated by a space. For
                // example, target tooltipsWheel with event tooltipsWheel_bottom_show gives
                // "Sending event tooltipsWheel tooltipsWheel_bottom_show".
                ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_show")));
            }
            else
            {
                _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_show"));
            }
        }
        /// <summary>
        /// Sends "tooltipsWheel_empty" through MarshalAsync. The method's only inputs are the fixed
        /// string and the current value of _tooltipsWheel.
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_empty()
        {
            Log.Info("Sending event tooltipsWheel tooltipsWheel_empty");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_empty")));
        }
        /// <summary>
        /// Passing marshal: false skips both the ContextMarshaller call and the log line. Passing
        /// true, or nothing, runs both.
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipsWheel tooltipsWheel_empty");
                ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_empty")));
            }
            else
            {
                _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_empty"));
            }
        }
        #endregion
        #endregion

        #region Methods for sending StateMachine events to - enemyController_0
        #region Enemy - enemyController_0
        /// <summary>
        /// enemyController_0 group: the same five event strings ("enemyController_shot_back",
        /// "_hide", "_shot_front", "_getDamage", "_idle") are used again further down for
        /// _enemyController_4. Only the target field and the method prefix differ between the two
        /// groups.
        /// </summary>
        public void enemyController_0_enemyController_shot_back()
        {
            Log.Info("Sending event enemyController_0 enemyController_shot_back");
            // The event text carries no controller index. Which enemy reacts is decided solely by
            // which field's StateMachine receives it, here _enemyController_0.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
        }
        /// <summary>
        /// Sync form of shot_back for enemyController_0. It calls Marshal rather than MarshalAsync
        /// when the flag is true, and otherwise sends inline.
        /// </summary>
        public void enemyController_0_enemyController_shot_back_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0 enemyController_shot_back");
                ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
            }
            else
            {
                // Inline path: SendEvent runs immediately on whatever thread called this method,
                // and nothing is logged.
                _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
            }
        }
        /// <summary>
        /// Sends "enemyController_hide" to _enemyController_0 only. The enemyStates and
        /// shipGlowController machines have their own separate hide events, and this method does
        /// not send to them.
        /// </summary>
        public void enemyController_0_enemyController_hide()
        {
            Log.Info("Sending event enemyController_0 enemyController_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
        }
        public void enemyController_0_enemyController_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0 enemyController_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
            }
            else
            {
                _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
            }
        }
        /// <summary>
        /// Sends "enemyController_shot_front". It follows the same log-then-MarshalAsync pattern as
        /// shot_back, differing only in the event string.
        /// </summary>
        public void enemyController_0_enemyController_shot_front()
        {
            Log.Info("Sending event enemyController_0 enemyController_shot_front");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
        }
        /// <summary>
        /// The default-true flag means this method and the plain variant both go through
        /// ContextMarshaller unless a caller opts out explicitly.
        /// </summary>
        public void enemyController_0_enemyController_shot_front_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0 enemyController_shot_front");
                ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
            }
            else
            {
                _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
            }
        }
        /// <summary>
        /// Sends "enemyController_getDamage" to the controller machine. The numbered damage events
        /// for the enemyStates machine are sent separately, by the methods further down.
        /// </summary>
        public void enemyController_0_enemyController_getDamage()
        {
            Log.Info("Sending event enemyController_0 enemyController_getDamage");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
        }
        public void enemyController_0_enemyController_getDamage_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0 enemyController_getDamage");
                ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
            }
            else
            {
                _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
            }
        }
        /// <summary>
        /// Sends "enemyController_idle" through MarshalAsync to _enemyController_0.
        /// </summary>
        public void enemyController_0_enemyController_idle()
        {
            Log.Info("Sending event enemyController_0 enemyController_idle");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
        }
        /// <summary>
        /// The idle event can be sent three ways: queued through the plain method, marshalled
        /// through this one with the default flag, or inline with marshal: false.
        /// </summary>
        public void enemyController_0_enemyController_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0 enemyController_idle");
                ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
            }
            else
            {
                _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
            }
        }
        #endregion
        #region enemyStates - Enemy - enemyController_0
        /// <summary>
        /// enemyStates group: events here go to _enemyController_0enemyStates, a field separate
        /// from _enemyController_0. The method prefix is that field name,
        /// "enemyController_0enemyStates", followed by "_" and then the event string. For example,
        /// prefix plus "enemyStates_2_damage_0" gives this method's name.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_damage_0()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_0");
            // The log target is "enemyController_0enemyStates", matching the field. Log lines from
            // this group can therefore be told apart from those sent to _enemyController_0 itself.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
        }
        /// <summary>
        /// Sync form of "enemyStates_2_damage_0". Both branches pass the identical literal to
        /// SendEvent.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
            }
        }
        /// <summary>
        /// Sends "enemyStates_2_damage_1". The numbered names are fixed strings; there is no method
        /// that builds them from numbers.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_damage_1()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
        }
        public void enemyController_0enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
            }
        }
        /// <summary>
        /// Sends "enemyStates_2_damage_2", the last of the three damage suffixes (0, 1, 2) that
        /// appear for each of the prefixes 0, 1 and 2.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_damage_2()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
        }
        public void enemyController_0enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
            }
        }
        /// <summary>
        /// Sends "enemyStates_2_hide". Each numbered prefix (0, 1, 2) has one hide event next to
        /// its three damage events, giving twelve numbered events in this group.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_hide()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_2_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
        }
        public void enemyController_0enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_2_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
            }
        }
        /// <summary>
        /// Starts the "enemyStates_1_" events. They have the same structure as the "_2_" ones
        /// above, differing only in the digit inside the literal.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_damage_0()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
        }
        public void enemyController_0enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
            }
        }
        /// <summary>
        /// Sends "enemyStates_1_damage_1" through MarshalAsync.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_damage_1()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
        }
        public void enemyController_0enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
            }
        }
        /// <summary>
        /// Sends "enemyStates_1_damage_2" through MarshalAsync.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_damage_2()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
        }
        public void enemyController_0enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
            }
        }
        /// <summary>
        /// Sends "enemyStates_1_hide" to the enemyStates machine and to no other field.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_hide()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_1_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
        }
        public void enemyController_0enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_1_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
            }
        }
        /// <summary>
        /// Sends the event spelled "enemyStates_destoyed". The literal must keep this exact
        /// spelling wherever it is used, because the string is passed to SendEvent unchanged.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_destoyed()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_destoyed");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
        }
        /// <summary>
        /// Sync form of the destoyed event. With marshal false it sends immediately and leaves no
        /// log entry.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_destoyed");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
            }
        }
        /// <summary>
        /// Sends "enemyStates_base", one of the two unnumbered events in the enemyStates group
        /// alongside the destoyed event.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_base()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_base");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
        }
        public void enemyController_0enemyStates_enemyStates_base_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_base");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
            }
        }
        /// <summary>
        /// Starts the "enemyStates_0_" events, built the same way as the "_1_" and "_2_" sets.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_damage_0()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
        }
        public void enemyController_0enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
            }
        }
        /// <summary>
        /// Sends "enemyStates_0_damage_1" through MarshalAsync.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_damage_1()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
        }
        public void enemyController_0enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
            }
        }
        /// <summary>
        /// Sends "enemyStates_0_damage_2" through MarshalAsync.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_damage_2()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
        }
        public void enemyController_0enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
            }
        }
        /// <summary>
        /// Sends "enemyStates_0_hide", the last of the numbered enemyStates events.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_hide()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_0_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
        }
        public void enemyController_0enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_0_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
            }
        }
        #endregion
        #region shipGlowController - Enemy - enemyController_0
        /// <summary>
        /// shipGlowController group: events go to the field _enemyController_0shipGlowController.
        /// The prefix "enemyController_0shipGlowController" plus "_" plus
        /// "shipGlowController_hide_anim" gives this method's name.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_hide_anim()
        {
            Log.Info("Sending event enemyController_0shipGlowController shipGlowController_hide_anim");
            // As in the other groups, the field is read inside the delegate, at the moment
            // MarshalAsync runs it.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
        }
        public void enemyController_0shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0shipGlowController shipGlowController_hide_anim");
                ContextMarshaller.Marshal(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
            }
            else
            {
                _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
            }
        }
        /// <summary>
        /// Sends "shipGlowController_show_anim". It sits beside the separate
        /// "shipGlowController_show" event below; both are distinct literals and are sent
        /// independently.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_show_anim()
        {
            Log.Info("Sending event enemyController_0shipGlowController shipGlowController_show_anim");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
        }
        public void enemyController_0shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0shipGlowController shipGlowController_show_anim");
                ContextMarshaller.Marshal(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
            }
            else
            {
                _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
            }
        }
        /// <summary>
        /// Sends "shipGlowController_show", which is a different string from
        /// "shipGlowController_show_anim" above.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_show()
        {
            Log.Info("Sending event enemyController_0shipGlowController shipGlowController_show");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
        }
        public void enemyController_0shipGlowController_shipGlowController_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0shipGlowController shipGlowController_show");
                ContextMarshaller.Marshal(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
            }
            else
            {
                _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
            }
        }
        /// <summary>
        /// Sends "shipGlowController_empty" to the glow machine.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_empty()
        {
            Log.Info("Sending event enemyController_0shipGlowController shipGlowController_empty");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
        }
        /// <summary>
        /// Sync form of the glow machine's empty event. It shares the log text format used by every
        /// other _Sync method in this class.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0shipGlowController shipGlowController_empty");
                ContextMarshaller.Marshal(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
            }
            else
            {
                _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
            }
        }
        #endregion
        #endregion

        #region Methods for sending StateMachine events to - enemyController_4
        #region Enemy - enemyController_4
        /// <summary>
        /// enemyController_4 group: the same event strings as the enemyController_0 group, sent to
        /// _enemyController_4. Log lines start "Sending event enemyController_4", so the two
        /// enemies can be told apart in logs.
        /// </summary>
        public void enemyController_4_enemyController_shot_back()
        {
            Log.Info("Sending event enemyController_4 enemyController_shot_back");
            // Only the field and the log text differ from the enemyController_0 version. The
            // delegate likewise reads _enemyController_4 when it runs.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
        }
        public void enemyController_4_enemyController_shot_back_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_4 enemyController_shot_back");
                ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
            }
            else
            {
                _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
            }
        }
        /// <summary>
        /// Sends "enemyController_hide" to _enemyController_4 only. _enemyController_0 is
        /// unaffected.
        /// </summary>
        public void enemyController_4_enemyController_hide()
        {
            Log.Info("Sending event enemyController_4 enemyController_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
        }
        public void enemyController_4_enemyController_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_4 enemyController_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
            }
            else
            {
                _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
            }
        }
        /// <summary>
        /// Sends "enemyController_shot_front" to _enemyController_4 through MarshalAsync.
        /// </summary>
        public void enemyController_4_enemyController_shot_front()
        {
            Log.Info("Sending event enemyController_4 enemyController_shot_front");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
        }
        public void enemyController_4_enemyController_shot_front_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_4 enemyController_shot_front");
                ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
            }
            else
            {
                _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
            }
        }
        /// <summary>
        /// Sends "enemyController_getDamage" to _enemyController_4.
        /// </summary>
        public void enemyController_4_enemyController_getDamage()
        {
            Log.Info("Sending event enemyController_4 enemyController_getDamage");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
        }
        /// <summary>
        /// With the default flag this blocks on nothing visible here; it simply passes the send to
        /// ContextMarshaller.Marshal. With false, the send runs inline.
        /// </summary>
        public void enemyController_4_enemyController_getDamage_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_4 enemyController_getDamage");
                ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
            }
            else
            {
                _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
            }
        }
        /// <summary>
        /// Sends "enemyController_idle" to _enemyController_4 through MarshalAsync. Only the plain
        /// queued form of this event for enemyController_4 appears in this class.
        /// </summary>
        public void enemyController_4_enemyController_idle()
        {
            Log.Info("Sending event enemyController_4 enemyController_idle");
            // The log line is written on the calling thread. The SendEvent call happens inside the
            // delegate that MarshalAsync receives with Game.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
        }
        #endregion
        #endregion

    }
}
