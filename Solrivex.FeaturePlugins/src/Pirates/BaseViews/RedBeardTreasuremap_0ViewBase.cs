/*
 * Sends fixed, named string events to four state machines held in the fields _mapScript,
 * _tooltipPrize, _wheelStates and _tooltipsWheel, so other code can drive a treasure-map view by
 * calling one method per event. Most events come as a pair of methods. The plain method logs and
 * hands the send to ContextMarshaller.MarshalAsync with Game as the context. The _Sync method, by
 * default, logs and uses ContextMarshaller.Marshal; if passed false, it calls SendEvent directly
 * with no log. The class holds no state of its own beyond those four fields, and it enforces no
 * order between events: each call wraps its name in a new ParamEvent<string>, and the target state
 * machine decides what the event does in its current state.
 */
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_0ViewBase : Node
    {
        /// <summary>
        /// With marshal true, the default, this logs and routes the "mapScript_step_5_6" send
        /// through ContextMarshaller.Marshal with Game. With false, it calls SendEvent directly and
        /// writes no log line. Either way, the literal must match an event name that the _mapScript
        /// state machine handles.
        /// </summary>
        public void mapScript_mapScript_step_5_6_Sync(bool marshal = true)
        {
            // Passing false skips ContextMarshaller entirely, so the send runs inside this call,
            // on whichever thread made it.
            if (marshal)
            {
                // The log line is written before the hand-off, so it appears even if the
                // marshalled send later throws. The direct path below has no matching log.
                Log.Info("Sending event mapScript mapScript_step_5_6");
                // Game is the context argument for every marshalled call in this class. The lambda
                // reads _mapScript when it runs, not when this method is entered, so it sends to
                // whatever the field holds at that moment. If the field is null, the
                // NullReferenceException comes from inside the marshalled action.
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_5_6")));
                // The early return stops the marshalled path from falling through to the direct
                // send, which would deliver the same event twice.
                return;
            }

            // On the direct path, a fresh ParamEvent<string> carrying only the event name is built
            // and sent within this call, with no marshalling and no log.
            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_5_6"));
        }

        /// <summary>
        /// This plain variant for "mapScript_step_2_3" uses MarshalAsync and takes no flag, so
        /// unlike its _Sync twin it can never bypass ContextMarshaller.
        /// </summary>
        public void mapScript_mapScript_step_2_3()
        {
            // Every log line here uses the form "Sending event <machine> <event>", so searching
            // for either word finds the marshalled sends of that event. Direct sends never log.
            Log.Info("Sending event mapScript mapScript_step_2_3");
            // The lambda, the event and the Game context are the same as in the _Sync twin. Only
            // the ContextMarshaller method that runs the lambda differs between the two.
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_2_3")));
        }

        /// <summary>
        /// The event name appears in five string literals across this pair: two log lines and three
        /// sends. All five must change together if the state machine's event is renamed, or the log
        /// will show one name while another is sent.
        /// </summary>
        public void mapScript_mapScript_step_2_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_2_3");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_2_3")));
                return;
            }

            // This direct send bypasses both the marshaller and the log.
            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_2_3"));
        }

        /// <summary>
        /// Method names follow one rule: the first segment is the field without its underscore, and
        /// the rest is the event literal. For example, mapScript_mapScript_step_island splits into
        /// mapScript, giving _mapScript, and "mapScript_step_island". Every method in this class
        /// follows it.
        /// </summary>
        public void mapScript_mapScript_step_island()
        {
            Log.Info("Sending event mapScript mapScript_step_island");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_island")));
        }

        /// <summary>
        /// Because marshal defaults to true, a bare call to mapScript_mapScript_step_island_Sync()
        /// takes the logged, marshalled path. Only an explicit false reaches the direct send.
        /// </summary>
        public void mapScript_mapScript_step_island_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_island");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_island")));
                return;
            }

            // Nothing is logged here, so a trace of a run that passes false will not show this
            // event at all.
            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_island"));
        }

        /// <summary>
        /// The "static" events form their own series, 0 through 7, plus island, chest and wheel
        /// variants. They go to the same _mapScript machine as the step_N_M events. This code does
        /// not check which of them is valid from the current state; that is left to the machine.
        /// </summary>
        public void mapScript_mapScript_step_static_7()
        {
            Log.Info("Sending event mapScript mapScript_step_static_7");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_7")));
        }

        public void mapScript_mapScript_step_static_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_static_7");
                // Marshal receives the same lambda that MarshalAsync gets in the plain method
                // above. The flag only chooses between this call and the direct send.
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_7")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_7"));
        }

        /// <summary>
        /// "mapScript_step_static_6" is a separate literal from "mapScript_step_6_7", so sending
        /// one never sends the other, even though both concern step 6.
        /// </summary>
        public void mapScript_mapScript_step_static_6()
        {
            Log.Info("Sending event mapScript mapScript_step_static_6");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_6")));
        }

        public void mapScript_mapScript_step_static_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_static_6");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_6")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_6"));
        }

        /// <summary>
        /// "mapScript_step_static_5" and "mapScript_step_static_5_chest" are distinct literals.
        /// Each has its own pair of methods further down, and neither call sends the other's event.
        /// </summary>
        public void mapScript_mapScript_step_static_5()
        {
            Log.Info("Sending event mapScript mapScript_step_static_5");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_5")));
        }

        public void mapScript_mapScript_step_static_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_static_5");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_5")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_5"));
        }

        /// <summary>
        /// All these methods return void, so whatever SendEvent yields is not passed back. Callers
        /// cannot learn here whether the machine acted on the event.
        /// </summary>
        public void mapScript_mapScript_step_static_4()
        {
            Log.Info("Sending event mapScript mapScript_step_static_4");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_4")));
        }

        /// <summary>
        /// As with every _Sync method, the flag is read once on entry; it selects either the
        /// marshalled path with a log or the unlogged direct path.
        /// </summary>
        public void mapScript_mapScript_step_static_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_static_4");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_4")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_4"));
        }

        /// <summary>
        /// "mapScript_step_static_3" has three relatives with their own methods: the _chest and
        /// _wheel variants and the step_3_4 transition. Each sends only its own literal.
        /// </summary>
        public void mapScript_mapScript_step_static_3()
        {
            Log.Info("Sending event mapScript mapScript_step_static_3");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_3")));
        }

        public void mapScript_mapScript_step_static_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_static_3");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_3")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_3"));
        }

        /// <summary>
        /// Like every plain sender, this one is a single statement after the log: MarshalAsync with
        /// Game and a lambda that sends the event.
        /// </summary>
        public void mapScript_mapScript_step_static_2()
        {
            Log.Info("Sending event mapScript mapScript_step_static_2");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_2")));
        }

        public void mapScript_mapScript_step_static_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_static_2");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_2")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_2"));
        }

        /// <summary>
        /// Events can be sent in any order and any number of times; a repeat call simply creates
        /// and sends another ParamEvent&lt;string&gt;.
        /// </summary>
        public void mapScript_mapScript_step_static_1()
        {
            Log.Info("Sending event mapScript mapScript_step_static_1");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_1")));
        }

        public void mapScript_mapScript_step_static_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_static_1");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_1")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_1"));
        }

        /// <summary>
        /// The chest events are "mapScript_step_5_chest" here and the static _3_chest and _5_chest
        /// variants below. They are plain strings like the rest, with no extra payload beyond the
        /// name.
        /// </summary>
        public void mapScript_mapScript_step_5_chest()
        {
            Log.Info("Sending event mapScript mapScript_step_5_chest");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_5_chest")));
        }

        public void mapScript_mapScript_step_5_chest_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_5_chest");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_5_chest")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_5_chest"));
        }

        /// <summary>
        /// "mapScript_step_3_4" is one of the numbered transition events. The numbers live only in
        /// the literal; nothing here checks that step 3 came first.
        /// </summary>
        public void mapScript_mapScript_step_3_4()
        {
            Log.Info("Sending event mapScript mapScript_step_3_4");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_3_4")));
        }

        public void mapScript_mapScript_step_3_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_3_4");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_3_4")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_3_4"));
        }

        /// <summary>
        /// This sends "mapScript_step_6_7" through MarshalAsync. Where the event leads is decided
        /// by the _mapScript machine.
        /// </summary>
        public void mapScript_mapScript_step_6_7()
        {
            Log.Info("Sending event mapScript mapScript_step_6_7");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_6_7")));
        }

        public void mapScript_mapScript_step_6_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_6_7");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_6_7")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_6_7"));
        }

        /// <summary>
        /// "mapScript_step_7_8" is the highest-numbered step transition sent from this class.
        /// </summary>
        public void mapScript_mapScript_step_7_8()
        {
            Log.Info("Sending event mapScript mapScript_step_7_8");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_7_8")));
        }

        public void mapScript_mapScript_step_7_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_7_8");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_7_8")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_7_8"));
        }

        /// <summary>
        /// This is the static chest variant for index 5. It goes to the same _mapScript machine as
        /// "mapScript_step_5_chest" but as a separate event name.
        /// </summary>
        public void mapScript_mapScript_step_static_5_chest()
        {
            Log.Info("Sending event mapScript mapScript_step_static_5_chest");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_5_chest")));
        }

        public void mapScript_mapScript_step_static_5_chest_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_static_5_chest");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_5_chest")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_5_chest"));
        }

        /// <summary>
        /// "mapScript_step_4_5" continues the numbered series between step_3_4 and step_5_6.
        /// </summary>
        public void mapScript_mapScript_step_4_5()
        {
            Log.Info("Sending event mapScript mapScript_step_4_5");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_4_5")));
        }

        public void mapScript_mapScript_step_4_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_4_5");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_4_5")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_4_5"));
        }

        /// <summary>
        /// The wheel events for _mapScript ("mapScript_step_3_wheel" here and its static variant)
        /// are separate from the _wheelStates machine's own wheel_* events. Sending one does not
        /// send the other.
        /// </summary>
        public void mapScript_mapScript_step_3_wheel()
        {
            Log.Info("Sending event mapScript mapScript_step_3_wheel");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_3_wheel")));
        }

        public void mapScript_mapScript_step_3_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_3_wheel");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_3_wheel")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_3_wheel"));
        }

        /// <summary>
        /// "mapScript_step_static_island" pairs with the non-static "mapScript_step_island" above,
        /// and each has its own method pair.
        /// </summary>
        public void mapScript_mapScript_step_static_island()
        {
            Log.Info("Sending event mapScript mapScript_step_static_island");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_island")));
        }

        public void mapScript_mapScript_step_static_island_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_static_island");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_island")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_island"));
        }

        /// <summary>
        /// "mapScript_end" is the only _mapScript event without "step" in its name. Nothing here
        /// stops it being sent more than once, or before any step.
        /// </summary>
        public void mapScript_mapScript_end()
        {
            Log.Info("Sending event mapScript mapScript_end");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_end")));
        }

        public void mapScript_mapScript_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_end");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_end")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_end"));
        }

        /// <summary>
        /// The static chest variant for index 3 goes to _mapScript like every other map event.
        /// </summary>
        public void mapScript_mapScript_step_static_3_chest()
        {
            Log.Info("Sending event mapScript mapScript_step_static_3_chest");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_3_chest")));
        }

        public void mapScript_mapScript_step_static_3_chest_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_static_3_chest");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_3_chest")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_3_chest"));
        }

        /// <summary>
        /// "mapScript_step_0_1" is the lowest-numbered step transition. Calling it does not reset
        /// or replay later steps; any such effect belongs to the machine.
        /// </summary>
        public void mapScript_mapScript_step_0_1()
        {
            Log.Info("Sending event mapScript mapScript_step_0_1");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_0_1")));
        }

        public void mapScript_mapScript_step_0_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_0_1");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_0_1")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_0_1"));
        }

        /// <summary>
        /// This is the static wheel variant for index 3, sent through MarshalAsync with Game.
        /// </summary>
        public void mapScript_mapScript_step_static_3_wheel()
        {
            Log.Info("Sending event mapScript mapScript_step_static_3_wheel");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_3_wheel")));
        }

        public void mapScript_mapScript_step_static_3_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_static_3_wheel");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_3_wheel")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_3_wheel"));
        }

        /// <summary>
        /// "mapScript_step_static_0" is the lowest index of the static series, and the last
        /// _mapScript pair before the tooltip senders.
        /// </summary>
        public void mapScript_mapScript_step_static_0()
        {
            Log.Info("Sending event mapScript mapScript_step_static_0");
            ContextMarshaller.MarshalAsync(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_0")));
        }

        public void mapScript_mapScript_step_static_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_static_0");
                ContextMarshaller.Marshal(Game , () => _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_0")));
                return;
            }

            _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_static_0"));
        }

        /// <summary>
        /// From here on, the target changes to _tooltipPrize. Its three events
        /// ("tooltipPrize_hide", "tooltipPrize_show" and "tooltipPrize_empty") use the same log,
        /// marshal and lambda shape as the map senders.
        /// </summary>
        public void tooltipPrize_tooltipPrize_hide()
        {
            Log.Info("Sending event tooltipPrize tooltipPrize_hide");
            // The lambda reads _tooltipPrize at run time, so this depends on that field being set
            // when the marshalled action executes, not when this method is called.
            ContextMarshaller.MarshalAsync(Game , () => _tooltipPrize.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltipPrize_hide")));
        }

        public void tooltipPrize_tooltipPrize_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipPrize tooltipPrize_hide");
                ContextMarshaller.Marshal(Game , () => _tooltipPrize.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltipPrize_hide")));
                return;
            }

            _tooltipPrize.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltipPrize_hide"));
        }

        public void tooltipPrize_tooltipPrize_show()
        {
            Log.Info("Sending event tooltipPrize tooltipPrize_show");
            ContextMarshaller.MarshalAsync(Game , () => _tooltipPrize.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltipPrize_show")));
        }

        /// <summary>
        /// Called with false, this shows the tooltip by sending straight to _tooltipPrize's
        /// machine, without logging.
        /// </summary>
        public void tooltipPrize_tooltipPrize_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipPrize tooltipPrize_show");
                ContextMarshaller.Marshal(Game , () => _tooltipPrize.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltipPrize_show")));
                return;
            }

            _tooltipPrize.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltipPrize_show"));
        }

        /// <summary>
        /// "tooltipPrize_empty" is its own event, separate from hide and show.
        /// </summary>
        public void tooltipPrize_tooltipPrize_empty()
        {
            Log.Info("Sending event tooltipPrize tooltipPrize_empty");
            ContextMarshaller.MarshalAsync(Game , () => _tooltipPrize.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltipPrize_empty")));
        }

        public void tooltipPrize_tooltipPrize_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipPrize tooltipPrize_empty");
                ContextMarshaller.Marshal(Game , () => _tooltipPrize.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltipPrize_empty")));
                return;
            }

            _tooltipPrize.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltipPrize_empty"));
        }

        /// <summary>
        /// The _wheelStates events drop the field's name from their literal ("wheel_hide", not
        /// "wheelStates_hide"). The method name is still the field prefix plus that literal.
        /// </summary>
        public void wheelStates_wheel_hide()
        {
            Log.Info("Sending event wheelStates wheel_hide");
            // As with the other groups, this group's events go only to the _wheelStates machine;
            // none of them reach _mapScript.
            ContextMarshaller.MarshalAsync(Game , () => _wheelStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("wheel_hide")));
        }

        public void wheelStates_wheel_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheelStates wheel_hide");
                ContextMarshaller.Marshal(Game , () => _wheelStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("wheel_hide")));
                return;
            }

            _wheelStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("wheel_hide"));
        }

        public void wheelStates_wheel_anim()
        {
            Log.Info("Sending event wheelStates wheel_anim");
            ContextMarshaller.MarshalAsync(Game , () => _wheelStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("wheel_anim")));
        }

        public void wheelStates_wheel_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheelStates wheel_anim");
                ContextMarshaller.Marshal(Game , () => _wheelStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("wheel_anim")));
                return;
            }

            _wheelStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("wheel_anim"));
        }

        /// <summary>
        /// "wheel_hide_anim" is a separate literal from "wheel_hide" and "wheel_anim". Each call
        /// sends exactly one of the three.
        /// </summary>
        public void wheelStates_wheel_hide_anim()
        {
            Log.Info("Sending event wheelStates wheel_hide_anim");
            ContextMarshaller.MarshalAsync(Game , () => _wheelStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("wheel_hide_anim")));
        }

        public void wheelStates_wheel_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheelStates wheel_hide_anim");
                ContextMarshaller.Marshal(Game , () => _wheelStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("wheel_hide_anim")));
                return;
            }

            _wheelStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("wheel_hide_anim"));
        }

        /// <summary>
        /// "wheel_default" is the fourth _wheelStates event, sent the same way as the other three.
        /// </summary>
        public void wheelStates_wheel_default()
        {
            Log.Info("Sending event wheelStates wheel_default");
            ContextMarshaller.MarshalAsync(Game , () => _wheelStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("wheel_default")));
        }

        public void wheelStates_wheel_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheelStates wheel_default");
                ContextMarshaller.Marshal(Game , () => _wheelStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("wheel_default")));
                return;
            }

            _wheelStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("wheel_default"));
        }

        /// <summary>
        /// The _tooltipsWheel group follows. The literal names a position (top or bottom) and an
        /// action (show or hide).
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_top_show()
        {
            Log.Info("Sending event tooltipsWheel tooltipsWheel_top_show");
            ContextMarshaller.MarshalAsync(Game , () => _tooltipsWheel.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltipsWheel_top_show")));
        }

        public void tooltipsWheel_tooltipsWheel_top_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipsWheel tooltipsWheel_top_show");
                ContextMarshaller.Marshal(Game , () => _tooltipsWheel.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltipsWheel_top_show")));
                return;
            }

            _tooltipsWheel.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltipsWheel_top_show"));
        }

        /// <summary>
        /// This sends "tooltipsWheel_top_hide" through MarshalAsync with Game to the _tooltipsWheel
        /// machine.
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_top_hide()
        {
            Log.Info("Sending event tooltipsWheel tooltipsWheel_top_hide");
            ContextMarshaller.MarshalAsync(Game , () => _tooltipsWheel.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltipsWheel_top_hide")));
        }

        public void tooltipsWheel_tooltipsWheel_top_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipsWheel tooltipsWheel_top_hide");
                ContextMarshaller.Marshal(Game , () => _tooltipsWheel.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltipsWheel_top_hide")));
                return;
            }

            _tooltipsWheel.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltipsWheel_top_hide"));
        }

        /// <summary>
        /// This sends "tooltipsWheel_bottom_hide" through MarshalAsync with Game. Unlike most
        /// events in the class, it has no _Sync counterpart, so it can only be sent through
        /// MarshalAsync.
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_bottom_hide()
        {
            Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_hide");
            ContextMarshaller.MarshalAsync(Game , () => _tooltipsWheel.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltipsWheel_bottom_hide")));
        }

    }
}
