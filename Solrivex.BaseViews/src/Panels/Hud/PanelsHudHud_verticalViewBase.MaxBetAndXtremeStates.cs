/*
 * Forwards fixed string events to the state machines of several child nodes held in fields of this
 * partial class, with one public method for each node and event pair. Most pairs come in two
 * forms. The plain method writes a log line and then passes the SendEvent call to
 * ContextMarshaller.MarshalAsync, with Game as the target. The _Sync method's marshal flag chooses
 * between ContextMarshaller.Marshal, after the same log line, and a direct SendEvent with no log
 * entry on the calling thread. The methods share no state beyond the node fields and Game, and
 * none checks or orders the others, so sequencing is left to the callers and the state machines.
 */
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using MetroLog;
using Pulse;

namespace Solrivex.BaseViews.Panels.Hud
{
    public partial class PanelsHudHud_verticalViewBase : Node
    {
        /// <summary>
        /// The marshal flag picks one of two paths. Both paths end in the same SendEvent on
        /// _totalbet_txt with the event name max_bet_plus. That literal string is the only thing
        /// that selects which event the state machine receives, so editing it here changes the
        /// event for this path alone.
        /// </summary>
        public void totalbet_txt_max_bet_plus_Sync(bool marshal = true)
        {
            // With the default of true, the call goes through ContextMarshaller.Marshal rather
            // than MarshalAsync, which is what separates the _Sync methods from their plain
            // counterparts. The log line is written before marshalling, so it records that the
            // event was requested, not that a transition took place.
            if (marshal)
            {
                Log.Info("Sending event totalbet_txt max_bet_plus", null);
                // The lambda captures this and reads _totalbet_txt only when it runs. If the field
                // is reassigned before the marshalled call executes, the node held at that moment
                // receives the event. The ParamEvent is also built inside the lambda, so each call
                // creates its own event object.
                ContextMarshaller.Marshal(Game, () => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("max_bet_plus")));
                // The early return keeps the event from being sent a second time by the direct
                // path below.
                return;
            }
            // This line is reached only with marshal false. No log entry is written and nothing is
            // marshalled, so SendEvent runs synchronously on whatever thread called the method.
            _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("max_bet_plus"));
        }

        /// <summary>
        /// This is the plain form. The value returned by MarshalAsync is discarded, so this method
        /// gives its caller nothing to await or inspect once it returns.
        /// </summary>
        public void totalbet_txt_xtreme_bet()
        {
            Log.Info("Sending event totalbet_txt xtreme_bet", null);
            // The log text is identical to that of the marshalled _Sync path, so the log alone
            // does not show which of the two routes sent the event.
            ContextMarshaller.MarshalAsync(Game, () => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("xtreme_bet")));
        }

        /// <summary>
        /// This has the same three-way structure as the max_bet_plus method above, marshalled,
        /// early return and direct send; only the event string xtreme_bet differs.
        /// </summary>
        public void totalbet_txt_xtreme_bet_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event totalbet_txt xtreme_bet", null);
                ContextMarshaller.Marshal(Game, () => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("xtreme_bet")));
                return;
            }
            _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("xtreme_bet"));
        }

        /// <summary>
        /// total_bet is the third of three event names this file sends to _totalbet_txt, alongside
        /// max_bet_plus and xtreme_bet. Nothing here stops two of them from being sent one after
        /// another, and the resulting state is decided by the node's state machine.
        /// </summary>
        public void totalbet_txt_total_bet()
        {
            Log.Info("Sending event totalbet_txt total_bet", null);
            ContextMarshaller.MarshalAsync(Game, () => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("total_bet")));
        }

        /// <summary>
        /// Calling this with false from a thread that also calls another _Sync method with false
        /// sends the two events in call order, because both run inline before returning.
        /// </summary>
        public void totalbet_txt_total_bet_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event totalbet_txt total_bet", null);
                ContextMarshaller.Marshal(Game, () => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("total_bet")));
                return;
            }
            _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("total_bet"));
        }

        /// <summary>
        /// The glowAnimation methods send anim or default to _glowAnimation. The name default is
        /// also sent to _maxBetAnim and _stars by their own methods, but each call reaches only the
        /// state machine of the single field it names.
        /// </summary>
        public void glowAnimation_anim()
        {
            Log.Info("Sending event glowAnimation anim", null);
            ContextMarshaller.MarshalAsync(Game, () => _glowAnimation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        /// <summary>
        /// As with the other _Sync methods, the flag controls logging and marshalling together, so
        /// there is no way to get a direct send that is still logged.
        /// </summary>
        public void glowAnimation_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event glowAnimation anim", null);
                ContextMarshaller.Marshal(Game, () => _glowAnimation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
                return;
            }
            _glowAnimation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }

        /// <summary>
        /// Sending default here does nothing to _maxBetAnim or _stars; each has its own default
        /// method below.
        /// </summary>
        public void glowAnimation_default()
        {
            Log.Info("Sending event glowAnimation default", null);
            ContextMarshaller.MarshalAsync(Game, () => _glowAnimation.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void glowAnimation_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event glowAnimation default", null);
                ContextMarshaller.Marshal(Game, () => _glowAnimation.StateMachine.SendEvent(new ParamEvent<string>("default")));
                return;
            }
            _glowAnimation.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// up and dis are sent to fullReelBtn, maxbetBtn and xtremeBtn, and dis also to
        /// maxbetPlusBtn. Each method targets one field, so changing the events of one button needs
        /// no change to the others.
        /// </summary>
        public void fullReelBtn_up()
        {
            Log.Info("Sending event fullReelBtn up", null);
            ContextMarshaller.MarshalAsync(Game, () => _fullReelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// With marshal false, the direct send touches _fullReelBtn's state machine from the
        /// calling thread.
        /// </summary>
        public void fullReelBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fullReelBtn up", null);
                ContextMarshaller.Marshal(Game, () => _fullReelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
                return;
            }
            _fullReelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// dis for fullReelBtn follows the same plain-form path: log, then MarshalAsync with the
        /// return value discarded.
        /// </summary>
        public void fullReelBtn_dis()
        {
            Log.Info("Sending event fullReelBtn dis", null);
            ContextMarshaller.MarshalAsync(Game, () => _fullReelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// The event string dis must stay identical in the marshalled branch and the direct branch,
        /// because the two branches each build their own ParamEvent.
        /// </summary>
        public void fullReelBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fullReelBtn dis", null);
                ContextMarshaller.Marshal(Game, () => _fullReelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
                return;
            }
            _fullReelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }

        /// <summary>
        /// The method prefix MaxBetAnim differs in case from the field _maxBetAnim that it targets.
        /// The log line uses the prefix, so searching the log finds MaxBetAnim, not the field name.
        /// </summary>
        public void MaxBetAnim_max_bet_anim()
        {
            Log.Info("Sending event MaxBetAnim max_bet_anim", null);
            ContextMarshaller.MarshalAsync(Game, () => _maxBetAnim.StateMachine.SendEvent(new ParamEvent<string>("max_bet_anim")));
        }

        /// <summary>
        /// max_bet_anim is one of the two event names sent to _maxBetAnim here, the other being
        /// default.
        /// </summary>
        public void MaxBetAnim_max_bet_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MaxBetAnim max_bet_anim", null);
                ContextMarshaller.Marshal(Game, () => _maxBetAnim.StateMachine.SendEvent(new ParamEvent<string>("max_bet_anim")));
                return;
            }
            _maxBetAnim.StateMachine.SendEvent(new ParamEvent<string>("max_bet_anim"));
        }

        /// <summary>
        /// Sending default here reaches only _maxBetAnim; _glowAnimation and _stars are left to
        /// their own default methods.
        /// </summary>
        public void MaxBetAnim_default()
        {
            Log.Info("Sending event MaxBetAnim default", null);
            ContextMarshaller.MarshalAsync(Game, () => _maxBetAnim.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void MaxBetAnim_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MaxBetAnim default", null);
                ContextMarshaller.Marshal(Game, () => _maxBetAnim.StateMachine.SendEvent(new ParamEvent<string>("default")));
                return;
            }
            _maxBetAnim.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// The stars methods use the same two event names as glowAnimation, anim and default, but
        /// send them to the separate _stars field.
        /// </summary>
        public void stars_anim()
        {
            Log.Info("Sending event stars anim", null);
            ContextMarshaller.MarshalAsync(Game, () => _stars.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        /// <summary>
        /// With marshal false, this sends anim to _stars inline and without a log entry.
        /// </summary>
        public void stars_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event stars anim", null);
                ContextMarshaller.Marshal(Game, () => _stars.StateMachine.SendEvent(new ParamEvent<string>("anim")));
                return;
            }
            _stars.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }

        /// <summary>
        /// The default event for stars goes through MarshalAsync like the other plain methods.
        /// </summary>
        public void stars_default()
        {
            Log.Info("Sending event stars default", null);
            ContextMarshaller.MarshalAsync(Game, () => _stars.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void stars_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event stars default", null);
                ContextMarshaller.Marshal(Game, () => _stars.StateMachine.SendEvent(new ParamEvent<string>("default")));
                return;
            }
            _stars.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// switchMaxXtreme takes three events, xtreme, maxBetPlus and maxBet, through the three
        /// pairs of methods that start here. Each call sends one of them and does not check which
        /// event was sent before.
        /// </summary>
        public void switchMaxXtreme_xtreme()
        {
            Log.Info("Sending event switchMaxXtreme xtreme", null);
            ContextMarshaller.MarshalAsync(Game, () => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("xtreme")));
        }

        /// <summary>
        /// Passing false sends xtreme directly. Mixing direct and marshalled calls on the same node
        /// means the events may be handled on different threads.
        /// </summary>
        public void switchMaxXtreme_xtreme_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event switchMaxXtreme xtreme", null);
                ContextMarshaller.Marshal(Game, () => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("xtreme")));
                return;
            }
            _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("xtreme"));
        }

        /// <summary>
        /// maxBetPlus uses camel case here, whereas _totalbet_txt receives max_bet_plus with
        /// underscores. The strings are not interchangeable, because each is passed to SendEvent
        /// exactly as written.
        /// </summary>
        public void switchMaxXtreme_maxBetPlus()
        {
            Log.Info("Sending event switchMaxXtreme maxBetPlus", null);
            ContextMarshaller.MarshalAsync(Game, () => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("maxBetPlus")));
        }

        public void switchMaxXtreme_maxBetPlus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event switchMaxXtreme maxBetPlus", null);
                ContextMarshaller.Marshal(Game, () => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("maxBetPlus")));
                return;
            }
            _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("maxBetPlus"));
        }

        /// <summary>
        /// maxBet is the third switchMaxXtreme event, sent the same way as the other two.
        /// </summary>
        public void switchMaxXtreme_maxBet()
        {
            Log.Info("Sending event switchMaxXtreme maxBet", null);
            ContextMarshaller.MarshalAsync(Game, () => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("maxBet")));
        }

        public void switchMaxXtreme_maxBet_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event switchMaxXtreme maxBet", null);
                ContextMarshaller.Marshal(Game, () => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("maxBet")));
                return;
            }
            _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("maxBet"));
        }

        /// <summary>
        /// maxbetBtn has five events in this file: click_sound_play, click_sound_default, dis, up
        /// and reset. xtremeBtn receives the same five names, and maxbetPlusBtn receives the first
        /// three.
        /// </summary>
        public void maxbetBtn_click_sound_play()
        {
            Log.Info("Sending event maxbetBtn click_sound_play", null);
            ContextMarshaller.MarshalAsync(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// This is the marshalled or direct form of click_sound_play for _maxbetBtn; it sends
        /// nothing to the sibling buttons.
        /// </summary>
        public void maxbetBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxbetBtn click_sound_play", null);
                ContextMarshaller.Marshal(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                return;
            }
            _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        /// <summary>
        /// click_sound_default is a separate event from click_sound_play. Sending one does not send
        /// the other, so callers that need both must call both methods.
        /// </summary>
        public void maxbetBtn_click_sound_default()
        {
            Log.Info("Sending event maxbetBtn click_sound_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void maxbetBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxbetBtn click_sound_default", null);
                ContextMarshaller.Marshal(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                return;
            }
            _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        /// <summary>
        /// dis for maxbetBtn; the same string sent through fullReelBtn_dis reaches only
        /// _fullReelBtn.
        /// </summary>
        public void maxbetBtn_dis()
        {
            Log.Info("Sending event maxbetBtn dis", null);
            ContextMarshaller.MarshalAsync(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void maxbetBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxbetBtn dis", null);
                ContextMarshaller.Marshal(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
                return;
            }
            _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }

        /// <summary>
        /// up for maxbetBtn goes through MarshalAsync, and its return value is discarded as in the
        /// other plain methods.
        /// </summary>
        public void maxbetBtn_up()
        {
            Log.Info("Sending event maxbetBtn up", null);
            ContextMarshaller.MarshalAsync(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void maxbetBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxbetBtn up", null);
                ContextMarshaller.Marshal(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
                return;
            }
            _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// reset is sent only to maxbetBtn and xtremeBtn in this file, each through its own pair of
        /// methods.
        /// </summary>
        public void maxbetBtn_reset()
        {
            Log.Info("Sending event maxbetBtn reset", null);
            ContextMarshaller.MarshalAsync(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("reset")));
        }

        /// <summary>
        /// When called with false, reset reaches _maxbetBtn before this method returns, because
        /// SendEvent runs inline.
        /// </summary>
        public void maxbetBtn_reset_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxbetBtn reset", null);
                ContextMarshaller.Marshal(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("reset")));
                return;
            }
            _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("reset"));
        }

        /// <summary>
        /// MaxBetIndicator and XtremeBetIndicator each take indicatorShow and indicatorHide.
        /// Sending Show to one sends nothing to the other, since each method addresses a single
        /// node.
        /// </summary>
        public void MaxBetIndicator_indicatorShow()
        {
            Log.Info("Sending event MaxBetIndicator indicatorShow", null);
            ContextMarshaller.MarshalAsync(Game, () => _maxBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow")));
        }

        /// <summary>
        /// The field _maxBetIndicator is read inside the lambda in the marshalled branch and
        /// directly in the other branch; both reads take the value current at send time.
        /// </summary>
        public void MaxBetIndicator_indicatorShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MaxBetIndicator indicatorShow", null);
                ContextMarshaller.Marshal(Game, () => _maxBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow")));
                return;
            }
            _maxBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow"));
        }

        /// <summary>
        /// indicatorHide pairs with indicatorShow above, and both are sent with the same plain
        /// MarshalAsync pattern.
        /// </summary>
        public void MaxBetIndicator_indicatorHide()
        {
            Log.Info("Sending event MaxBetIndicator indicatorHide", null);
            ContextMarshaller.MarshalAsync(Game, () => _maxBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide")));
        }

        public void MaxBetIndicator_indicatorHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MaxBetIndicator indicatorHide", null);
                ContextMarshaller.Marshal(Game, () => _maxBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide")));
                return;
            }
            _maxBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide"));
        }

        /// <summary>
        /// The xtremeBtn methods repeat the five maxbetBtn event names against _xtremeBtn. Keeping
        /// the two button sets in step means editing both groups of methods.
        /// </summary>
        public void xtremeBtn_click_sound_play()
        {
            Log.Info("Sending event xtremeBtn click_sound_play", null);
            ContextMarshaller.MarshalAsync(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void xtremeBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event xtremeBtn click_sound_play", null);
                ContextMarshaller.Marshal(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                return;
            }
            _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        /// <summary>
        /// click_sound_default for xtremeBtn follows the same plain path of logging and then
        /// MarshalAsync.
        /// </summary>
        public void xtremeBtn_click_sound_default()
        {
            Log.Info("Sending event xtremeBtn click_sound_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void xtremeBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event xtremeBtn click_sound_default", null);
                ContextMarshaller.Marshal(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                return;
            }
            _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        /// <summary>
        /// dis for xtremeBtn is one of the four dis senders in this file, each bound to its own
        /// field.
        /// </summary>
        public void xtremeBtn_dis()
        {
            Log.Info("Sending event xtremeBtn dis", null);
            ContextMarshaller.MarshalAsync(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void xtremeBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event xtremeBtn dis", null);
                ContextMarshaller.Marshal(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
                return;
            }
            _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }

        /// <summary>
        /// up for xtremeBtn is sent through MarshalAsync like the other plain methods.
        /// </summary>
        public void xtremeBtn_up()
        {
            Log.Info("Sending event xtremeBtn up", null);
            ContextMarshaller.MarshalAsync(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void xtremeBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event xtremeBtn up", null);
                ContextMarshaller.Marshal(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
                return;
            }
            _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// reset for xtremeBtn; the maxbetBtn reset methods above address _maxbetBtn only.
        /// </summary>
        public void xtremeBtn_reset()
        {
            Log.Info("Sending event xtremeBtn reset", null);
            ContextMarshaller.MarshalAsync(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("reset")));
        }

        public void xtremeBtn_reset_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event xtremeBtn reset", null);
                ContextMarshaller.Marshal(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("reset")));
                return;
            }
            _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("reset"));
        }

        /// <summary>
        /// This sends indicatorShow to _xtremeBetIndicator. The name is the same as for
        /// MaxBetIndicator, but the target field differs.
        /// </summary>
        public void XtremeBetIndicator_indicatorShow()
        {
            Log.Info("Sending event XtremeBetIndicator indicatorShow", null);
            ContextMarshaller.MarshalAsync(Game, () => _xtremeBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow")));
        }

        public void XtremeBetIndicator_indicatorShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event XtremeBetIndicator indicatorShow", null);
                ContextMarshaller.Marshal(Game, () => _xtremeBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow")));
                return;
            }
            _xtremeBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow"));
        }

        /// <summary>
        /// indicatorHide for XtremeBetIndicator, sent through the plain MarshalAsync path.
        /// </summary>
        public void XtremeBetIndicator_indicatorHide()
        {
            Log.Info("Sending event XtremeBetIndicator indicatorHide", null);
            ContextMarshaller.MarshalAsync(Game, () => _xtremeBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide")));
        }

        public void XtremeBetIndicator_indicatorHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event XtremeBetIndicator indicatorHide", null);
                ContextMarshaller.Marshal(Game, () => _xtremeBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide")));
                return;
            }
            _xtremeBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide"));
        }

        /// <summary>
        /// maxbetPlusBtn receives click_sound_play, click_sound_default and dis through the methods
        /// from here to the end of the file.
        /// </summary>
        public void maxbetPlusBtn_click_sound_play()
        {
            Log.Info("Sending event maxbetPlusBtn click_sound_play", null);
            ContextMarshaller.MarshalAsync(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With the default true, the call is logged and sent through Marshal; with false, it is
        /// sent inline to _maxbetPlusBtn with no log entry.
        /// </summary>
        public void maxbetPlusBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxbetPlusBtn click_sound_play", null);
                ContextMarshaller.Marshal(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                return;
            }
            _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        /// <summary>
        /// click_sound_default for maxbetPlusBtn, following the same plain pattern as the other
        /// buttons.
        /// </summary>
        public void maxbetPlusBtn_click_sound_default()
        {
            Log.Info("Sending event maxbetPlusBtn click_sound_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void maxbetPlusBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxbetPlusBtn click_sound_default", null);
                ContextMarshaller.Marshal(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                return;
            }
            _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        /// <summary>
        /// This sends dis to _maxbetPlusBtn through MarshalAsync. The same string reaches
        /// fullReelBtn, maxbetBtn and xtremeBtn only through their own methods; this method sends
        /// it to no other node.
        /// </summary>
        public void maxbetPlusBtn_dis()
        {
            Log.Info("Sending event maxbetPlusBtn dis", null);
            ContextMarshaller.MarshalAsync(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
    }
}
