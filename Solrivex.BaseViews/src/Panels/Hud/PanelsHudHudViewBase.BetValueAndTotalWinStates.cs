/*
 * Forwards fixed string events to the state machines of seven child components of this HUD node,
 * one public method per component and event. Each event has a queued form that logs and hands a
 * delegate to ContextMarshaller.MarshalAsync with Game as the context, and most also have a _Sync
 * form. The _Sync form either goes through ContextMarshaller.Marshal or, when marshal is false,
 * calls SendEvent directly on the caller's thread. Every method builds a new ParamEvent<string>
 * whose literal text is the only thing that picks the event. The component fields themselves are
 * set up outside this part of the class, so every method relies on them being assigned before it
 * runs.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System.Runtime.CompilerServices;

namespace Solrivex.BaseViews.Panels.Hud
{
    public partial class PanelsHudHudViewBase : Node
    {
        #region maxbetPlusBtn Events Wrapper Methods
        /// <summary>
        /// Logs first, then queues the send on the Game context. The log line is written on the
        /// caller's thread when the request is queued, so it can appear before the state machine
        /// has actually received the event.
        /// </summary>
        public void maxbetPlusBtn_reset()
        {
            Log.Info($"Sending event maxbetPlusBtn reset");
            // The lambda captures this rather than the component, so _maxbetPlusBtn is read when
            // the marshaller runs the delegate. It is not read at queue time, and if the field is
            // reassigned in between, the newer component receives the event.
            ContextMarshaller.MarshalAsync(Game, (() => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("reset"))));
        }

        /// <summary>
        /// marshal defaults to true, so a call with no argument goes through
        /// ContextMarshaller.Marshal. Passing false skips both the marshaller and the log line.
        /// </summary>
        public void maxbetPlusBtn_reset_Sync(bool marshal = true)
        {
            // Only this branch logs. A caller that passes false leaves no "Sending event" trace,
            // so log-based diagnosis misses those sends.
            if (marshal)
            {
                Log.Info($"Sending event maxbetPlusBtn reset");
                ContextMarshaller.Marshal(Game, (() => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("reset"))));
            }
            else
            {
                // Runs on whatever thread called the method. The caller must already be in the
                // context that Game represents, or the state machine is touched outside it.
                _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("reset"));
            }
        }
        #endregion

        #region MaxBetPlusIndicator Events Wrapper Methods
        /// <summary>
        /// Same pattern as the button wrapper, aimed at _maxBetPlusIndicator with "indicatorShow".
        /// Its counterpart "indicatorHide" is a separate event string, and nothing here keeps the
        /// two in step or checks which was sent last.
        /// </summary>
        public void MaxBetPlusIndicator_indicatorShow()
        {
            Log.Info($"Sending event MaxBetPlusIndicator indicatorShow");
            ContextMarshaller.MarshalAsync(Game, (() => _maxBetPlusIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow"))));
        }

        /// <summary>
        /// Uses Marshal instead of MarshalAsync when marshal is true. Whether that waits for the
        /// send is up to ContextMarshaller, not this method.
        /// </summary>
        public void MaxBetPlusIndicator_indicatorShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event MaxBetPlusIndicator indicatorShow");
                ContextMarshaller.Marshal(Game, (() => _maxBetPlusIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow"))));
            }
            else
            {
                _maxBetPlusIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow"));
            }
        }

        /// <summary>
        /// Queues "indicatorHide". Because show and hide are queued independently, the order in
        /// which callers invoke them is the order the marshaller receives them; any reordering
        /// would come from the marshaller, not from this code.
        /// </summary>
        public void MaxBetPlusIndicator_indicatorHide()
        {
            Log.Info($"Sending event MaxBetPlusIndicator indicatorHide");
            ContextMarshaller.MarshalAsync(Game, (() => _maxBetPlusIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide"))));
        }

        /// <summary>
        /// With marshal false this sends "indicatorHide" immediately and unlogged. Mixing this with
        /// the queued show call can deliver the two in a different order than they were called.
        /// </summary>
        public void MaxBetPlusIndicator_indicatorHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event MaxBetPlusIndicator indicatorHide");
                ContextMarshaller.Marshal(Game, (() => _maxBetPlusIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide"))));
            }
            else
            {
                _maxBetPlusIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide"));
            }
        }
        #endregion

        #region ValueBetUp Events Wrapper Methods
        /// <summary>
        /// First of six ValueBetUp wrappers, all aimed at the same _valueBetUp state machine. This
        /// one sends "up_extra".
        /// </summary>
        public void ValueBetUp_up_extra()
        {
            Log.Info($"Sending event ValueBetUp up_extra");
            ContextMarshaller.MarshalAsync(Game, (() => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("up_extra"))));
        }

        /// <summary>
        /// Direct and marshalled paths send an identical new ParamEvent. The only differences are
        /// the thread the send happens on and whether a log line is written.
        /// </summary>
        public void ValueBetUp_up_extra_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event ValueBetUp up_extra");
                ContextMarshaller.Marshal(Game, (() => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("up_extra"))));
            }
            else
            {
                _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("up_extra"));
            }
        }

        /// <summary>
        /// Sends "dis_extra" to _valueBetUp. The event text is hard-coded in three places in each
        /// method pair (log, marshalled send, direct send), so changing an event name means editing
        /// all of them.
        /// </summary>
        public void ValueBetUp_dis_extra()
        {
            Log.Info($"Sending event ValueBetUp dis_extra");
            ContextMarshaller.MarshalAsync(Game, (() => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("dis_extra"))));
        }

        /// <summary>
        /// Mirrors ValueBetUp_dis_extra with a choice of marshalled or direct delivery.
        /// </summary>
        public void ValueBetUp_dis_extra_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event ValueBetUp dis_extra");
                ContextMarshaller.Marshal(Game, (() => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("dis_extra"))));
            }
            else
            {
                _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("dis_extra"));
            }
        }

        /// <summary>
        /// Queues the plain "dis" event. It is distinct from "dis_extra"; the state machine sees
        /// two unrelated strings.
        /// </summary>
        public void ValueBetUp_dis()
        {
            Log.Info($"Sending event ValueBetUp dis");
            ContextMarshaller.MarshalAsync(Game, (() => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("dis"))));
        }

        /// <summary>
        /// With marshal false the send happens immediately, so any handlers it triggers run before
        /// this method returns.
        /// </summary>
        public void ValueBetUp_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event ValueBetUp dis");
                ContextMarshaller.Marshal(Game, (() => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("dis"))));
            }
            else
            {
                _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Queues "up" for _valueBetUp. A fresh ParamEvent is allocated on every call, including
        /// calls repeated quickly, so duplicates reach the state machine as separate events.
        /// </summary>
        public void ValueBetUp_up()
        {
            Log.Info($"Sending event ValueBetUp up");
            ContextMarshaller.MarshalAsync(Game, (() => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("up"))));
        }

        /// <summary>
        /// Same three-way shape: log plus Marshal, or a silent direct send.
        /// </summary>
        public void ValueBetUp_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event ValueBetUp up");
                ContextMarshaller.Marshal(Game, (() => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("up"))));
            }
            else
            {
                _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play". The log text and the event text are written separately in
        /// each method, so they match only because both literals are kept identical.
        /// </summary>
        public void ValueBetUp_click_sound_play()
        {
            Log.Info($"Sending event ValueBetUp click_sound_play");
            ContextMarshaller.MarshalAsync(Game, (() => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))));
        }

        /// <summary>
        /// A direct send here triggers the state machine's reaction to "click_sound_play" on the
        /// caller's thread.
        /// </summary>
        public void ValueBetUp_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event ValueBetUp click_sound_play");
                ContextMarshaller.Marshal(Game, (() => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))));
            }
            else
            {
                _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for _valueBetUp through the same captured-this lambda, so
        /// the field is read when the delegate runs.
        /// </summary>
        public void ValueBetUp_click_sound_default()
        {
            Log.Info($"Sending event ValueBetUp click_sound_default");
            ContextMarshaller.MarshalAsync(Game, (() => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))));
        }

        /// <summary>
        /// Last ValueBetUp wrapper. The marshal flag works exactly as in the others.
        /// </summary>
        public void ValueBetUp_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event ValueBetUp click_sound_default");
                ContextMarshaller.Marshal(Game, (() => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))));
            }
            else
            {
                _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        #endregion

        #region ValueBetDown Events Wrapper Methods
        /// <summary>
        /// First of six ValueBetDown wrappers. Each uses the same event strings as the ValueBetUp
        /// group but targets _valueBetDown, so only the field differs between the two groups.
        /// </summary>
        public void ValueBetDown_up_extra()
        {
            Log.Info($"Sending event ValueBetDown up_extra");
            ContextMarshaller.MarshalAsync(Game, (() => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("up_extra"))));
        }

        /// <summary>
        /// A copy-paste error between this group and ValueBetUp would still compile, since both
        /// fields expose StateMachine. The field named inside the lambda is what decides the
        /// receiver.
        /// </summary>
        public void ValueBetDown_up_extra_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event ValueBetDown up_extra");
                ContextMarshaller.Marshal(Game, (() => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("up_extra"))));
            }
            else
            {
                _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("up_extra"));
            }
        }

        /// <summary>
        /// Queues "dis_extra" for _valueBetDown, read from the field when the delegate executes.
        /// </summary>
        public void ValueBetDown_dis_extra()
        {
            Log.Info($"Sending event ValueBetDown dis_extra");
            ContextMarshaller.MarshalAsync(Game, (() => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("dis_extra"))));
        }

        /// <summary>
        /// Identical branching to the other _Sync methods. Only the marshalled branch logs.
        /// </summary>
        public void ValueBetDown_dis_extra_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event ValueBetDown dis_extra");
                ContextMarshaller.Marshal(Game, (() => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("dis_extra"))));
            }
            else
            {
                _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("dis_extra"));
            }
        }

        /// <summary>
        /// Queues "dis" for _valueBetDown.
        /// </summary>
        public void ValueBetDown_dis()
        {
            Log.Info($"Sending event ValueBetDown dis");
            ContextMarshaller.MarshalAsync(Game, (() => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("dis"))));
        }

        /// <summary>
        /// With marshal false, _valueBetDown must already be set and usable on the calling thread.
        /// </summary>
        public void ValueBetDown_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event ValueBetDown dis");
                ContextMarshaller.Marshal(Game, (() => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("dis"))));
            }
            else
            {
                _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Queues "up" for _valueBetDown.
        /// </summary>
        public void ValueBetDown_up()
        {
            Log.Info($"Sending event ValueBetDown up");
            ContextMarshaller.MarshalAsync(Game, (() => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("up"))));
        }

        /// <summary>
        /// Marshalled or direct send of "up" to _valueBetDown.
        /// </summary>
        public void ValueBetDown_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event ValueBetDown up");
                ContextMarshaller.Marshal(Game, (() => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("up"))));
            }
            else
            {
                _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play" for _valueBetDown.
        /// </summary>
        public void ValueBetDown_click_sound_play()
        {
            Log.Info($"Sending event ValueBetDown click_sound_play");
            ContextMarshaller.MarshalAsync(Game, (() => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))));
        }

        /// <summary>
        /// Direct branch sends "click_sound_play" without a log entry.
        /// </summary>
        public void ValueBetDown_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event ValueBetDown click_sound_play");
                ContextMarshaller.Marshal(Game, (() => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))));
            }
            else
            {
                _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for _valueBetDown.
        /// </summary>
        public void ValueBetDown_click_sound_default()
        {
            Log.Info($"Sending event ValueBetDown click_sound_default");
            ContextMarshaller.MarshalAsync(Game, (() => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))));
        }

        /// <summary>
        /// Last ValueBetDown wrapper, with the same marshal handling as the rest.
        /// </summary>
        public void ValueBetDown_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event ValueBetDown click_sound_default");
                ContextMarshaller.Marshal(Game, (() => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))));
            }
            else
            {
                _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        #endregion

        #region TotalWinStates Events Wrapper Methods
        /// <summary>
        /// Start of seven TotalWinStates wrappers, all aimed at _totalWinStates. This one queues
        /// "ways_count".
        /// </summary>
        public void TotalWinStates_ways_count()
        {
            Log.Info($"Sending event TotalWinStates ways_count");
            ContextMarshaller.MarshalAsync(Game, (() => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("ways_count"))));
        }

        /// <summary>
        /// As elsewhere, marshal true logs and goes through Marshal, while false sends at once on
        /// the caller's thread.
        /// </summary>
        public void TotalWinStates_ways_count_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event TotalWinStates ways_count");
                ContextMarshaller.Marshal(Game, (() => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("ways_count"))));
            }
            else
            {
                _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("ways_count"));
            }
        }

        /// <summary>
        /// Queues "feature" for _totalWinStates.
        /// </summary>
        public void TotalWinStates_feature()
        {
            Log.Info($"Sending event TotalWinStates feature");
            ContextMarshaller.MarshalAsync(Game, (() => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("feature"))));
        }

        /// <summary>
        /// Marshalled or direct "feature" send.
        /// </summary>
        public void TotalWinStates_feature_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event TotalWinStates feature");
                ContextMarshaller.Marshal(Game, (() => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("feature"))));
            }
            else
            {
                _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("feature"));
            }
        }

        /// <summary>
        /// Queues "total_win_fs". This is a different string from "total_win", so the two reach the
        /// state machine as separate events.
        /// </summary>
        public void TotalWinStates_total_win_fs()
        {
            Log.Info($"Sending event TotalWinStates total_win_fs");
            ContextMarshaller.MarshalAsync(Game, (() => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win_fs"))));
        }

        /// <summary>
        /// Same branching for "total_win_fs".
        /// </summary>
        public void TotalWinStates_total_win_fs_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event TotalWinStates total_win_fs");
                ContextMarshaller.Marshal(Game, (() => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win_fs"))));
            }
            else
            {
                _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win_fs"));
            }
        }

        /// <summary>
        /// Queues "add_win". Each call is one separate event; calling it twice queues two sends.
        /// </summary>
        public void TotalWinStates_add_win()
        {
            Log.Info($"Sending event TotalWinStates add_win");
            ContextMarshaller.MarshalAsync(Game, (() => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("add_win"))));
        }

        /// <summary>
        /// The direct branch of "add_win" runs the state machine's handling before returning.
        /// </summary>
        public void TotalWinStates_add_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event TotalWinStates add_win");
                ContextMarshaller.Marshal(Game, (() => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("add_win"))));
            }
            else
            {
                _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("add_win"));
            }
        }

        /// <summary>
        /// Queues "lines_count" for _totalWinStates.
        /// </summary>
        public void TotalWinStates_lines_count()
        {
            Log.Info($"Sending event TotalWinStates lines_count");
            ContextMarshaller.MarshalAsync(Game, (() => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("lines_count"))));
        }

        /// <summary>
        /// Marshalled or direct "lines_count" send.
        /// </summary>
        public void TotalWinStates_lines_count_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event TotalWinStates lines_count");
                ContextMarshaller.Marshal(Game, (() => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("lines_count"))));
            }
            else
            {
                _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("lines_count"));
            }
        }

        /// <summary>
        /// Queues "match" for _totalWinStates.
        /// </summary>
        public void TotalWinStates_match()
        {
            Log.Info($"Sending event TotalWinStates match");
            ContextMarshaller.MarshalAsync(Game, (() => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("match"))));
        }

        /// <summary>
        /// Same marshal handling for "match".
        /// </summary>
        public void TotalWinStates_match_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event TotalWinStates match");
                ContextMarshaller.Marshal(Game, (() => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("match"))));
            }
            else
            {
                _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("match"));
            }
        }

        /// <summary>
        /// Queues "total_win" for _totalWinStates.
        /// </summary>
        public void TotalWinStates_total_win()
        {
            Log.Info($"Sending event TotalWinStates total_win");
            ContextMarshaller.MarshalAsync(Game, (() => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win"))));
        }

        /// <summary>
        /// Last TotalWinStates wrapper. A silent direct send happens when marshal is false.
        /// </summary>
        public void TotalWinStates_total_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event TotalWinStates total_win");
                ContextMarshaller.Marshal(Game, (() => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win"))));
            }
            else
            {
                _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win"));
            }
        }
        #endregion

        #region totalbet_txt Events Wrapper Methods
        /// <summary>
        /// Start of eight totalbet_txt wrappers, all sending to _totalbet_txt. This one queues
        /// "max_bet".
        /// </summary>
        public void totalbet_txt_max_bet()
        {
            Log.Info($"Sending event totalbet_txt max_bet");
            ContextMarshaller.MarshalAsync(Game, (() => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("max_bet"))));
        }

        /// <summary>
        /// Marshalled or direct "max_bet" send.
        /// </summary>
        public void totalbet_txt_max_bet_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event totalbet_txt max_bet");
                ContextMarshaller.Marshal(Game, (() => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("max_bet"))));
            }
            else
            {
                _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("max_bet"));
            }
        }

        /// <summary>
        /// Queues "free_spins" for _totalbet_txt.
        /// </summary>
        public void totalbet_txt_free_spins()
        {
            Log.Info($"Sending event totalbet_txt free_spins");
            ContextMarshaller.MarshalAsync(Game, (() => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("free_spins"))));
        }

        /// <summary>
        /// Same branching for "free_spins".
        /// </summary>
        public void totalbet_txt_free_spins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event totalbet_txt free_spins");
                ContextMarshaller.Marshal(Game, (() => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("free_spins"))));
            }
            else
            {
                _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("free_spins"));
            }
        }

        /// <summary>
        /// Queues "extraBet". Event strings in this group are camelCase in some methods and
        /// snake_case in others, and each must be kept exactly as written.
        /// </summary>
        public void totalbet_txt_extraBet()
        {
            Log.Info($"Sending event totalbet_txt extraBet");
            ContextMarshaller.MarshalAsync(Game, (() => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("extraBet"))));
        }

        /// <summary>
        /// Marshalled or direct "extraBet" send.
        /// </summary>
        public void totalbet_txt_extraBet_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event totalbet_txt extraBet");
                ContextMarshaller.Marshal(Game, (() => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("extraBet"))));
            }
            else
            {
                _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("extraBet"));
            }
        }

        /// <summary>
        /// Queues "extraBetAlpha", a separate string from "extraBet".
        /// </summary>
        public void totalbet_txt_extraBetAlpha()
        {
            Log.Info($"Sending event totalbet_txt extraBetAlpha");
            ContextMarshaller.MarshalAsync(Game, (() => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("extraBetAlpha"))));
        }

        /// <summary>
        /// Same branching for "extraBetAlpha".
        /// </summary>
        public void totalbet_txt_extraBetAlpha_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event totalbet_txt extraBetAlpha");
                ContextMarshaller.Marshal(Game, (() => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("extraBetAlpha"))));
            }
            else
            {
                _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("extraBetAlpha"));
            }
        }

        /// <summary>
        /// Queues "respin" for _totalbet_txt.
        /// </summary>
        public void totalbet_txt_respin()
        {
            Log.Info($"Sending event totalbet_txt respin");
            ContextMarshaller.MarshalAsync(Game, (() => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("respin"))));
        }

        /// <summary>
        /// Marshalled or direct "respin" send.
        /// </summary>
        public void totalbet_txt_respin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event totalbet_txt respin");
                ContextMarshaller.Marshal(Game, (() => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("respin"))));
            }
            else
            {
                _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("respin"));
            }
        }

        /// <summary>
        /// Queues "max_bet_plus", a separate event from "max_bet" even though the names share a
        /// prefix.
        /// </summary>
        public void totalbet_txt_max_bet_plus()
        {
            Log.Info($"Sending event totalbet_txt max_bet_plus");
            ContextMarshaller.MarshalAsync(Game, (() => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("max_bet_plus"))));
        }

        /// <summary>
        /// Same branching for "max_bet_plus".
        /// </summary>
        public void totalbet_txt_max_bet_plus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event totalbet_txt max_bet_plus");
                ContextMarshaller.Marshal(Game, (() => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("max_bet_plus"))));
            }
            else
            {
                _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("max_bet_plus"));
            }
        }

        /// <summary>
        /// Queues "xtreme_bet" for _totalbet_txt.
        /// </summary>
        public void totalbet_txt_xtreme_bet()
        {
            Log.Info($"Sending event totalbet_txt xtreme_bet");
            ContextMarshaller.MarshalAsync(Game, (() => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("xtreme_bet"))));
        }

        /// <summary>
        /// Marshalled or direct "xtreme_bet" send.
        /// </summary>
        public void totalbet_txt_xtreme_bet_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event totalbet_txt xtreme_bet");
                ContextMarshaller.Marshal(Game, (() => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("xtreme_bet"))));
            }
            else
            {
                _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("xtreme_bet"));
            }
        }

        /// <summary>
        /// Queues "total_bet" for _totalbet_txt.
        /// </summary>
        public void totalbet_txt_total_bet()
        {
            Log.Info($"Sending event totalbet_txt total_bet");
            ContextMarshaller.MarshalAsync(Game, (() => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("total_bet"))));
        }

        /// <summary>
        /// Last _Sync method here. It follows the same rule: log only when marshalled.
        /// </summary>
        public void totalbet_txt_total_bet_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event totalbet_txt total_bet");
                ContextMarshaller.Marshal(Game, (() => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("total_bet"))));
            }
            else
            {
                _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("total_bet"));
            }
        }
        #endregion

        #region PayTableBtn Events Wrapper Methods
        /// <summary>
        /// PayTableBtn has only the queued form in this file, so any caller needing the direct or
        /// Marshal path for "show" must use something other than this method.
        /// </summary>
        public void PayTableBtn_show()
        {
            Log.Info($"Sending event PayTableBtn show");
            // Captures this, so _payTableBtn is read when the marshaller runs the delegate on the
            // Game context.
            ContextMarshaller.MarshalAsync(Game, (() => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("show"))));
        }
        #endregion

    }
}
