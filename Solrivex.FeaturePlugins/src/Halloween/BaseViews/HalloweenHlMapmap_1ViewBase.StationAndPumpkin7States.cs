/*
 * Exposes one named method per event for several state-machine-driven parts of the Halloween map
 * view, such as its challenge indicator, chip selector, stations, pumpkins and their ghost timers
 * and lights, so that callers never build event strings themselves. Every event has two entry
 * points. The plain method logs the event and hands a lambda that calls StateMachine.SendEvent
 * with a new ParamEvent<string> to ContextMarshaller.MarshalAsync against Game. The _Sync method
 * does the same through ContextMarshaller.Marshal, or, when its marshal argument is false, calls
 * SendEvent at once on the calling thread and writes no log line. The only state touched is the
 * StateMachine of the targeted field, which each lambda reads when it runs rather than when it is
 * built.
 */
using MetroLog;

using Pulse;
using Pulse.Events;
using Pulse.Scene;

using ReelEngine;

using Solrivex.Common;
using Solrivex.Features;


#pragma warning disable 1591

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public partial class HalloweenHlMapmap_1ViewBase : Node
    {
        
        /// <summary>
        /// Sends default_timer to _challengeTimerStates through ContextMarshaller.MarshalAsync with
        /// Game as the context. The Log.Info call runs on the caller's thread before the hand-off,
        /// so a log entry shows that the event was requested, not that the state machine has
        /// processed it.
        /// </summary>
        public void challengeTimerStates_default_timer()
        {
            Log.Info($"Sending event challengeTimerStates default_timer");
            // The lambda reads _challengeTimerStates and builds the ParamEvent only when the
            // marshaller invokes it. If the field is reassigned between this call and that moment,
            // the newer state machine is the one that receives default_timer.
            ContextMarshaller.MarshalAsync(Game, () => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }
        
        /// <summary>
        /// Sends the same event as challengeTimerStates_default_timer, but through
        /// ContextMarshaller.Marshal instead of MarshalAsync. Callers that omit the argument get
        /// marshal = true, so plain calls always go through the marshaller and are logged.
        /// </summary>
        public void challengeTimerStates_default_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event challengeTimerStates default_timer");
                ContextMarshaller.Marshal(Game, () => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
            }
            else
            {
                // With marshal false, both ContextMarshaller and Log.Info are skipped. The
                // transition is requested on whatever thread made the call, and nothing in the log
                // records it.
                _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }
        
        /// <summary>
        /// Sends hide to _indicatorChallenge. The hide, static and show methods all target this one
        /// state machine and differ only in the string they wrap, so the effect of each depends on
        /// the state that the earlier events left it in.
        /// </summary>
        public void indicatorChallenge_hide()
        {
            Log.Info($"Sending event indicatorChallenge hide");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// When marshal is true this does the same as indicatorChallenge_hide, except that the
        /// hand-off uses Marshal. Passing false sends hide directly and leaves no log entry.
        /// </summary>
        public void indicatorChallenge_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event indicatorChallenge hide");
                ContextMarshaller.Marshal(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// The string static is the only thing that separates this method from its show and hide
        /// neighbours. Renaming the method does not change what the state machine receives; only
        /// the literal inside the ParamEvent does.
        /// </summary>
        public void indicatorChallenge_static()
        {
            Log.Info($"Sending event indicatorChallenge static");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("static")));
        }
        
        /// <summary>
        /// Synchronous counterpart of indicatorChallenge_static, with the same marshal switch: true
        /// logs and uses Marshal, false calls SendEvent directly with no log.
        /// </summary>
        public void indicatorChallenge_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event indicatorChallenge static");
                ContextMarshaller.Marshal(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("static")));
            }
            else
            {
                _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("static"));
            }
        }
        
        /// <summary>
        /// Sends show to _indicatorChallenge through MarshalAsync. The Log.Info text repeats the
        /// field and event names by hand, so if the literal changes, the log text has to be changed
        /// to match.
        /// </summary>
        public void indicatorChallenge_show()
        {
            Log.Info($"Sending event indicatorChallenge show");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        /// <summary>
        /// Synchronous form of indicatorChallenge_show. The log message and the event literal
        /// appear twice in this method, once in each branch, so an edit must touch both branches.
        /// </summary>
        public void indicatorChallenge_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event indicatorChallenge show");
                ContextMarshaller.Marshal(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        
        /// <summary>
        /// The chip kind is encoded in the event name (CHIP_1 to CHIP_5) rather than passed as a
        /// parameter. Choosing a chip therefore means calling the matching method; no method here
        /// takes a chip number.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info($"Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }
        
        /// <summary>
        /// Worked trace: chip_type_CHIP_3_Sync(false) builds ParamEvent&lt;string&gt;("CHIP_3") and
        /// passes it straight to _chip_type.StateMachine.SendEvent before returning, with no log
        /// entry. chip_type_CHIP_3_Sync() instead logs "Sending event chip_type CHIP_3" and routes
        /// the same SendEvent call through ContextMarshaller.Marshal.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }
        
        /// <summary>
        /// Sends CHIP_2 to the same _chip_type state machine. Every chip_type method shares that
        /// target, so two chip methods called back to back both reach it, one after the other,
        /// rather than the second replacing the first before it is sent.
        /// </summary>
        public void chip_type_CHIP_2()
        {
            Log.Info($"Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }
        
        /// <summary>
        /// Synchronous form of chip_type_CHIP_2. Calling it with false from several threads means
        /// SendEvent on _chip_type runs on each of those threads, because that path bypasses
        /// ContextMarshaller.
        /// </summary>
        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event chip_type CHIP_2");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }
        
        /// <summary>
        /// Sends CHIP_5 to _chip_type through MarshalAsync, following the same pattern as the other
        /// chip methods.
        /// </summary>
        public void chip_type_CHIP_5()
        {
            Log.Info($"Sending event chip_type CHIP_5");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }
        
        /// <summary>
        /// Synchronous form of chip_type_CHIP_5: marshal true logs and uses Marshal; false sends
        /// directly without logging.
        /// </summary>
        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event chip_type CHIP_5");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }
        
        /// <summary>
        /// Sends CHIP_4 to _chip_type through MarshalAsync.
        /// </summary>
        public void chip_type_CHIP_4()
        {
            Log.Info($"Sending event chip_type CHIP_4");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }
        
        /// <summary>
        /// Synchronous form of chip_type_CHIP_4, with the same logging and marshalling switch as
        /// its siblings.
        /// </summary>
        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event chip_type CHIP_4");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }
        
        /// <summary>
        /// Sends CHIP_1 to _chip_type through MarshalAsync.
        /// </summary>
        public void chip_type_CHIP_1()
        {
            Log.Info($"Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }
        
        /// <summary>
        /// Synchronous form of chip_type_CHIP_1. The parameter name marshal controls both whether
        /// ContextMarshaller is used and whether the event is logged.
        /// </summary>
        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }
        
        /// <summary>
        /// Each station has its own field (_station_0, _station_1, _station_2), but all three
        /// receive the same event strings: reached, reached_static and dis. The prefix of the
        /// method name is therefore the only thing that picks which station moves.
        /// </summary>
        public void station_2_reached()
        {
            Log.Info($"Sending event station_2 reached");
            ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("reached")));
        }
        
        /// <summary>
        /// Synchronous form of station_2_reached. Given the same marshal value, it differs from
        /// station_1_reached_Sync and station_0_reached_Sync only in the field it reads.
        /// </summary>
        public void station_2_reached_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event station_2 reached");
                ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("reached")));
            }
            else
            {
                _station_2.StateMachine.SendEvent(new ParamEvent<string>("reached"));
            }
        }
        
        /// <summary>
        /// reached_static is a separate event string from reached. What each one shows is decided
        /// by the station's state machine, not by anything in this method.
        /// </summary>
        public void station_2_reached_static()
        {
            Log.Info($"Sending event station_2 reached_static");
            ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("reached_static")));
        }
        
        /// <summary>
        /// Synchronous form of station_2_reached_static; with false, the event is sent on the
        /// calling thread and is not logged.
        /// </summary>
        public void station_2_reached_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event station_2 reached_static");
                ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("reached_static")));
            }
            else
            {
                _station_2.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
            }
        }
        
        /// <summary>
        /// Sends dis to _station_2 through MarshalAsync. The same literal is also sent by the other
        /// station methods and by the pumpkin_7 methods, each to its own field.
        /// </summary>
        public void station_2_dis()
        {
            Log.Info($"Sending event station_2 dis");
            ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        /// <summary>
        /// Synchronous form of station_2_dis.
        /// </summary>
        public void station_2_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event station_2 dis");
                ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// Same three-event set as station_2, targeting _station_1; this sends reached through
        /// MarshalAsync.
        /// </summary>
        public void station_1_reached()
        {
            Log.Info($"Sending event station_1 reached");
            ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("reached")));
        }
        
        /// <summary>
        /// Synchronous form of station_1_reached.
        /// </summary>
        public void station_1_reached_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event station_1 reached");
                ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("reached")));
            }
            else
            {
                _station_1.StateMachine.SendEvent(new ParamEvent<string>("reached"));
            }
        }
        
        /// <summary>
        /// Sends reached_static to _station_1 through MarshalAsync.
        /// </summary>
        public void station_1_reached_static()
        {
            Log.Info($"Sending event station_1 reached_static");
            ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("reached_static")));
        }
        
        /// <summary>
        /// Synchronous form of station_1_reached_static.
        /// </summary>
        public void station_1_reached_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event station_1 reached_static");
                ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("reached_static")));
            }
            else
            {
                _station_1.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
            }
        }
        
        /// <summary>
        /// Sends dis to _station_1 through MarshalAsync.
        /// </summary>
        public void station_1_dis()
        {
            Log.Info($"Sending event station_1 dis");
            ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        /// <summary>
        /// Synchronous form of station_1_dis.
        /// </summary>
        public void station_1_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event station_1 dis");
                ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// Sends reached to _station_0 through MarshalAsync. This is the lowest-numbered station in
        /// this set; the methods for it follow the same layout as the station_1 and station_2
        /// methods.
        /// </summary>
        public void station_0_reached()
        {
            Log.Info($"Sending event station_0 reached");
            ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("reached")));
        }
        
        /// <summary>
        /// Synchronous form of station_0_reached.
        /// </summary>
        public void station_0_reached_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event station_0 reached");
                ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("reached")));
            }
            else
            {
                _station_0.StateMachine.SendEvent(new ParamEvent<string>("reached"));
            }
        }
        
        /// <summary>
        /// Sends reached_static to _station_0 through MarshalAsync.
        /// </summary>
        public void station_0_reached_static()
        {
            Log.Info($"Sending event station_0 reached_static");
            ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("reached_static")));
        }
        
        /// <summary>
        /// Synchronous form of station_0_reached_static.
        /// </summary>
        public void station_0_reached_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event station_0 reached_static");
                ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("reached_static")));
            }
            else
            {
                _station_0.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
            }
        }
        
        /// <summary>
        /// Sends dis to _station_0 through MarshalAsync.
        /// </summary>
        public void station_0_dis()
        {
            Log.Info($"Sending event station_0 dis");
            ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        /// <summary>
        /// Synchronous form of station_0_dis; this is the last station method in this part of the
        /// class.
        /// </summary>
        public void station_0_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event station_0 dis");
                ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// The pumpkin_7 methods here send seven distinct strings to _pumpkin_7: miniGame_active,
        /// active_static, pumpkin_miniGame, miniGame_pumpkin, active, miniGame and dis. This one
        /// sends miniGame_active through MarshalAsync.
        /// </summary>
        public void pumpkin_7_miniGame_active()
        {
            Log.Info($"Sending event pumpkin_7 miniGame_active");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
        }
        
        /// <summary>
        /// Synchronous form of pumpkin_7_miniGame_active.
        /// </summary>
        public void pumpkin_7_miniGame_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pumpkin_7 miniGame_active");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
            }
            else
            {
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
            }
        }
        
        /// <summary>
        /// active_static and active are separate strings, both sent to _pumpkin_7; choosing between
        /// them is up to the caller.
        /// </summary>
        public void pumpkin_7_active_static()
        {
            Log.Info($"Sending event pumpkin_7 active_static");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        
        /// <summary>
        /// Synchronous form of pumpkin_7_active_static.
        /// </summary>
        public void pumpkin_7_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pumpkin_7 active_static");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else
            {
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        
        /// <summary>
        /// pumpkin_miniGame and miniGame_pumpkin contain the same words in opposite order and are
        /// different events. Calling the wrong one of the pair sends the other event string.
        /// </summary>
        public void pumpkin_7_pumpkin_miniGame()
        {
            Log.Info($"Sending event pumpkin_7 pumpkin_miniGame");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
        }
        
        /// <summary>
        /// Synchronous form of pumpkin_7_pumpkin_miniGame.
        /// </summary>
        public void pumpkin_7_pumpkin_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pumpkin_7 pumpkin_miniGame");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
            }
            else
            {
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
            }
        }
        
        /// <summary>
        /// Sends miniGame_pumpkin, the reversed-order partner of pumpkin_miniGame, through
        /// MarshalAsync.
        /// </summary>
        public void pumpkin_7_miniGame_pumpkin()
        {
            Log.Info($"Sending event pumpkin_7 miniGame_pumpkin");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
        }
        
        /// <summary>
        /// Synchronous form of pumpkin_7_miniGame_pumpkin.
        /// </summary>
        public void pumpkin_7_miniGame_pumpkin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pumpkin_7 miniGame_pumpkin");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
            }
            else
            {
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
            }
        }
        
        /// <summary>
        /// Sends active to _pumpkin_7 through MarshalAsync.
        /// </summary>
        public void pumpkin_7_active()
        {
            Log.Info($"Sending event pumpkin_7 active");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        
        /// <summary>
        /// Synchronous form of pumpkin_7_active.
        /// </summary>
        public void pumpkin_7_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pumpkin_7 active");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        
        /// <summary>
        /// Sends miniGame to _pumpkin_7 through MarshalAsync. This string is distinct from
        /// miniGame_active and from both two-part miniGame events.
        /// </summary>
        public void pumpkin_7_miniGame()
        {
            Log.Info($"Sending event pumpkin_7 miniGame");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
        }
        
        /// <summary>
        /// Synchronous form of pumpkin_7_miniGame.
        /// </summary>
        public void pumpkin_7_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pumpkin_7 miniGame");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
            }
            else
            {
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
            }
        }
        
        /// <summary>
        /// Sends dis to _pumpkin_7 through MarshalAsync.
        /// </summary>
        public void pumpkin_7_dis()
        {
            Log.Info($"Sending event pumpkin_7 dis");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        /// <summary>
        /// Synchronous form of pumpkin_7_dis.
        /// </summary>
        public void pumpkin_7_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pumpkin_7 dis");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// These events go to _pumpkin_7ghostTimerStates, a separate field from _pumpkin_7. No
        /// method here sends to both, so keeping the pumpkin and its ghost timer in step is left to
        /// the caller.
        /// </summary>
        public void pumpkin_7ghostTimerStates_timer_on()
        {
            Log.Info($"Sending event pumpkin_7ghostTimerStates timer_on");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
        }
        
        /// <summary>
        /// Synchronous form of pumpkin_7ghostTimerStates_timer_on.
        /// </summary>
        public void pumpkin_7ghostTimerStates_timer_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pumpkin_7ghostTimerStates timer_on");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
            }
            else
            {
                _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
            }
        }
        
        /// <summary>
        /// Sends timer_anim to the ghost timer through MarshalAsync. The timer's events are
        /// timer_on, timer_anim and timer_off.
        /// </summary>
        public void pumpkin_7ghostTimerStates_timer_anim()
        {
            Log.Info($"Sending event pumpkin_7ghostTimerStates timer_anim");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
        }
        
        /// <summary>
        /// Synchronous form of pumpkin_7ghostTimerStates_timer_anim.
        /// </summary>
        public void pumpkin_7ghostTimerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pumpkin_7ghostTimerStates timer_anim");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
            }
            else
            {
                _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
            }
        }
        
        /// <summary>
        /// Sends timer_off to the ghost timer through MarshalAsync.
        /// </summary>
        public void pumpkin_7ghostTimerStates_timer_off()
        {
            Log.Info($"Sending event pumpkin_7ghostTimerStates timer_off");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
        }
        
        /// <summary>
        /// Synchronous form of pumpkin_7ghostTimerStates_timer_off.
        /// </summary>
        public void pumpkin_7ghostTimerStates_timer_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pumpkin_7ghostTimerStates timer_off");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
            }
            else
            {
                _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
            }
        }
        
        /// <summary>
        /// Ghost light events go to _pumpkin_7ghostLightStates, which is separate from both
        /// _pumpkin_7 and the ghost timer field. This method sends light_hide through MarshalAsync.
        /// </summary>
        public void pumpkin_7ghostLightStates_light_hide()
        {
            Log.Info($"Sending event pumpkin_7ghostLightStates light_hide");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
        }
        
        /// <summary>
        /// Synchronous form of pumpkin_7ghostLightStates_light_hide.
        /// </summary>
        public void pumpkin_7ghostLightStates_light_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pumpkin_7ghostLightStates light_hide");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
            }
            else
            {
                _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }
        
        /// <summary>
        /// Sends light_show through MarshalAsync. light_hide and light_off are two different
        /// strings, so hiding the light and turning it off are separate events for its state
        /// machine.
        /// </summary>
        public void pumpkin_7ghostLightStates_light_show()
        {
            Log.Info($"Sending event pumpkin_7ghostLightStates light_show");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
        }
        
        /// <summary>
        /// Synchronous form of pumpkin_7ghostLightStates_light_show.
        /// </summary>
        public void pumpkin_7ghostLightStates_light_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pumpkin_7ghostLightStates light_show");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
            }
            else
            {
                _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }
        
        /// <summary>
        /// Sends light_off to the ghost light through MarshalAsync.
        /// </summary>
        public void pumpkin_7ghostLightStates_light_off()
        {
            Log.Info($"Sending event pumpkin_7ghostLightStates light_off");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
        }
        
        /// <summary>
        /// Synchronous form of pumpkin_7ghostLightStates_light_off.
        /// </summary>
        public void pumpkin_7ghostLightStates_light_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pumpkin_7ghostLightStates light_off");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
            }
            else
            {
                _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
            }
        }
        
        /// <summary>
        /// The pumpkin_6 methods use the same event strings as their pumpkin_7 namesakes but read
        /// _pumpkin_6. Copying a pumpkin_7 call and changing only the method prefix is enough to
        /// target this pumpkin instead.
        /// </summary>
        public void pumpkin_6_miniGame_active()
        {
            Log.Info($"Sending event pumpkin_6 miniGame_active");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
        }
        
        /// <summary>
        /// Synchronous form of pumpkin_6_miniGame_active.
        /// </summary>
        public void pumpkin_6_miniGame_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pumpkin_6 miniGame_active");
                ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
            }
        }
        
        /// <summary>
        /// Sends active_static to _pumpkin_6 through MarshalAsync.
        /// </summary>
        public void pumpkin_6_active_static()
        {
            Log.Info($"Sending event pumpkin_6 active_static");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        
        /// <summary>
        /// Synchronous form of pumpkin_6_active_static.
        /// </summary>
        public void pumpkin_6_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pumpkin_6 active_static");
                ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        
        /// <summary>
        /// Sends pumpkin_miniGame to _pumpkin_6 through MarshalAsync. Its reversed-order partner,
        /// miniGame_pumpkin, is a different event.
        /// </summary>
        public void pumpkin_6_pumpkin_miniGame()
        {
            Log.Info($"Sending event pumpkin_6 pumpkin_miniGame");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
        }
        
        /// <summary>
        /// Synchronous form of pumpkin_6_pumpkin_miniGame. As with every _Sync method, marshal true
        /// logs and uses Marshal, while false sends directly with no log.
        /// </summary>
        public void pumpkin_6_pumpkin_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pumpkin_6 pumpkin_miniGame");
                ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
            }
        }
    }
}

#pragma warning restore 1591
