/*
 * Forwards named string events to the state machines of five scene members: the reel icon slots
 * _reel_0icon_0_2, _reel_0icon_0_1 and _reel_0icon_0_0, and the road prize slots _roadPrize_24 and
 * _roadPrize_23. Each event has a pair of methods. The plain method logs the event and hands the
 * SendEvent call to ContextMarshaller.MarshalAsync with this.Game. The _Sync method by default
 * logs and uses ContextMarshaller.Marshal instead; with marshal set to false it calls SendEvent
 * directly on the caller's thread and writes no log entry. No method calls another or keeps state
 * between calls, so they may be called in any order, and each call builds a fresh
 * ParamEvent<string>.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;

using MetroLog;


namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGameBoardGameViewBase : Node
    {
        /// <summary>
        /// Fire-and-forget path: anything MarshalAsync returns is discarded and the method returns
        /// void, so the caller has no handle to wait on and cannot observe a failure raised inside
        /// the marshalled delegate. The log line is written on the calling thread, before
        /// marshalling.
        /// </summary>
        public void reel_0icon_0_2_icon_wild_4(){
            Log.Info("Sending event reel_0icon_0_2 icon_wild_4");
            // The lambda captures this, not the field's current value, so _reel_0icon_0_2 is read
            // only when the delegate runs. If the field is reassigned by then, the new object
            // receives the event; if it is null, the NullReferenceException is raised inside the
            // delegate, not at this call.
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// marshal defaults to true, so a bare call differs from the plain method only in using
        /// Marshal rather than MarshalAsync. Passing false skips ContextMarshaller entirely, so
        /// SendEvent runs on whatever thread the caller is on.
        /// </summary>
        public void reel_0icon_0_2_icon_wild_4_Sync(bool marshal = true){
            // Logging happens only on this branch. The unmarshalled branch sends the same event
            // without a log entry, so logs will not show events sent with marshal set to false.
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_2 icon_wild_4");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));

                } else {
                    // Direct call: the event is delivered on the caller's thread before this
                    // method returns, and any exception from SendEvent propagates straight to the
                    // caller.
                    this._reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));

                }
            }

        /// <summary>
        /// Example: calling this writes "Sending event reel_0icon_0_2 icon_wild_5" and passes
        /// MarshalAsync a delegate that sends a ParamEvent carrying "icon_wild_5". The log text
        /// separates target and event with a space where the method name uses an underscore, so
        /// searching logs for the method name will not match.
        /// </summary>
        public void reel_0icon_0_2_icon_wild_5(){
            Log.Info("Sending event reel_0icon_0_2 icon_wild_5");
            // The ParamEvent<string> is constructed inside the lambda, so a new event object is
            // created each time the delegate runs and two calls never share one.
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Example: reel_0icon_0_2_icon_wild_5_Sync() logs and goes through Marshal;
        /// reel_0icon_0_2_icon_wild_5_Sync(false) sends "icon_wild_5" at once on the calling
        /// thread, with no log line.
        /// </summary>
        public void reel_0icon_0_2_icon_wild_5_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_2 icon_wild_5");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));

                } else {
                    this._reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));

                }
            }

        /// <summary>
        /// Within one target's group, only the event string differs between methods. Each site
        /// repeats the literal rather than sharing a constant, so the log text and every SendEvent
        /// argument must be kept identical by hand.
        /// </summary>
        public void reel_0icon_0_2_icon_wild_2(){
            Log.Info("Sending event reel_0icon_0_2 icon_wild_2");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Each event name appears as five copies of the same literal across its pair: two in the
        /// plain method and three here, in the log call, the marshalled call and the direct call.
        /// Renaming an event means changing all five together.
        /// </summary>
        public void reel_0icon_0_2_icon_wild_2_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_2 icon_wild_2");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));

                } else {
                    this._reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));

                }
            }

        /// <summary>
        /// The _reel_0icon_0_2 group in this declaration sends five events: icon_wild_2 through
        /// icon_wild_5 and icon_empty. No method here sends plain icon_wild to this slot, unlike
        /// the _0 and _1 groups.
        /// </summary>
        public void reel_0icon_0_2_icon_wild_3(){
            Log.Info("Sending event reel_0icon_0_2 icon_wild_3");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// This method calls Marshal where the plain method calls MarshalAsync. Whether the caller
        /// waits until the event is handled is decided inside ContextMarshaller, not by this code.
        /// </summary>
        public void reel_0icon_0_2_icon_wild_3_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_2 icon_wild_3");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));

                } else {
                    this._reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));

                }
            }

        /// <summary>
        /// Sends "icon_empty", the one event in the reel icon groups that carries no wild suffix.
        /// The literal must match exactly, because nothing here trims, lowercases or validates the
        /// string before SendEvent receives it.
        /// </summary>
        public void reel_0icon_0_2_icon_empty(){
            Log.Info("Sending event reel_0icon_0_2 icon_empty");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// this.Game is read only on the marshalled branch. With marshal set to false the Game
        /// property is never touched, so its value matters only when marshal is true.
        /// </summary>
        public void reel_0icon_0_2_icon_empty_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_2 icon_empty");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));

                } else {
                    // This branch and the marshalled one above target the same field and event, so
                    // the only observable differences between them are the missing log line and
                    // the thread the event is sent on.
                    this._reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));

                }
            }

        /// <summary>
        /// Starts the _reel_0icon_0_1 group: six events, the five used by _reel_0icon_0_2 plus
        /// icon_wild. Lambdas capture this, so the target field is resolved when each delegate
        /// runs.
        /// </summary>
        public void reel_0icon_0_1_icon_wild(){
            Log.Info("Sending event reel_0icon_0_1 icon_wild");
            // Every method in this file passes the same this.Game as the marshalling context,
            // whichever slot it addresses, so events for reels and road prizes all go through one
            // context object.
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Example: reel_0icon_0_1_icon_wild_Sync(true) is equivalent to the default call. Only an
        /// explicit false switches to direct delivery on the calling thread.
        /// </summary>
        public void reel_0icon_0_1_icon_wild_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_1 icon_wild");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));

                } else {
                    // With marshal set to false, a null _reel_0icon_0_1 throws here,
                    // synchronously, at the caller. On the marshalled path the same fault surfaces
                    // only when the delegate runs.
                    this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));

                }
            }

        /// <summary>
        /// The event order in each group (icon_wild, then 4, 5, 2, 3, then icon_empty) has no
        /// effect, because each method is independent and sends exactly one event.
        /// </summary>
        public void reel_0icon_0_1_icon_wild_4(){
            Log.Info("Sending event reel_0icon_0_1 icon_wild_4");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        public void reel_0icon_0_1_icon_wild_4_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_1 icon_wild_4");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));

                } else {
                    // Direct delivery: the state machine sees the event before this method
                    // returns, which the plain method cannot promise because it returns after
                    // handing off to MarshalAsync.
                    this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));

                }
            }

        public void reel_0icon_0_1_icon_wild_5(){
            Log.Info("Sending event reel_0icon_0_1 icon_wild_5");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Both branches send the literal "icon_wild_5" to _reel_0icon_0_1. Mixing up the target
        /// field while editing a pair would send the event to a neighbouring slot with no
        /// compile-time error.
        /// </summary>
        public void reel_0icon_0_1_icon_wild_5_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_1 icon_wild_5");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));

                } else {
                    this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));

                }
            }

        public void reel_0icon_0_1_icon_wild_2(){
            Log.Info("Sending event reel_0icon_0_1 icon_wild_2");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// The bool parameter is a runtime choice made on each call, not stored state, so one
        /// caller can use marshalling and another direct delivery for the same event.
        /// </summary>
        public void reel_0icon_0_1_icon_wild_2_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_1 icon_wild_2");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));

                } else {
                    this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));

                }
            }

        /// <summary>
        /// The plain method gives no feedback on delivery. Two consecutive plain calls are not
        /// ordered by this code itself; any ordering between them comes from ContextMarshaller.
        /// </summary>
        public void reel_0icon_0_1_icon_wild_3(){
            Log.Info("Sending event reel_0icon_0_1 icon_wild_3");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        public void reel_0icon_0_1_icon_wild_3_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_1 icon_wild_3");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));

                } else {
                    this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));

                }
            }

        /// <summary>
        /// Sends "icon_empty" to _reel_0icon_0_1. Because the delegate reads the field when it
        /// runs, the slot addressed is whichever object that field holds at delivery time.
        /// </summary>
        public void reel_0icon_0_1_icon_empty(){
            Log.Info("Sending event reel_0icon_0_1 icon_empty");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        public void reel_0icon_0_1_icon_empty_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_1 icon_empty");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));

                } else {
                    this._reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));

                }
            }

        /// <summary>
        /// Starts the _reel_0icon_0_0 group, which has the same six event names as the
        /// _reel_0icon_0_1 group, one pair of methods per name.
        /// </summary>
        public void reel_0icon_0_0_icon_wild(){
            Log.Info("Sending event reel_0icon_0_0 icon_wild");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Example: reel_0icon_0_0_icon_wild_Sync() writes "Sending event reel_0icon_0_0 icon_wild"
        /// and then calls Marshal with a delegate sending "icon_wild" to _reel_0icon_0_0.
        /// </summary>
        public void reel_0icon_0_0_icon_wild_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_0 icon_wild");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));

                } else {
                    this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));

                }
            }

        public void reel_0icon_0_0_icon_wild_4(){
            Log.Info("Sending event reel_0icon_0_0 icon_wild_4");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        public void reel_0icon_0_0_icon_wild_4_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_0 icon_wild_4");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));

                } else {
                    // The direct branch does not touch ContextMarshaller, so it works even where
                    // this.Game has not been set, provided _reel_0icon_0_0 is set.
                    this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));

                }
            }

        public void reel_0icon_0_0_icon_wild_5(){
            Log.Info("Sending event reel_0icon_0_0 icon_wild_5");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        public void reel_0icon_0_0_icon_wild_5_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_0 icon_wild_5");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));

                } else {
                    this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));

                }
            }

        /// <summary>
        /// The suffix digits 2 to 5 are only part of the event string. Nothing here parses or
        /// computes them; "icon_wild_2" is passed as an opaque literal.
        /// </summary>
        public void reel_0icon_0_0_icon_wild_2(){
            Log.Info("Sending event reel_0icon_0_0 icon_wild_2");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        public void reel_0icon_0_0_icon_wild_2_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_0 icon_wild_2");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));

                } else {
                    this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));

                }
            }

        public void reel_0icon_0_0_icon_wild_3(){
            Log.Info("Sending event reel_0icon_0_0 icon_wild_3");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// Same three-way structure as the other _Sync methods: a log line and Marshal when marshal
        /// is true, a bare SendEvent otherwise.
        /// </summary>
        public void reel_0icon_0_0_icon_wild_3_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_0 icon_wild_3");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));

                } else {
                    this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));

                }
            }

        /// <summary>
        /// Last reel icon event in this declaration: "icon_empty" to _reel_0icon_0_0. The road
        /// prize methods that follow use a different set of event names.
        /// </summary>
        public void reel_0icon_0_0_icon_empty(){
            Log.Info("Sending event reel_0icon_0_0 icon_empty");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        public void reel_0icon_0_0_icon_empty_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event reel_0icon_0_0 icon_empty");
                    ContextMarshaller.Marshal(this.Game, ()=> this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));

                } else {
                    this._reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));

                }
            }

        /// <summary>
        /// Starts the _roadPrize_24 group of eight events: wilds, add_fs, wild_reel, wild,
        /// add_fs_1, extra_turn, coin and empty. The _roadPrize_23 group below mirrors it name for
        /// name.
        /// </summary>
        public void roadPrize_24_wilds(){
            Log.Info("Sending event roadPrize_24 wilds");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("wilds")));
        }

        /// <summary>
        /// Example: roadPrize_24_wilds_Sync(false) sends "wilds" straight to _roadPrize_24 on the
        /// calling thread and logs nothing; with the default true it logs "Sending event
        /// roadPrize_24 wilds" first.
        /// </summary>
        public void roadPrize_24_wilds_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event roadPrize_24 wilds");
                    ContextMarshaller.Marshal(this.Game, ()=> this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("wilds")));

                } else {
                    this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("wilds"));

                }
            }

        /// <summary>
        /// "add_fs" and "add_fs_1" are separate literals with separate method pairs. The string
        /// reaches SendEvent unchanged, so the two are never treated as the same event here.
        /// </summary>
        public void roadPrize_24_add_fs(){
            Log.Info("Sending event roadPrize_24 add_fs");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
        }

        public void roadPrize_24_add_fs_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event roadPrize_24 add_fs");
                    ContextMarshaller.Marshal(this.Game, ()=> this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));

                } else {
                    this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("add_fs"));

                }
            }

        /// <summary>
        /// "wild_reel" goes to the road prize state machine, not to any reel icon field; the reel
        /// icon groups above take only icon_* names.
        /// </summary>
        public void roadPrize_24_wild_reel(){
            Log.Info("Sending event roadPrize_24 wild_reel");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
        }

        public void roadPrize_24_wild_reel_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event roadPrize_24 wild_reel");
                    ContextMarshaller.Marshal(this.Game, ()=> this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));

                } else {
                    this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("wild_reel"));

                }
            }

        /// <summary>
        /// "wild" and "wilds" are distinct strings differing by one letter, so a typo between them
        /// still compiles and only changes which event is sent.
        /// </summary>
        public void roadPrize_24_wild(){
            Log.Info("Sending event roadPrize_24 wild");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("wild")));
        }

        public void roadPrize_24_wild_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event roadPrize_24 wild");
                    ContextMarshaller.Marshal(this.Game, ()=> this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("wild")));

                } else {
                    this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("wild"));

                }
            }

        public void roadPrize_24_add_fs_1(){
            Log.Info("Sending event roadPrize_24 add_fs_1");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
        }

        public void roadPrize_24_add_fs_1_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event roadPrize_24 add_fs_1");
                    ContextMarshaller.Marshal(this.Game, ()=> this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));

                } else {
                    this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1"));

                }
            }

        /// <summary>
        /// As with every plain method, the delegate captures this, so _roadPrize_24 is dereferenced
        /// when MarshalAsync's delegate runs rather than when this method is called.
        /// </summary>
        public void roadPrize_24_extra_turn(){
            Log.Info("Sending event roadPrize_24 extra_turn");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
        }

        public void roadPrize_24_extra_turn_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event roadPrize_24 extra_turn");
                    ContextMarshaller.Marshal(this.Game, ()=> this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));

                } else {
                    this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("extra_turn"));

                }
            }

        /// <summary>
        /// Sends "coin". The method takes no amount or payload; the ParamEvent carries only the
        /// event name string.
        /// </summary>
        public void roadPrize_24_coin(){
            Log.Info("Sending event roadPrize_24 coin");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("coin")));
        }

        public void roadPrize_24_coin_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event roadPrize_24 coin");
                    ContextMarshaller.Marshal(this.Game, ()=> this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("coin")));

                } else {
                    this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("coin"));

                }
            }

        /// <summary>
        /// "empty" here differs from the reel slots' "icon_empty"; each state machine receives only
        /// the literal written in its own methods.
        /// </summary>
        public void roadPrize_24_empty(){
            Log.Info("Sending event roadPrize_24 empty");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void roadPrize_24_empty_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event roadPrize_24 empty");
                    ContextMarshaller.Marshal(this.Game, ()=> this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("empty")));

                } else {
                    this._roadPrize_24.StateMachine.SendEvent(new ParamEvent<string>("empty"));

                }
            }

        /// <summary>
        /// Starts the _roadPrize_23 group. Each method matches its _roadPrize_24 counterpart except
        /// for the target field and the target name in the log text.
        /// </summary>
        public void roadPrize_23_wilds(){
            Log.Info("Sending event roadPrize_23 wilds");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("wilds")));
        }

        /// <summary>
        /// Example: roadPrize_23_wilds_Sync() logs "Sending event roadPrize_23 wilds" and marshals;
        /// passing false sends the same event directly with no log.
        /// </summary>
        public void roadPrize_23_wilds_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event roadPrize_23 wilds");
                    ContextMarshaller.Marshal(this.Game, ()=> this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("wilds")));

                } else {
                    this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("wilds"));

                }
            }

        public void roadPrize_23_add_fs(){
            Log.Info("Sending event roadPrize_23 add_fs");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
        }

        public void roadPrize_23_add_fs_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event roadPrize_23 add_fs");
                    ContextMarshaller.Marshal(this.Game, ()=> this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));

                } else {
                    this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("add_fs"));

                }
            }

        /// <summary>
        /// The target field is the only thing distinguishing this from roadPrize_24_wild_reel, so
        /// copying a pair between groups requires changing the field in all three SendEvent sites
        /// and the log text.
        /// </summary>
        public void roadPrize_23_wild_reel(){
            Log.Info("Sending event roadPrize_23 wild_reel");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
        }

        public void roadPrize_23_wild_reel_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event roadPrize_23 wild_reel");
                    ContextMarshaller.Marshal(this.Game, ()=> this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));

                } else {
                    this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("wild_reel"));

                }
            }

        public void roadPrize_23_wild(){
            Log.Info("Sending event roadPrize_23 wild");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("wild")));
        }

        public void roadPrize_23_wild_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event roadPrize_23 wild");
                    ContextMarshaller.Marshal(this.Game, ()=> this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("wild")));

                } else {
                    this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("wild"));

                }
            }

        /// <summary>
        /// "add_fs_1" to _roadPrize_23, delivered through MarshalAsync with the result discarded,
        /// as with every plain method in this file.
        /// </summary>
        public void roadPrize_23_add_fs_1(){
            Log.Info("Sending event roadPrize_23 add_fs_1");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
        }

        public void roadPrize_23_add_fs_1_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event roadPrize_23 add_fs_1");
                    ContextMarshaller.Marshal(this.Game, ()=> this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));

                } else {
                    this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1"));

                }
            }

        public void roadPrize_23_extra_turn(){
            Log.Info("Sending event roadPrize_23 extra_turn");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
        }

        /// <summary>
        /// marshal is read once, at the if; there is no retry or fallback between branches, so a
        /// failure in Marshal is not followed by a direct send.
        /// </summary>
        public void roadPrize_23_extra_turn_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event roadPrize_23 extra_turn");
                    ContextMarshaller.Marshal(this.Game, ()=> this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));

                } else {
                    this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("extra_turn"));

                }
            }

        /// <summary>
        /// Sends "coin" to _roadPrize_23. A fresh ParamEvent is created inside the delegate, so
        /// nothing is shared with a coin event sent to _roadPrize_24.
        /// </summary>
        public void roadPrize_23_coin(){
            Log.Info("Sending event roadPrize_23 coin");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("coin")));
        }

        public void roadPrize_23_coin_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event roadPrize_23 coin");
                    ContextMarshaller.Marshal(this.Game, ()=> this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("coin")));

                } else {
                    this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("coin"));

                }
            }

        public void roadPrize_23_empty(){
            Log.Info("Sending event roadPrize_23 empty");
            ContextMarshaller.MarshalAsync(this.Game, ()=> this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// Last pair in the file: "empty" to _roadPrize_23, with the same marshal-dependent logging
        /// as every other _Sync method.
        /// </summary>
        public void roadPrize_23_empty_Sync(bool marshal = true){
            if(marshal) {
                                    Log.Info("Sending event roadPrize_23 empty");
                    ContextMarshaller.Marshal(this.Game, ()=> this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("empty")));

                } else {
                    // Unmarshalled send: it runs on the caller's thread, writes no log line and
                    // lets any exception from SendEvent reach the caller directly.
                    this._roadPrize_23.StateMachine.SendEvent(new ParamEvent<string>("empty"));

                }
            }
    }
}
