/*
 * Forwards named string events from this partial of PanelsTopTopViewBase to the state machines of
 * its child objects: the progress bar button, the level structure and its controller, the star,
 * the XP blast tooltip, the XP badge, the XP boost button, the progress colour, the two progress
 * bar lights and the XP bar background controller. Each event has two methods. The plain one logs
 * and queues the send on the Game context through ContextMarshaller.MarshalAsync. The _Sync one
 * goes through ContextMarshaller.Marshal, or, when its marshal argument is false, sends directly
 * without logging. No method keeps any state of its own; each only reads the target field and
 * hands a ParamEvent<string> carrying a fixed literal to that field's StateMachine.
 */
using Solrivex.Common;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Top
{
    public partial class PanelsTopTopViewBase : Node
    {
        /// <summary>
        /// Queues the "dis" event for the progress bar button on the Game context. The result of
        /// MarshalAsync is neither awaited nor kept, so the caller cannot tell from here when, or
        /// whether, the event reached the state machine.
        /// </summary>
        public void ProgressBarBtn_dis()
        {

            // The log entry is written on the calling thread before marshalling. It therefore
            // records the request rather than the delivery, and it appears even if the queued send
            // runs much later.
            Log.Info("Sending event ProgressBarBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                // The lambda reads the _progressBarBtn field when it runs, not when it is queued,
                // so a reassignment of that field in between changes which object receives the
                // event.
                _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        /// <summary>
        /// Delivers the same "dis" event as ProgressBarBtn_dis, but through
        /// ContextMarshaller.Marshal instead of MarshalAsync. The marshal flag defaults to true, so
        /// a call with no argument takes the marshalled path.
        /// </summary>
        public void ProgressBarBtn_dis_Sync(bool marshal = true)
        {

            // Only the marshalled branch logs. For example, ProgressBarBtn_dis_Sync() writes
            // "Sending event ProgressBarBtn dis" and then marshals, while
            // ProgressBarBtn_dis_Sync(false) writes nothing and sends at once.
            if(marshal)
            {
                Log.Info("Sending event ProgressBarBtn dis");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            }
            else
            {

                // With marshal false, whatever thread calls this method is the one that drives the
                // button's state machine, since neither marshaller is involved.
                _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to the same state machine that receives "dis". Of the four event methods for
        /// this button, only the string literal differs.
        /// </summary>
        public void ProgressBarBtn_up()
        {

            Log.Info("Sending event ProgressBarBtn up");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                // ParamEvent<string> carries the event name as its parameter. The literal is all
                // the state machine receives, so it must stay identical to the event name that
                // machine handles.
                _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        /// <summary>
        /// This is the marshal-or-direct counterpart of ProgressBarBtn_up. With true it goes
        /// through Marshal; with false it sends "up" on the calling thread.
        /// </summary>
        public void ProgressBarBtn_up_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event ProgressBarBtn up");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {

                // This direct send skips the log line, so logs cannot show the "up" events that
                // arrive by this path.
                _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play" for the progress bar button. The name travels as an ordinary
        /// string event, handled like "dis" and "up".
        /// </summary>
        public void ProgressBarBtn_click_sound_play()
        {

            Log.Info("Sending event ProgressBarBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            });
        }

        /// <summary>
        /// Choose false only when the caller should drive the state machine itself; the default
        /// true routes through the Game context with a log entry.
        /// </summary>
        public void ProgressBarBtn_click_sound_play_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event ProgressBarBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
                });
            }
            else
            {

                _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for the progress bar button through MarshalAsync and
        /// returns without waiting for it.
        /// </summary>
        public void ProgressBarBtn_click_sound_default()
        {

            Log.Info("Sending event ProgressBarBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            });
        }

        /// <summary>
        /// Sends "click_sound_default" via Marshal, or directly when marshal is false. Both
        /// branches reach the same StateMachine.SendEvent call with the same literal.
        /// </summary>
        public void ProgressBarBtn_click_sound_default_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event ProgressBarBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
                });
            }
            else
            {

                _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The event string itself starts with the controller's name, so the method name, built
        /// from object plus event, repeats it. The target is _levelStructureController and the
        /// literal is "levelStructureController_xpBoostTimer".
        /// </summary>
        public void levelStructureController_levelStructureController_xpBoostTimer()
        {

            // The message shows the object name followed by the full event literal, which is why
            // "levelStructureController" appears twice in the log line.
            Log.Info("Sending event levelStructureController levelStructureController_xpBoostTimer");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _levelStructureController.StateMachine.SendEvent(new ParamEvent<string>("levelStructureController_xpBoostTimer"));
            });
        }

        /// <summary>
        /// This is the marshal-or-direct form of the xpBoostTimer event for the level structure
        /// controller. Its false branch sends without logging.
        /// </summary>
        public void levelStructureController_levelStructureController_xpBoostTimer_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event levelStructureController levelStructureController_xpBoostTimer");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _levelStructureController.StateMachine.SendEvent(new ParamEvent<string>("levelStructureController_xpBoostTimer"));
                });
            }
            else
            {

                _levelStructureController.StateMachine.SendEvent(new ParamEvent<string>("levelStructureController_xpBoostTimer"));
            }
        }

        /// <summary>
        /// Queues "levelStructureController_default" for the level structure controller. Like the
        /// xpBoostTimer event, the literal carries the controller prefix.
        /// </summary>
        public void levelStructureController_levelStructureController_default()
        {

            Log.Info("Sending event levelStructureController levelStructureController_default");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _levelStructureController.StateMachine.SendEvent(new ParamEvent<string>("levelStructureController_default"));
            });
        }

        /// <summary>
        /// The literal here must match the one in
        /// levelStructureController_levelStructureController_default exactly. The two methods are
        /// kept apart only by how they reach the Game context.
        /// </summary>
        public void levelStructureController_levelStructureController_default_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event levelStructureController levelStructureController_default");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _levelStructureController.StateMachine.SendEvent(new ParamEvent<string>("levelStructureController_default"));
                });
            }
            else
            {

                _levelStructureController.StateMachine.SendEvent(new ParamEvent<string>("levelStructureController_default"));
            }
        }

        /// <summary>
        /// Targets _levelStructure, a field distinct from _levelStructureController. The event
        /// "levelStructure_skill_progress" goes only to this object's state machine.
        /// </summary>
        public void levelStructure_levelStructure_skill_progress()
        {

            Log.Info("Sending event levelStructure levelStructure_skill_progress");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _levelStructure.StateMachine.SendEvent(new ParamEvent<string>("levelStructure_skill_progress"));
            });
        }

        /// <summary>
        /// Sends "levelStructure_skill_progress" through Marshal, or directly when marshal is
        /// false, in which case no log entry is written.
        /// </summary>
        public void levelStructure_levelStructure_skill_progress_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event levelStructure levelStructure_skill_progress");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _levelStructure.StateMachine.SendEvent(new ParamEvent<string>("levelStructure_skill_progress"));
                });
            }
            else
            {

                _levelStructure.StateMachine.SendEvent(new ParamEvent<string>("levelStructure_skill_progress"));
            }
        }

        /// <summary>
        /// Queues "levelStructure_skill" for the level structure. Note that this literal is a
        /// prefix of "levelStructure_skill_progress", but the two are separate events.
        /// </summary>
        public void levelStructure_levelStructure_skill()
        {

            Log.Info("Sending event levelStructure levelStructure_skill");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _levelStructure.StateMachine.SendEvent(new ParamEvent<string>("levelStructure_skill"));
            });
        }

        /// <summary>
        /// This is the marshal-or-direct form of levelStructure_levelStructure_skill. The flag is
        /// checked once per call and decides the whole path.
        /// </summary>
        public void levelStructure_levelStructure_skill_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event levelStructure levelStructure_skill");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _levelStructure.StateMachine.SendEvent(new ParamEvent<string>("levelStructure_skill"));
                });
            }
            else
            {

                _levelStructure.StateMachine.SendEvent(new ParamEvent<string>("levelStructure_skill"));
            }
        }

        /// <summary>
        /// The star receives more events from this file than any other target: anim0, anim,
        /// animXPOff, defaultXPOff, anim0XPOff and default. This one queues "anim0".
        /// </summary>
        public void star_anim0()
        {

            Log.Info("Sending event star anim0");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _star.StateMachine.SendEvent(new ParamEvent<string>("anim0"));
            });
        }

        /// <summary>
        /// Sends "anim0" to the star via Marshal by default; with false it calls SendEvent on the
        /// caller's thread.
        /// </summary>
        public void star_anim0_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event star anim0");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _star.StateMachine.SendEvent(new ParamEvent<string>("anim0"));
                });
            }
            else
            {

                _star.StateMachine.SendEvent(new ParamEvent<string>("anim0"));
            }
        }

        /// <summary>
        /// Queues "anim" for the star. The same literal also goes to _progressBarlight and
        /// _progressBarBoosterlight, but each field has its own StateMachine, so the sends do not
        /// reach each other.
        /// </summary>
        public void star_anim()
        {

            Log.Info("Sending event star anim");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _star.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            });
        }

        /// <summary>
        /// Marshal-or-direct delivery of "anim" to the star only; the other objects that take an
        /// "anim" event have their own methods further down.
        /// </summary>
        public void star_anim_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event star anim");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _star.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                });
            }
            else
            {

                _star.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        /// <summary>
        /// Queues "animXPOff" for the star. It is a separate event from "anim" even though one name
        /// extends the other.
        /// </summary>
        public void star_animXPOff()
        {

            Log.Info("Sending event star animXPOff");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _star.StateMachine.SendEvent(new ParamEvent<string>("animXPOff"));
            });
        }

        /// <summary>
        /// With marshal true, logs and marshals "animXPOff" to the star; with false it sends
        /// directly and silently.
        /// </summary>
        public void star_animXPOff_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event star animXPOff");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _star.StateMachine.SendEvent(new ParamEvent<string>("animXPOff"));
                });
            }
            else
            {

                _star.StateMachine.SendEvent(new ParamEvent<string>("animXPOff"));
            }
        }

        /// <summary>
        /// Queues "defaultXPOff" for the star through MarshalAsync, in the same way as the other
        /// star events.
        /// </summary>
        public void star_defaultXPOff()
        {

            Log.Info("Sending event star defaultXPOff");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _star.StateMachine.SendEvent(new ParamEvent<string>("defaultXPOff"));
            });
        }

        /// <summary>
        /// Sends "defaultXPOff" to the star. The log line is only produced on the marshalled
        /// branch.
        /// </summary>
        public void star_defaultXPOff_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event star defaultXPOff");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _star.StateMachine.SendEvent(new ParamEvent<string>("defaultXPOff"));
                });
            }
            else
            {

                _star.StateMachine.SendEvent(new ParamEvent<string>("defaultXPOff"));
            }
        }

        /// <summary>
        /// Queues "anim0XPOff" for the star. The literal must not be confused with "animXPOff" or
        /// "anim0", which are separate events.
        /// </summary>
        public void star_anim0XPOff()
        {

            Log.Info("Sending event star anim0XPOff");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _star.StateMachine.SendEvent(new ParamEvent<string>("anim0XPOff"));
            });
        }

        /// <summary>
        /// Marshal-or-direct form of star_anim0XPOff; the same literal appears in both branches and
        /// must be kept in step with the async method.
        /// </summary>
        public void star_anim0XPOff_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event star anim0XPOff");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _star.StateMachine.SendEvent(new ParamEvent<string>("anim0XPOff"));
                });
            }
            else
            {

                _star.StateMachine.SendEvent(new ParamEvent<string>("anim0XPOff"));
            }
        }

        /// <summary>
        /// Queues "default" for the star. "default" is also sent to both progress bar lights, each
        /// through its own field.
        /// </summary>
        public void star_default()
        {

            Log.Info("Sending event star default");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _star.StateMachine.SendEvent(new ParamEvent<string>("default"));
            });
        }

        /// <summary>
        /// Sends "default" to the star via Marshal, or directly when marshal is false.
        /// </summary>
        public void star_default_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event star default");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _star.StateMachine.SendEvent(new ParamEvent<string>("default"));
                });
            }
            else
            {

                _star.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Queues "hide_anim" for the XP blast tooltip. This event is separate from the plain
        /// "hide" sent by XpBlastTooltip_hide.
        /// </summary>
        public void XpBlastTooltip_hide_anim()
        {

            Log.Info("Sending event XpBlastTooltip hide_anim");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            });
        }

        /// <summary>
        /// Marshal-or-direct form of XpBlastTooltip_hide_anim; the direct branch writes no log
        /// entry.
        /// </summary>
        public void XpBlastTooltip_hide_anim_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event XpBlastTooltip hide_anim");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
                });
            }
            else
            {

                _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }

        /// <summary>
        /// Queues "show" for the XP blast tooltip. The XP badge also takes a "show" event, through
        /// its own field and methods.
        /// </summary>
        public void XpBlastTooltip_show()
        {

            Log.Info("Sending event XpBlastTooltip show");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }

        /// <summary>
        /// Sends "show" to the tooltip. For example, XpBlastTooltip_show_Sync(true) logs "Sending
        /// event XpBlastTooltip show" before marshalling.
        /// </summary>
        public void XpBlastTooltip_show_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event XpBlastTooltip show");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
            }
            else
            {

                _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Queues "hide" for the XP blast tooltip through MarshalAsync without waiting on the
        /// result.
        /// </summary>
        public void XpBlastTooltip_hide()
        {

            Log.Info("Sending event XpBlastTooltip hide");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        /// <summary>
        /// Sends "hide" to the tooltip through Marshal, or on the calling thread when marshal is
        /// false.
        /// </summary>
        public void XpBlastTooltip_hide_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event XpBlastTooltip hide");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {

                _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Queues "show" for the XP badge. It shares the literal with XpBlastTooltip_show but
        /// reaches only _xpBadge.
        /// </summary>
        public void XpBadge_show()
        {

            Log.Info("Sending event XpBadge show");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }

        /// <summary>
        /// Marshal-or-direct form of XpBadge_show; the two branches differ only in whether
        /// ContextMarshaller and the log are used.
        /// </summary>
        public void XpBadge_show_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event XpBadge show");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
            }
            else
            {

                _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Queues "hide" for the XP badge through MarshalAsync.
        /// </summary>
        public void XpBadge_hide()
        {

            Log.Info("Sending event XpBadge hide");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        /// <summary>
        /// Sends "hide" to the badge via Marshal, or directly and without a log line when marshal
        /// is false.
        /// </summary>
        public void XpBadge_hide_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event XpBadge hide");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {

                _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Queues "uppromo" for the XP boost button. It is an event distinct from "up", which
        /// XPBoostBtn_up sends to the same state machine.
        /// </summary>
        public void XPBoostBtn_uppromo()
        {

            Log.Info("Sending event XPBoostBtn uppromo");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromo"));
            });
        }

        /// <summary>
        /// Marshal-or-direct form of XPBoostBtn_uppromo, following the same branch rules as every
        /// _Sync method in this file.
        /// </summary>
        public void XPBoostBtn_uppromo_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event XPBoostBtn uppromo");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromo"));
                });
            }
            else
            {

                _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromo"));
            }
        }

        /// <summary>
        /// Queues "up" for the XP boost button. The progress bar button has a method for the same
        /// literal, aimed at _progressBarBtn instead.
        /// </summary>
        public void XPBoostBtn_up()
        {

            Log.Info("Sending event XPBoostBtn up");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        /// <summary>
        /// Sends "up" to the XP boost button through Marshal, or directly when marshal is false.
        /// </summary>
        public void XPBoostBtn_up_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event XPBoostBtn up");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {

                _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play" for the XP boost button, mirroring
        /// ProgressBarBtn_click_sound_play for a different target field.
        /// </summary>
        public void XPBoostBtn_click_sound_play()
        {

            Log.Info("Sending event XPBoostBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            });
        }

        /// <summary>
        /// With the default true, logs and marshals "click_sound_play" to the XP boost button; with
        /// false it sends immediately.
        /// </summary>
        public void XPBoostBtn_click_sound_play_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event XPBoostBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
                });
            }
            else
            {

                _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for the XP boost button through MarshalAsync.
        /// </summary>
        public void XPBoostBtn_click_sound_default()
        {

            Log.Info("Sending event XPBoostBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            });
        }

        /// <summary>
        /// Marshal-or-direct form of XPBoostBtn_click_sound_default; the log text names the button
        /// and the event exactly as the async variant does.
        /// </summary>
        public void XPBoostBtn_click_sound_default_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event XPBoostBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
                });
            }
            else
            {

                _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Queues "booster_color" for the progress colour object. This is one of only two events
        /// this file sends to _progressColor.
        /// </summary>
        public void ProgressColor_booster_color()
        {

            Log.Info("Sending event ProgressColor booster_color");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _progressColor.StateMachine.SendEvent(new ParamEvent<string>("booster_color"));
            });
        }

        /// <summary>
        /// Sends "booster_color" via Marshal, or directly when marshal is false.
        /// </summary>
        public void ProgressColor_booster_color_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event ProgressColor booster_color");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _progressColor.StateMachine.SendEvent(new ParamEvent<string>("booster_color"));
                });
            }
            else
            {

                _progressColor.StateMachine.SendEvent(new ParamEvent<string>("booster_color"));
            }
        }

        /// <summary>
        /// Queues "default_color" for the progress colour object. It is the counterpart literal to
        /// "booster_color" on the same state machine.
        /// </summary>
        public void ProgressColor_default_color()
        {

            Log.Info("Sending event ProgressColor default_color");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _progressColor.StateMachine.SendEvent(new ParamEvent<string>("default_color"));
            });
        }

        /// <summary>
        /// Marshal-or-direct form of ProgressColor_default_color. On the false path nothing is
        /// logged before the event is sent.
        /// </summary>
        public void ProgressColor_default_color_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event ProgressColor default_color");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _progressColor.StateMachine.SendEvent(new ParamEvent<string>("default_color"));
                });
            }
            else
            {

                _progressColor.StateMachine.SendEvent(new ParamEvent<string>("default_color"));
            }
        }

        /// <summary>
        /// Queues "anim" for the progress bar light, which is a separate object from both the star
        /// and the booster light.
        /// </summary>
        public void ProgressBarlight_anim()
        {

            Log.Info("Sending event ProgressBarlight anim");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _progressBarlight.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            });
        }

        /// <summary>
        /// Sends "anim" to _progressBarlight only, via Marshal or directly, depending on the flag.
        /// </summary>
        public void ProgressBarlight_anim_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event ProgressBarlight anim");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _progressBarlight.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                });
            }
            else
            {

                _progressBarlight.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        /// <summary>
        /// Queues "default" for the progress bar light through MarshalAsync.
        /// </summary>
        public void ProgressBarlight_default()
        {

            Log.Info("Sending event ProgressBarlight default");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _progressBarlight.StateMachine.SendEvent(new ParamEvent<string>("default"));
            });
        }

        /// <summary>
        /// Marshal-or-direct form of ProgressBarlight_default, with the same logging rule as every
        /// other _Sync method.
        /// </summary>
        public void ProgressBarlight_default_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event ProgressBarlight default");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _progressBarlight.StateMachine.SendEvent(new ParamEvent<string>("default"));
                });
            }
            else
            {

                _progressBarlight.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Queues "anim" for the progress bar booster light. It uses the same literal as
        /// ProgressBarlight_anim but a different field, _progressBarBoosterlight.
        /// </summary>
        public void ProgressBarBoosterlight_anim()
        {

            Log.Info("Sending event ProgressBarBoosterlight anim");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _progressBarBoosterlight.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            });
        }

        /// <summary>
        /// Sends "anim" to the booster light through Marshal, or on the caller's thread when
        /// marshal is false.
        /// </summary>
        public void ProgressBarBoosterlight_anim_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event ProgressBarBoosterlight anim");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _progressBarBoosterlight.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                });
            }
            else
            {

                _progressBarBoosterlight.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        /// <summary>
        /// Queues "default" for the progress bar booster light through MarshalAsync.
        /// </summary>
        public void ProgressBarBoosterlight_default()
        {

            Log.Info("Sending event ProgressBarBoosterlight default");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _progressBarBoosterlight.StateMachine.SendEvent(new ParamEvent<string>("default"));
            });
        }

        /// <summary>
        /// Marshal-or-direct form of ProgressBarBoosterlight_default; both branches use the same
        /// literal.
        /// </summary>
        public void ProgressBarBoosterlight_default_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event ProgressBarBoosterlight default");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _progressBarBoosterlight.StateMachine.SendEvent(new ParamEvent<string>("default"));
                });
            }
            else
            {

                _progressBarBoosterlight.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// The event literal "xpBarBgController_xpBoosterTimer" carries the controller's name as a
        /// prefix, as the level structure controller's events do. Note "xpBoosterTimer" here
        /// against "xpBoostTimer" there: each literal has to match its own state machine.
        /// </summary>
        public void xpBarBgController_xpBarBgController_xpBoosterTimer()
        {

            Log.Info("Sending event xpBarBgController xpBarBgController_xpBoosterTimer");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _xpBarBgController.StateMachine.SendEvent(new ParamEvent<string>("xpBarBgController_xpBoosterTimer"));
            });
        }

        /// <summary>
        /// Marshal-or-direct form of the xpBoosterTimer event for the XP bar background controller.
        /// </summary>
        public void xpBarBgController_xpBarBgController_xpBoosterTimer_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event xpBarBgController xpBarBgController_xpBoosterTimer");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _xpBarBgController.StateMachine.SendEvent(new ParamEvent<string>("xpBarBgController_xpBoosterTimer"));
                });
            }
            else
            {

                _xpBarBgController.StateMachine.SendEvent(new ParamEvent<string>("xpBarBgController_xpBoosterTimer"));
            }
        }

        /// <summary>
        /// Queues "xpBarBgController_default" for the XP bar background controller through
        /// MarshalAsync.
        /// </summary>
        public void xpBarBgController_xpBarBgController_default()
        {

            Log.Info("Sending event xpBarBgController xpBarBgController_default");
            ContextMarshaller.MarshalAsync(Game, () => 
            {

                _xpBarBgController.StateMachine.SendEvent(new ParamEvent<string>("xpBarBgController_default"));
            });
        }

        /// <summary>
        /// Sends "xpBarBgController_default" via Marshal, or directly when marshal is false.
        /// </summary>
        public void xpBarBgController_xpBarBgController_default_Sync(bool marshal = true)
        {

            if(marshal)
            {
                Log.Info("Sending event xpBarBgController xpBarBgController_default");
                ContextMarshaller.Marshal(Game, () =>
                {

                    _xpBarBgController.StateMachine.SendEvent(new ParamEvent<string>("xpBarBgController_default"));
                });
            }
            else
            {

                // As in every _Sync method here, this direct branch sends on the calling thread
                // and leaves no log entry.
                _xpBarBgController.StateMachine.SendEvent(new ParamEvent<string>("xpBarBgController_default"));
            }
        }
    }
}
