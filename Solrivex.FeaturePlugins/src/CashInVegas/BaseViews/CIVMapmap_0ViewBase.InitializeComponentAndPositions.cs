/*
 * Binds named scene nodes into fields and sends string events to the state machine of the
 * challengePositionStates node. InitializeComponent looks each node up by name beneath an
 * already-found parent, throwing ViewVerificationException at the first one missing, then
 * subscribes the chip button's Clicked handler. Every event method dereferences
 * _challengePositionStates, so InitializeComponent must complete first. Events come in pairs: a
 * plain method that logs and hands the send to ContextMarshaller.MarshalAsync with Game, and a
 * _Sync method that logs and uses ContextMarshaller.Marshal, or, when marshal is false, sends
 * directly without logging.
 */
using Autofac;
using System.Runtime.CompilerServices;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using ReelEngine;
using Pulse.Json;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    public partial class CIVMapmap_0ViewBase : Node
    {
        /// <summary>
        /// Lookups run parent before child. Chip holders and challengeChipAnimStates are searched
        /// under _challengePositionStates, timer states and indicator under the anim states, and
        /// the chip timer under the timer states, so moving a lookup above its parent would
        /// dereference null. Several children share a name, such as "value" under
        /// indicatorChallenge and each station, or "progressAnticipation" under each progress bar,
        /// so each is searched under its own parent to bind the right node. A throw leaves later
        /// fields unset and no click handler attached, because subscribing is the last statement.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _challengePositionStates = _root.BfSearch<Node>("challengePositionStates");
            if (_challengePositionStates == null) throw new ViewVerificationException("Can not find field _challengePositionStates");
            _chipHolder_16 = _challengePositionStates.BfSearch<Node>("chipHolder_16");
            if (_chipHolder_16 == null) throw new ViewVerificationException("Can not find field _chipHolder_16");
            _chipHolder_15 = _challengePositionStates.BfSearch<Node>("chipHolder_15");
            if (_chipHolder_15 == null) throw new ViewVerificationException("Can not find field _chipHolder_15");
            _chipHolder_14 = _challengePositionStates.BfSearch<Node>("chipHolder_14");
            if (_chipHolder_14 == null) throw new ViewVerificationException("Can not find field _chipHolder_14");
            _chipHolder_13 = _challengePositionStates.BfSearch<Node>("chipHolder_13");
            if (_chipHolder_13 == null) throw new ViewVerificationException("Can not find field _chipHolder_13");
            _chipHolder_12 = _challengePositionStates.BfSearch<Node>("chipHolder_12");
            if (_chipHolder_12 == null) throw new ViewVerificationException("Can not find field _chipHolder_12");
            _chipHolder_11 = _challengePositionStates.BfSearch<Node>("chipHolder_11");
            if (_chipHolder_11 == null) throw new ViewVerificationException("Can not find field _chipHolder_11");
            _chipHolder_10 = _challengePositionStates.BfSearch<Node>("chipHolder_10");
            if (_chipHolder_10 == null) throw new ViewVerificationException("Can not find field _chipHolder_10");
            _chipHolder_9 = _challengePositionStates.BfSearch<Node>("chipHolder_9");
            if (_chipHolder_9 == null) throw new ViewVerificationException("Can not find field _chipHolder_9");
            _chipHolder_8 = _challengePositionStates.BfSearch<Node>("chipHolder_8");
            if (_chipHolder_8 == null) throw new ViewVerificationException("Can not find field _chipHolder_8");
            _chipHolder_7 = _challengePositionStates.BfSearch<Node>("chipHolder_7");
            if (_chipHolder_7 == null) throw new ViewVerificationException("Can not find field _chipHolder_7");
            _chipHolder_6 = _challengePositionStates.BfSearch<Node>("chipHolder_6");
            if (_chipHolder_6 == null) throw new ViewVerificationException("Can not find field _chipHolder_6");
            _chipHolder_5 = _challengePositionStates.BfSearch<Node>("chipHolder_5");
            if (_chipHolder_5 == null) throw new ViewVerificationException("Can not find field _chipHolder_5");
            _chipHolder_4 = _challengePositionStates.BfSearch<Node>("chipHolder_4");
            if (_chipHolder_4 == null) throw new ViewVerificationException("Can not find field _chipHolder_4");
            _chipHolder_3 = _challengePositionStates.BfSearch<Node>("chipHolder_3");
            if (_chipHolder_3 == null) throw new ViewVerificationException("Can not find field _chipHolder_3");
            _chipHolder_2 = _challengePositionStates.BfSearch<Node>("chipHolder_2");
            if (_chipHolder_2 == null) throw new ViewVerificationException("Can not find field _chipHolder_2");
            _chipHolder_1 = _challengePositionStates.BfSearch<Node>("chipHolder_1");
            if (_chipHolder_1 == null) throw new ViewVerificationException("Can not find field _chipHolder_1");
            _challengeChipAnimStates = _challengePositionStates.BfSearch<ButtonNode>("challengeChipAnimStates");
            if (_challengeChipAnimStates == null) throw new ViewVerificationException("Can not find field _challengeChipAnimStates");
            _challengeTimerStates = _challengeChipAnimStates.BfSearch<Node>("challengeTimerStates");
            if (_challengeTimerStates == null) throw new ViewVerificationException("Can not find field _challengeTimerStates");
            _chipChallengeTimer = _challengeTimerStates.BfSearch<BitmapTextNode>("chipChallengeTimer");
            if (_chipChallengeTimer == null) throw new ViewVerificationException("Can not find field _chipChallengeTimer");
            _indicatorChallenge = _challengeChipAnimStates.BfSearch<Node>("indicatorChallenge");
            if (_indicatorChallenge == null) throw new ViewVerificationException("Can not find field _indicatorChallenge");
            _indicatorChallengevalue = _indicatorChallenge.BfSearch<BitmapTextNode>("value");
            if (_indicatorChallengevalue == null) throw new ViewVerificationException("Can not find field _indicatorChallengevalue");
            _chip_type = _challengeChipAnimStates.BfSearch<ColorCorrectionNode>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
            _station_0 = _root.BfSearch<Node>("station_0");
            if (_station_0 == null) throw new ViewVerificationException("Can not find field _station_0");
            _station_0value = _station_0.BfSearch<BitmapTextNode>("value");
            if (_station_0value == null) throw new ViewVerificationException("Can not find field _station_0value");
            _station_1 = _root.BfSearch<Node>("station_1");
            if (_station_1 == null) throw new ViewVerificationException("Can not find field _station_1");
            _station_1value = _station_1.BfSearch<BitmapTextNode>("value");
            if (_station_1value == null) throw new ViewVerificationException("Can not find field _station_1value");
            _station_2 = _root.BfSearch<Node>("station_2");
            if (_station_2 == null) throw new ViewVerificationException("Can not find field _station_2");
            _station_2value = _station_2.BfSearch<BitmapTextNode>("value");
            if (_station_2value == null) throw new ViewVerificationException("Can not find field _station_2value");
            _station_3 = _root.BfSearch<Node>("station_3");
            if (_station_3 == null) throw new ViewVerificationException("Can not find field _station_3");
            _station_3value = _station_3.BfSearch<BitmapTextNode>("value");
            if (_station_3value == null) throw new ViewVerificationException("Can not find field _station_3value");
            _coin_10 = _root.BfSearch<Node>("coin_10");
            if (_coin_10 == null) throw new ViewVerificationException("Can not find field _coin_10");
            _coin_12 = _root.BfSearch<Node>("coin_12");
            if (_coin_12 == null) throw new ViewVerificationException("Can not find field _coin_12");
            _coin_11 = _root.BfSearch<Node>("coin_11");
            if (_coin_11 == null) throw new ViewVerificationException("Can not find field _coin_11");
            _coin_9 = _root.BfSearch<Node>("coin_9");
            if (_coin_9 == null) throw new ViewVerificationException("Can not find field _coin_9");
            _coin_8 = _root.BfSearch<Node>("coin_8");
            if (_coin_8 == null) throw new ViewVerificationException("Can not find field _coin_8");
            _coin_7 = _root.BfSearch<Node>("coin_7");
            if (_coin_7 == null) throw new ViewVerificationException("Can not find field _coin_7");
            _coin_6 = _root.BfSearch<Node>("coin_6");
            if (_coin_6 == null) throw new ViewVerificationException("Can not find field _coin_6");
            _coin_5 = _root.BfSearch<Node>("coin_5");
            if (_coin_5 == null) throw new ViewVerificationException("Can not find field _coin_5");
            _coin_4 = _root.BfSearch<Node>("coin_4");
            if (_coin_4 == null) throw new ViewVerificationException("Can not find field _coin_4");
            _coin_3 = _root.BfSearch<Node>("coin_3");
            if (_coin_3 == null) throw new ViewVerificationException("Can not find field _coin_3");
            _coin_2 = _root.BfSearch<Node>("coin_2");
            if (_coin_2 == null) throw new ViewVerificationException("Can not find field _coin_2");
            _coin_1 = _root.BfSearch<Node>("coin_1");
            if (_coin_1 == null) throw new ViewVerificationException("Can not find field _coin_1");
            _coin_0 = _root.BfSearch<Node>("coin_0");
            if (_coin_0 == null) throw new ViewVerificationException("Can not find field _coin_0");
            _progress_16 = _root.BfSearch<ProgressBarNode>("progress_16");
            if (_progress_16 == null) throw new ViewVerificationException("Can not find field _progress_16");
            _progress_16progressAnticipation = _progress_16.BfSearch<Node>("progressAnticipation");
            if (_progress_16progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_16progressAnticipation");
            _progress_15 = _root.BfSearch<ProgressBarNode>("progress_15");
            if (_progress_15 == null) throw new ViewVerificationException("Can not find field _progress_15");
            _progress_15progressAnticipation = _progress_15.BfSearch<Node>("progressAnticipation");
            if (_progress_15progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_15progressAnticipation");
            _progress_14 = _root.BfSearch<ProgressBarNode>("progress_14");
            if (_progress_14 == null) throw new ViewVerificationException("Can not find field _progress_14");
            _progress_14progressAnticipation = _progress_14.BfSearch<Node>("progressAnticipation");
            if (_progress_14progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_14progressAnticipation");
            _progress_13 = _root.BfSearch<ProgressBarNode>("progress_13");
            if (_progress_13 == null) throw new ViewVerificationException("Can not find field _progress_13");
            _progress_13progressAnticipation = _progress_13.BfSearch<Node>("progressAnticipation");
            if (_progress_13progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_13progressAnticipation");
            _progress_12 = _root.BfSearch<ProgressBarNode>("progress_12");
            if (_progress_12 == null) throw new ViewVerificationException("Can not find field _progress_12");
            _progress_12progressAnticipation = _progress_12.BfSearch<Node>("progressAnticipation");
            if (_progress_12progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_12progressAnticipation");
            _progress_11 = _root.BfSearch<ProgressBarNode>("progress_11");
            if (_progress_11 == null) throw new ViewVerificationException("Can not find field _progress_11");
            _progress_11progressAnticipation = _progress_11.BfSearch<Node>("progressAnticipation");
            if (_progress_11progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_11progressAnticipation");
            _progress_10 = _root.BfSearch<ProgressBarNode>("progress_10");
            if (_progress_10 == null) throw new ViewVerificationException("Can not find field _progress_10");
            _progress_10progressAnticipation = _progress_10.BfSearch<Node>("progressAnticipation");
            if (_progress_10progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_10progressAnticipation");
            _progress_9 = _root.BfSearch<ProgressBarNode>("progress_9");
            if (_progress_9 == null) throw new ViewVerificationException("Can not find field _progress_9");
            _progress_9progressAnticipation = _progress_9.BfSearch<Node>("progressAnticipation");
            if (_progress_9progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_9progressAnticipation");
            _progress_8 = _root.BfSearch<ProgressBarNode>("progress_8");
            if (_progress_8 == null) throw new ViewVerificationException("Can not find field _progress_8");
            _progress_8progressAnticipation = _progress_8.BfSearch<Node>("progressAnticipation");
            if (_progress_8progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_8progressAnticipation");
            _progress_7 = _root.BfSearch<ProgressBarNode>("progress_7");
            if (_progress_7 == null) throw new ViewVerificationException("Can not find field _progress_7");
            _progress_7progressAnticipation = _progress_7.BfSearch<Node>("progressAnticipation");
            if (_progress_7progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_7progressAnticipation");
            _progress_6 = _root.BfSearch<ProgressBarNode>("progress_6");
            if (_progress_6 == null) throw new ViewVerificationException("Can not find field _progress_6");
            _progress_6progressAnticipation = _progress_6.BfSearch<Node>("progressAnticipation");
            if (_progress_6progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_6progressAnticipation");
            _progress_5 = _root.BfSearch<ProgressBarNode>("progress_5");
            if (_progress_5 == null) throw new ViewVerificationException("Can not find field _progress_5");
            _progress_5progressAnticipation = _progress_5.BfSearch<Node>("progressAnticipation");
            if (_progress_5progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_5progressAnticipation");
            _progress_4 = _root.BfSearch<ProgressBarNode>("progress_4");
            if (_progress_4 == null) throw new ViewVerificationException("Can not find field _progress_4");
            _progress_4progressAnticipation = _progress_4.BfSearch<Node>("progressAnticipation");
            if (_progress_4progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_4progressAnticipation");
            _progress_3 = _root.BfSearch<ProgressBarNode>("progress_3");
            if (_progress_3 == null) throw new ViewVerificationException("Can not find field _progress_3");
            _progress_3progressAnticipation = _progress_3.BfSearch<Node>("progressAnticipation");
            if (_progress_3progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_3progressAnticipation");
            _progress_2 = _root.BfSearch<ProgressBarNode>("progress_2");
            if (_progress_2 == null) throw new ViewVerificationException("Can not find field _progress_2");
            _progress_2progressAnticipation = _progress_2.BfSearch<Node>("progressAnticipation");
            if (_progress_2progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_2progressAnticipation");
            _progress_1 = _root.BfSearch<ProgressBarNode>("progress_1");
            if (_progress_1 == null) throw new ViewVerificationException("Can not find field _progress_1");
            _progress_1progressAnticipation = _progress_1.BfSearch<Node>("progressAnticipation");
            if (_progress_1progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_1progressAnticipation");
            _progress_0 = _root.BfSearch<ProgressBarNode>("progress_0");
            if (_progress_0 == null) throw new ViewVerificationException("Can not find field _progress_0");
            _progress_0progressAnticipation = _progress_0.BfSearch<Node>("progressAnticipation");
            if (_progress_0progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_0progressAnticipation");
            _challengeChipAnimStates.Clicked += OnchallengeChipAnimStatesClicked;
        }

        /// <summary>
        /// Sends challenge_hide_13 through ContextMarshaller.MarshalAsync. The lambda reads
        /// _challengePositionStates when it executes, so it uses whatever node the field holds at
        /// that moment.
        /// </summary>
        public void challengePositionStates_challenge_hide_13()
        {
            Log.Info("Sending event challengePositionStates challenge_hide_13", null);
            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_13")));
        }

        /// <summary>
        /// With marshal true, the default, this logs and sends through ContextMarshaller.Marshal.
        /// With false, it calls SendEvent directly and writes no log line.
        /// </summary>
        public void challengePositionStates_challenge_hide_13_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event challengePositionStates challenge_hide_13", null);
                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_13")));
            }
            else
            {
                // This skips both the log and the marshaller, so the event is sent on whatever
                // thread calls this method.
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_13"));
            }
        }
        
        /// <summary>
        /// This follows the same pattern for challenge_hide_12. The event string must match a name
        /// the state machine handles, and the log message repeats it, so a rename has to change
        /// both strings in all three places.
        /// </summary>
        public void challengePositionStates_challenge_hide_12()
        {
            Log.Info("Sending event challengePositionStates challenge_hide_12", null);
            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_12")));
        }

        public void challengePositionStates_challenge_hide_12_Sync(bool marshal = true)
        {
            // The marshal flag chooses between going through ContextMarshaller.Marshal with
            // logging and a direct unlogged send; the event string is the same in both branches.
            if (marshal)
            {
                Log.Info("Sending event challengePositionStates challenge_hide_12", null);
                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_12")));
            }
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_12"));
            }
        }
        
        /// <summary>
        /// This is the same async and _Sync pair for challenge_hide_11; only the event string
        /// differs.
        /// </summary>
        public void challengePositionStates_challenge_hide_11()
        {
            Log.Info("Sending event challengePositionStates challenge_hide_11", null);
            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_11")));
        }

        public void challengePositionStates_challenge_hide_11_Sync(bool marshal = true)
        {
            // As in the other _Sync methods, passing false bypasses ContextMarshaller entirely.
            if (marshal)
            {
                Log.Info("Sending event challengePositionStates challenge_hide_11", null);
                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_11")));
            }
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_11"));
            }
        }
        
        /// <summary>
        /// This starts the challenge_static events, each with the same async and _Sync pair. Only
        /// the event string passed to ParamEvent changes between them.
        /// </summary>
        public void challengePositionStates_challenge_static_16()
        {
            Log.Info("Sending event challengePositionStates challenge_static_16", null);
            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_16")));
        }

        public void challengePositionStates_challenge_static_16_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event challengePositionStates challenge_static_16", null);
                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_16")));
            }
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_16"));
            }
        }
        
        /// <summary>
        /// This sends challenge_static_15 asynchronously, after logging.
        /// </summary>
        public void challengePositionStates_challenge_static_15()
        {
            Log.Info("Sending event challengePositionStates challenge_static_15", null);
            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_15")));
        }

        public void challengePositionStates_challenge_static_15_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event challengePositionStates challenge_static_15", null);
                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_15")));
            }
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_15"));
            }
        }
        
        /// <summary>
        /// This sends challenge_static_14 asynchronously, after logging.
        /// </summary>
        public void challengePositionStates_challenge_static_14()
        {
            Log.Info("Sending event challengePositionStates challenge_static_14", null);
            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_14")));
        }

        public void challengePositionStates_challenge_static_14_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event challengePositionStates challenge_static_14", null);
                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_14")));
            }
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_14"));
            }
        }
        
        /// <summary>
        /// This sends challenge_static_13 asynchronously, after logging.
        /// </summary>
        public void challengePositionStates_challenge_static_13()
        {
            Log.Info("Sending event challengePositionStates challenge_static_13", null);
            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_13")));
        }

        public void challengePositionStates_challenge_static_13_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event challengePositionStates challenge_static_13", null);
                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_13")));
            }
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_13"));
            }
        }
        
        /// <summary>
        /// challenge_show_14 sits between the static events here; the order of these methods in the
        /// class has no effect on behaviour.
        /// </summary>
        public void challengePositionStates_challenge_show_14()
        {
            Log.Info("Sending event challengePositionStates challenge_show_14", null);
            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_14")));
        }

        public void challengePositionStates_challenge_show_14_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event challengePositionStates challenge_show_14", null);
                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_14")));
            }
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_14"));
            }
        }
        
        /// <summary>
        /// This sends challenge_static_11 asynchronously, after logging.
        /// </summary>
        public void challengePositionStates_challenge_static_11()
        {
            Log.Info("Sending event challengePositionStates challenge_static_11", null);
            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_11")));
        }

        public void challengePositionStates_challenge_static_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event challengePositionStates challenge_static_11", null);
                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_11")));
            }
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_11"));
            }
        }
        
        /// <summary>
        /// This sends challenge_static_10 asynchronously, after logging.
        /// </summary>
        public void challengePositionStates_challenge_static_10()
        {
            Log.Info("Sending event challengePositionStates challenge_static_10", null);
            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_10")));
        }

        public void challengePositionStates_challenge_static_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event challengePositionStates challenge_static_10", null);
                ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_10")));
            }
            else
            {
                _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_10"));
            }
        }
        
        /// <summary>
        /// This sends challenge_show_15 through MarshalAsync, logging first as the other non-Sync
        /// methods do.
        /// </summary>
        public void challengePositionStates_challenge_show_15()
        {
            Log.Info("Sending event challengePositionStates challenge_show_15", null);
            ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_15")));
        }
    }
}
